/*
 * Shows a timed achievement banner with an icon and a caption. Start subscribes to the death
 * channel and hides the banner. Each death sets a flag that ValidateEndLevelAchivements reads and
 * then clears, so the one-life achievement appears only when no death happened since the last
 * check. GotGemAchievement shows the gem banner directly. Both paths go through ShowAchievement,
 * which fills the shared banner and restarts a single hide timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Harmony;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;

public class Achievements : MonoBehaviour
{
    /// <summary>
    /// Set by the death event and cleared at every end-of-level check, so it covers one level
    /// attempt at a time.
    /// </summary>
    private bool timmyHasDied = false;

    GameObject achievementDisplay;
    GameObject text;
    Image image;
    Sprite oneLifeSprite;
    Sprite gemSprite;
    
    const string GemSpriteFile = "skill_icons19";
    const string OneLifeSpriteFile = "skill_icons16";

    const string GemAchievementText = "Oh Shiny!";
    const string OneLifeAchievementText = "You are a beast!";

    void Start()
    {
        AssignGameObjects();
    }

    void OnDestroy()
    {
        Finder.TimmyDeathEventChannel.OnDeath -= TimmyDied;
    }

    private void AssignGameObjects()
    {
        // Subscribed here and removed in OnDestroy, so the handler is not left on the channel
        // after this component is gone.
        Finder.TimmyDeathEventChannel.OnDeath += TimmyDied;
        oneLifeSprite = Resources.Load<Sprite>(OneLifeSpriteFile);
        gemSprite = Resources.Load<Sprite>(GemSpriteFile);
        image = GameObject.Find("AchievementImage").GetComponent<Image>();
        achievementDisplay = GameObject.Find("Achievement");
        text = achievementDisplay.transform.Find("AchievementText").gameObject;
        image = achievementDisplay.transform.Find("AchievementImage").gameObject.GetComponent<Image>();
        // Hidden only after the lookups, because GameObject.Find does not return inactive objects.
        achievementDisplay.SetActive(false);
    }

    void TimmyDied()
    {
        timmyHasDied = true;
    }

    public void GotGemAchievement()
    {
        ShowAchievement(gemSprite, GemAchievementText);
    }

    public void ValidateEndLevelAchivements()
    {
        if (!timmyHasDied)
        {
            ShowAchievement(oneLifeSprite, OneLifeAchievementText);
        }
        // Reset whatever the outcome, so the next level starts with no recorded death.
        timmyHasDied = false; 
    }

    void ShowAchievement(Sprite achievementImage, string achievementText)
    {
        achievementDisplay.SetActive(true);
        text.GetComponent<TextMeshProUGUI>().text = achievementText;
        image.sprite = achievementImage;
        StopAllCoroutines(); // The newest achievement gets its full 3 seconds
        StartCoroutine(AchievementsDisplayTimer());
    }

    private IEnumerator AchievementsDisplayTimer() //Show the achievement that the player earned on the end panel for 3 seconds
    {
        yield return new WaitForSeconds(3f);
        achievementDisplay.SetActive(false);
    }

}
