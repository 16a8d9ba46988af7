/*
 * Flips a frozen flag on a key press or a button call, publishes a water-state change on the
 * channel, and flips the button sprite. The published event carries no value, so listeners do not
 * receive the new state.
 */
using UnityEngine;
using Harmony;
using UnityEngine.InputSystem;

public class Temperature : MonoBehaviour
{
    bool isFrozen;
    [SerializeField] private InputAction temperatureKey;
    private void OnEnable()
    {
        temperatureKey.Enable();
        temperatureKey.performed += TemperatureKeyPressed;
    }

    private void OnDisable()
    {
        temperatureKey.performed -= TemperatureKeyPressed;
        temperatureKey.Disable();
    }
    
    private void TemperatureKeyPressed(InputAction.CallbackContext context)
    {
        WaterButtonClicked();
    }
    public void WaterButtonClicked()
    {
        isFrozen = !isFrozen;
        Finder.WaterStateChangedEventChannel.Publish();

        gameObject.GetComponent<WaterButtonSpriteChange>().WaterButtonClicked();
    }
}
