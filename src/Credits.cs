/*
 * Sends the player back to the MainMenu scene through the scene's SceneLoader object.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
    public void LoadMainMenu()
    {
        GameObject.Find("SceneLoader").GetComponent<SceneLoader>().LoadNextScene("MainMenu");
    }
}
