/// <summary>
/// Contract for objects that respond to a click through OnClick.
/// </summary>
public interface IClickable
{
    void OnClick();
}
