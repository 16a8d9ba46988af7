/*
 * Main menu button handlers: start the configured level through SceneLoader, open and close the
 * settings window, and quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class MainMenu : MonoBehaviour
{
    [SerializeField] private AudioMixer audioMixer;
    [SerializeField] private string levelToLoad;
    [SerializeField] private GameObject settingsWindow;
    private void Start()
    {
        // Both mixer parameters are set back to 0 and fullscreen is forced every time the menu
        // scene starts.
        audioMixer.SetFloat("music", 0);
        audioMixer.SetFloat("sound", 0);
        Screen.fullScreen = true;
    }

    public void StartGame()
    {
        GameObject.Find("SceneLoader").GetComponent<SceneLoader>().LoadNextScene(levelToLoad);
    }
    public void SettingsButton()
    {
        settingsWindow.SetActive(true);
    }
    public void QuitGame()
    {
        Application.Quit();
    }
    public void CloseSettingsWindow()
    {
        settingsWindow.SetActive(false);
    }
}
