/*
 * Checks game rules through the Play harness. Each test starts or restarts the level with Timmy at
 * a chosen x, drives it with timed key, call, point and click commands, and then asserts on
 * positions, flags, sprites and physics gravity. Several tests restart the level more than once
 * and look objects up by name again afterwards.
 */
using Harmony;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : Play
{
    /// <summary>
    /// True while the object itself is active, whatever its parents are.
    /// </summary>
    private static bool Shown(string name) => Find(name).activeSelf;

    [Fact]
    public void GravityIsRefusedInTheAirAndAfterDeath()
    {
        StartLevel(15);
        // If the second press, made while Timmy is airborne after 0.2 s, were accepted, gravity
        // would be back at -10 instead of +10.
        Run("key g", "wait 0.2", "key g");
        Assert.Equal(10, Physics2D.gravity.y);
        Assert.False(Timmy.CheckGround());
        // Once he has landed, a press is accepted again and the button sprite returns to its up
        // state.
        Run("wait 1", "key g");
        Assert.Equal(-10, Physics2D.gravity.y);
        Assert.Equal("button_up", Get<UnityEngine.UI.Image>("GravityButton").sprite.name);
        // At x 19 Timmy is dead within half a second, and a dead Timmy cannot flip gravity.
        StartLevel(19);
        Run("wait 0.5", "key g");
        Assert.True(Timmy.IsDead);
        Assert.Equal(-10, Physics2D.gravity.y);
    }

    [Fact]
    public void FinderIsNullWithoutAChannelAndFindsTheNewOneAfterARestart()
    {
        // At the main menu no water channel exists, so Finder gives null rather than throwing.
        Assert.Null(Finder.WaterStateChangedEventChannel);
        StartLevel();
        TimmyDeathEventChannel first = Finder.TimmyDeathEventChannel;
        StartLevel();
        // Unity's == reports a destroyed object as null, which a plain reference check would not.
        Assert.True(first == null);
        Assert.True(Finder.TimmyDeathEventChannel);
    }

    [Fact]
    public void OneLifeAchievementIsWithheldAfterADeathUntilTheNextLevelEnd()
    {
        StartLevel();
        // The restart at x 19 kills Timmy, so the first end-of-level check withholds the
        // achievement and only the second one grants it.
        StartLevel(19);
        Run("wait 0.5", "call Achievements ValidateEndLevelAchivements");
        Assert.True(Timmy.IsDead);
        Assert.False(Shown("Achievement"));
        Run("call Achievements ValidateEndLevelAchivements");
        Assert.True(Shown("Achievement"));
    }

    [Fact]
    public void NewestAchievementKeepsItsThreeSeconds()
    {
        StartLevel(60, 5);
        // Gem at 0 s, end level at 1 s. At 3.5 s the newer one has run 2.5 s and still shows; at
        // 4.1 s, 3.1 s in, it is gone.
        Run("call Achievements GotGemAchievement", "wait 1", "call Achievements ValidateEndLevelAchivements", "wait 2.5");
        Assert.True(Shown("Achievement"));
        Run("wait 0.6");
        Assert.False(Shown("Achievement"));
    }

    [Fact]
    public void MouseIsIgnoredWhilePaused()
    {
        StartLevel(60, 5);
        // While paused, neither hovering the crate nor clicking the campfire may change the cursor
        // or put out the fire.
        Run("call PauseButton PauseGame", "point Crate", "click Campfire");
        Assert.Equal("normal", Cursor.current.name);
        Assert.True(Get<SpriteRenderer>("fire").enabled);
        Run("call PauseButton PauseGame");
    }

    [Fact]
    public void BushesHideTheWolfWithoutMarkingIt()
    {
        StartLevel(60, 5);
        Place("Wolf", 2, 0.5f);
        Get<Wolf>("Wolf").MoveForward();
        // Within half a second the wolf is in the bushes; from then on it stays still and
        // invisible, and Timmy is not flagged as hidden.
        Run("wait 0.5");
        float x = Position("Wolf").x;
        Run("wait 1");
        Assert.Equal(x, Position("Wolf").x);
        Assert.False(Get<SpriteRenderer>("Wolf").enabled);
        Assert.False(Timmy.IsInBushes);
    }

    [Fact]
    public void AThingThatHitsTheWolfSlowsItAndIsDestroyedButNotTheLongBridge()
    {
        StartLevel(60, 5);
        Get<Wolf>("Wolf").MoveForward();
        var bridge = new GameObject("BridgeLong");
        bridge.AddComponent<BoxCollider2D>();
        bridge.AddComponent<Rigidbody2D>().gravityScale = 0;
        bridge.transform.position = new Vector3(26.6f, 0.5f);
        Run("wait 0.4");
        // Full speed from x 25 is 7.65 units a second: 25 + 3.06 = 28.06, checked to one decimal.
        Assert.Equal(25 + 7.65f * 0.4f, Position("Wolf").x, 1);
        Assert.True(bridge);
        Place("Crate", Position("Wolf").x + 1.6f, 0.5f);
        float x = Position("Wolf").x;
        Run("wait 0.4");
        // A crate 1.6 ahead must cost more than 0.5 of the 3.06 units, and is destroyed.
        Assert.True(Position("Wolf").x - x < 7.65f * 0.4f - 0.5f);
        Assert.DoesNotContain(Host.Objects, o => o.name == "Crate");
        x = Position("Wolf").x;
        Run("wait 0.4", "wait 0.4");
        // After 0.8 s more the slowdown is over: 7.65 × 0.8 = 6.12 units, checked to whole units.
        Assert.Equal(x + 7.65f * 0.8f, Position("Wolf").x, 0);
    }

    [Fact]
    public void TheWolfKillsTimmyAndNeitherADeadWolfNorOneThatKilledIsSlowed()
    {
        StartLevel(60, 5);
        Get<Wolf>("Wolf").MoveForward();
        // Timmy at 28 is caught within 0.5 s; after that the wolf stays put even with a crate just
        // ahead.
        Place("Timmy", 28, 1);
        Run("wait 0.5");
        Assert.True(Timmy.IsDead);
        float x = Position("Wolf").x;
        Place("Crate", x + 1.4f, 0.5f);
        Run("wait 1");
        Assert.Equal(x, Position("Wolf").x);
        StartLevel(60, 5);
        // At 41 the wolf is dead within 0.1 s; a crate at 42.4 is still destroyed but does not
        // move it.
        Place("Wolf", 41, 0.5f);
        Run("wait 0.1");
        Assert.True(Get<Wolf>("Wolf").IsDead);
        Place("Crate", 42.4f, 0.5f);
        Run("wait 1");
        Assert.Equal(41, Position("Wolf").x);
        Assert.DoesNotContain(Host.Objects, o => o.name == "Crate");
        // A wolf that drowns while slowed stays dead.
        StartLevel(60, 5);
        Place("Wolf", 37, 0.5f);
        Get<Wolf>("Wolf").MoveForward();
        Place("Crate", 38.6f, 0.5f);
        Run("wait 0.5");
        Assert.True(Get<Wolf>("Wolf").IsDead);
        x = Position("Wolf").x;
        Run("wait 1");
        // The ending slowdown must not set the dead wolf moving again.
        Assert.Equal(x, Position("Wolf").x);
    }
}
