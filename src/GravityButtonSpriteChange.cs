/*
 * Each call swaps the UI image between the Down and Up sprites. The pressed flag starts false, so
 * the first call shows Down and the next one restores Up.
 */
using UnityEngine;
using UnityEngine.UI;

public class GravityButtonSpriteChange : MonoBehaviour
{
    [SerializeField] private Image image;
    [SerializeField] private Sprite Up;
    [SerializeField] private Sprite Down;
    bool pressed = false;

    public void GravityButtonClicked()
    {
        if (!pressed)
        {
            pressed = !pressed;
            image.sprite = Down;
        }
        else
        {
            pressed = !pressed;
            image.sprite = Up;
        }
    }
}
