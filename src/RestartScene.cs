/*
 * Restarts the current scene through SceneLoader, from the bound restart key or through a direct
 * call to RestartTheScene. The action is enabled and subscribed in OnEnable and undone in
 * OnDisable, so the key works only while the component is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;

public class RestartScene : MonoBehaviour
{
    [SerializeField] private InputAction restartKey;
    private void OnEnable()
    {
        restartKey.Enable();
        restartKey.performed += RestartKeyPressed;
    }

    private void OnDisable()
    {
        restartKey.performed -= RestartKeyPressed;
        restartKey.Disable();
    }

    private void RestartKeyPressed(InputAction.CallbackContext context)
    {
        RestartTheScene();
    }

    public void RestartTheScene()
    {
        GameObject.Find("SceneLoader").GetComponent<SceneLoader>().ResetScene();
    }
}
