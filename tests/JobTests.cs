/*
 * Plays the game end to end through the Play base class. Each test starts a menu, scene or level,
 * gives Run text commands (call a method on a named object, wait some seconds, press a key, point
 * at, click or drag an object, or ask for status) and then checks what followed. The checks read
 * the active scene's name, positions, whether objects are active, sprite, cursor and layer names,
 * audio play counts, animator text and Timmy's state. Engine statics such as Physics2D.gravity
 * keep their values across scene loads, since LoadScene leaves them alone.
 */
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, played from the main menu.
public class JobTests : Play
{
    private static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void MainMenuResetsSoundOpensSettingsStartsTheLevelAndQuits()
    {
        bool quit = false;
        // The handler only records that quitting was raised, and the flag is checked after
        // QuitGame runs.
        Application.quitting += () => quit = true;
        Run("call MainMenu SettingsButton");
        Assert.True(Find("SettingsWindow").activeSelf);
        Run("call MainMenu CloseSettingsWindow", "call MainMenu QuitGame");
        Assert.False(Find("SettingsWindow").activeSelf);
        Assert.True(quit);
        GameScenes.Mixer.GetFloat("music", out float music);
        Assert.Equal(0, music);
        Assert.True(Screen.fullScreen);
        Run("call MainMenu StartGame");
        Assert.Equal("Level2", Scene);
    }

    [Fact]
    public void SettingsListMergedResolutionsAndApplyChoices()
    {
        Screen.SetResolution(1920, 1080, true);
        Run("call MainMenu SettingsButton", "wait 0.02");
        TMP_Dropdown dropdown = Get<TMP_Dropdown>("ResolutionDropdown");
        // With the screen set to 1920x1080 just before, the list holds three sizes in ascending
        // order, and value 1 is the index of that current size.
        Assert.Equal(new[] { "1280x720", "1920x1080", "2560x1440" }, dropdown.options);
        Assert.Equal(1, dropdown.value);
        Run("call SettingsWindow SetMusicVolume -20", "call SettingsWindow SetSoundVolume -5",
            "call SettingsWindow SetFullScreen false", "call SettingsWindow SetResolution 2");
        // Index 2 of the list above is 2560x1440, and SetFullScreen false shows as windowed in the
        // status text next to the two volume levels.
        Assert.Contains("screen 2560x1440 windowed, music -20, sound -5", Run("status"));
    }

