/*
 * Toggles pause. Pausing sets timeScale to 0, disables the scene's water or gravity button and
 * shows the pause menu; a second call reverses all three.
 */
using UnityEngine;
using UnityEngine.UI;
public class Pause : MonoBehaviour
{
    public GameObject pauseMenuUI;
    /// <summary>
    /// Static, so every Pause instance shares the paused state and it survives scene loads.
    /// </summary>
    private static bool gamePaused = false;
    private GameObject button;

    public void PauseGame()
    {
        gamePaused = !gamePaused;
        if (GameObject.Find("WaterButton") != null)
        {
            button = GameObject.Find("WaterButton");
        }
        else if (GameObject.Find("GravityButton") != null)
        {
            button = GameObject.Find("GravityButton");

        }
        if (gamePaused)
        {
            Time.timeScale = 0 ;
            button.GetComponent<Button>().interactable = false;
        }
        else
        {
            Time.timeScale = 1f;
            button.GetComponent<Button>().interactable = true;
        }
        pauseMenuUI.SetActive(gamePaused);
    }
    public void GoToMainMenu()
    {
        // When called while paused, this toggle first restores timeScale to 1, so the next scene
        // does not start frozen.
        PauseGame();
        GameObject.Find("SceneLoader").GetComponent<SceneLoader>().LoadNextScene("MainMenu");
    }
}
