using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public void LoadNextScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public void ResetScene()
    {
        // Loading the active scene again starts the level over.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