    [Fact]
    public void CreditsGoBackToTheMainMenu()
    {
        Run("call SceneLoader LoadNextScene Credits");
        Assert.Equal("Credits", Scene);
        Run("call Credits LoadMainMenu");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void PauseStopsTimeAndResumesOrLeavesForTheMenu()
    {
        StartLevel();
        Run("call PauseButton PauseGame", "wait 1");
        Assert.Equal(0, Time.timeScale);
        // A full second of waiting under a time scale of 0 leaves Timmy at x 0.
        Assert.Equal(0, Position("Timmy").x);
        Assert.False(Get<Button>("WaterButton").interactable);
        Assert.True(Find("PausePanel").activeSelf);
        Run("call PauseButton PauseGame");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Get<Button>("WaterButton").interactable);
        Run("call PauseButton PauseGame", "call PauseButton GoToMainMenu");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void RestartReloadsTheLevel()
    {
        StartLevel();
        Timmy before = Timmy;
        Run("wait 0.5", "key r", "wait 0.02");
        // The reference kept from before the restart compares equal to null because Object's ==
        // treats a destroyed object as null.
        Assert.True(before == null);
        Assert.Equal("Level2", Scene);
        // Only 0.02 s into the reloaded level Timmy is at x 0.08, so he started over instead of
        // keeping the half second he had walked.
        Assert.Equal(0.08f, Position("Timmy").x, 2);
    }

    [Fact]
    public void ContinueHidesThePanel()
    {
        StartLevel();
        Run("call PauseButton PauseGame", "call PausePanel Deactivate");
        Assert.False(Find("PausePanel").activeSelf);
        // As in the pause test, a second PauseGame call puts the time scale back to 1 before the
        // test ends.
        Run("call PauseButton PauseGame");
    }

    [Fact]
    public void AchievementsShowForThreeSeconds()
    {
        StartLevel();
        Run("call Achievements GotGemAchievement");
        Assert.Equal("Oh Shiny!", Get<TextMeshProUGUI>("AchievementText").text);
        Assert.Equal("skill_icons19", Get<Image>("AchievementImage").sprite.name);
        Run("wait 3.1");
        Assert.False(Find("Achievement").activeSelf);
        Run("call Achievements ValidateEndLevelAchivements");
        Assert.True(Find("Achievement").activeSelf);
        Assert.Equal("You are a beast!", Get<TextMeshProUGUI>("AchievementText").text);
        Assert.Equal("skill_icons16", Get<Image>("AchievementImage").sprite.name);
    }

    [Fact]
    public void MouseShowsCursorsClicksAndDrags()
    {
        StartLevel();
        Run("point Crate");
        Assert.Equal("draggable", Cursor.current.name);
        Run("point Ground");
        Assert.Equal("normal", Cursor.current.name);
        Run("click Campfire");
        Assert.Equal("clickable", Cursor.current.name);
        Assert.False(Get<SpriteRenderer>("fire").enabled);
        // The crate ends at x 28 and at y 0.5, below the 1 given to the drag, so it settles after
        // being let go.
        Run("drag Crate 28 1", "wait 1");
        Assert.Equal(28, Position("Crate").x, 0);
        Assert.Equal(0.5f, Position("Crate").y, 2);
        // A draggable thing without a rigidbody stays put and the drag ends on release.
        Find("HillTop").layer = LayerMask.NameToLayer("Draggable");
        // Running the drag on another thread with a five-second Wait turns a drag that never ends
        // into a failed assertion instead of a hung test.
        Assert.True(System.Threading.Tasks.Task.Run(() => Run("drag HillTop 31.5 3")).Wait(5000));
        Assert.Equal(0.5f, Position("HillTop").y);
    }

    [Fact]
    public void ElevatorCarriesTimmyUpAndHeWalksOn()
    {
        StartLevel(44);
        Run("wait 1");
        Assert.True(Find("arrowUp").activeSelf && Find("arrowDown").activeSelf);
        Assert.Equal(45.5f, Position("Timmy").x, 1);
        Run("click arrowUp");
        Assert.False(Find("arrowUp").activeSelf);
        Run("wait 6");
        Assert.True(Position("Elevator").y >= 5.2f);
        Assert.True(Position("Timmy").x > 48);
        // Six seconds after the up arrow, the elevator is at 5.2 or higher and Timmy has walked on
        // past x 48 at a height of 5.
        Assert.Equal(5, Position("Timmy").y, 1);
        // From the top marker it goes back down.
        Place("Timmy", 47.2f, 5);
        Run("wait 0.1", "click arrowDown", "wait 6");
        Assert.True(Position("Elevator").y <= 0);
    }

    [Fact]
    public void LitCampfireKillsAndUnlitLetsPass()
    {
        StartLevel(9);
        Run("wait 0.5");
        Assert.True(Timmy.IsDead);
        // A second StartLevel gives a fresh run in which the campfire is clicked first, so Timmy
        // walks past x 12 alive.
        StartLevel(9);
        Run("click Campfire", "wait 1");
        Assert.False(Timmy.IsDead);
        Assert.True(Position("Timmy").x > 12);
    }

    [Fact]
    public void BearTrapKillsAndCloses()
    {
        StartLevel(19);
        Run("wait 0.5");
        Assert.True(Timmy.IsDead);
        Assert.Equal("bear_trap_closed", Get<SpriteRenderer>("BearTrap").sprite.name);
    }

    [Fact]
    public void BushesHideTimmyThenLetHimWalkOn()
    {
        StartLevel();
        Run("wait 1");
        Assert.False(Get<SpriteRenderer>("Timmy").enabled);
        Assert.True(Timmy.IsInBushes);
        float x = Position("Timmy").x;
        // The timeline runs as follows: hidden at 1 s, shown again with two bush sounds at 3 s,
        // still at the same x at 4.3 s, and out of the bushes and further right at 4.5 s.
        Run("wait 2");
        Assert.True(Get<SpriteRenderer>("Timmy").enabled);
        Assert.Equal(2, Get<AudioSource>("Bushes").timesPlayed);
        Run("wait 1.3");
        Assert.Equal(x, Position("Timmy").x);
        Run("wait 0.2");
        Assert.False(Timmy.IsInBushes);
        Assert.True(Position("Timmy").x > x);
    }

    [Fact]
    public void GravityFlipsUpAndBack()
    {
        StartLevel(15);
        Run("key g", "wait 1");
        // The flip sets gravity to +10, not the 9.81 that Physics2D starts with, and Timmy rests
        // at y 4 within a second.
        Assert.Equal(10, Physics2D.gravity.y);
        Assert.Equal(4, Position("Timmy").y, 2);
        Assert.Equal("button_down", Get<Image>("GravityButton").sprite.name);
        Run("call GravityButton GravityButtonClicked", "wait 1");
        Assert.Equal(-10, Physics2D.gravity.y);
        Assert.Equal(1, Position("Timmy").y, 2);
        Assert.Equal("button_up", Get<Image>("GravityButton").sprite.name);
    }

    [Fact]
    public void TemperatureFreezesAndThawsTheWater()
    {
        StartLevel(60, 5);
        Run("key t");
        Assert.Equal("Ice", LayerMask.LayerToName(Find("Water").layer));
        Assert.Equal("button_down", Get<Image>("WaterButton").sprite.name);
        // Timmy is placed on the frozen water, where he stays alive at y 1 until the button thaws
        // it and he dies within 0.1 s.
        Place("Timmy", 41, 1);
        Run("wait 0.1");
        Assert.False(Timmy.IsDead);
        Assert.Equal(1, Position("Timmy").y, 2);
        Run("call WaterButton WaterButtonClicked", "wait 0.1");
        Assert.Equal("Water", LayerMask.LayerToName(Find("Water").layer));
        Assert.Equal("button_up", Get<Image>("WaterButton").sprite.name);
        Assert.True(Timmy.IsDead);
    }

    [Fact]
    public void WolfWakesChasesOverTheHillAndDrownsInThawedWater()
    {
        StartLevel(38);
        CinemachineFramingTransposer camera = Get<CinemachineFramingTransposer>("CMvcam1");
        // The first t freezes the water as in the temperature test, and the one at 9.75 s thaws it
        // again, after which the wolf is dead and Timmy alive.
        Run("key t", "wait 8.9");
        Assert.Equal(3, camera.m_TrackedObjectOffset.x);
        Assert.Equal(1, Get<AudioSource>("Wolf").timesPlayed);
        Assert.Equal(25, Position("Wolf").x);
        Run("wait 0.2");
        Assert.Equal("isWakingUp isRunning", Get<Animator>("Wolf").ToString());
        Assert.Equal("isRunning", Get<Animator>("Timmy").ToString());
        Run("wait 0.65");
        // By 9.75 s the wolf is between 1.3 and 1.6 high, on its way over the hill.
        Assert.InRange(Position("Wolf").y, 1.3f, 1.6f);
        Run("wait 0.75", "key t", "wait 0.5");
        Assert.False(Timmy.IsDead);
        Assert.True(Get<Wolf>("Wolf").IsDead);
        Assert.Equal(10, camera.m_TrackedObjectOffset.x);
    }

    [Fact]
    public void TimmyRunsDiesOnceAndFeelsTheGround()
    {
        StartLevel(15);
        int deaths = 0;
        Harmony.Finder.TimmyDeathEventChannel.OnDeath += () => deaths++;
        Run("wait 0.5");
        Assert.Equal(17, Position("Timmy").x, 1);
        Assert.True(Timmy.CheckGround());
        Timmy.Die();
        Timmy.Die();
        Timmy.MoveForward();
        Run("wait 0.5");
        // Two Die calls raise OnDeath once, and MoveForward after death leaves him at x 17 with
        // only isDead on the animator.
        Assert.Equal(1, deaths);
        Assert.Equal("isDead", Get<Animator>("Timmy").ToString());
        Assert.Equal(17, Position("Timmy").x, 1);
    }
}
