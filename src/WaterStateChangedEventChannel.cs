/*
 * Event channel whose Publish raises OnWaterStateChanged and does nothing when there are no
 * subscribers.
 */
using Harmony;

[Findable("WaterEventChannel")]
public class WaterStateChangedEventChannel : EventChannel
{
    public override void Publish()
    {
        OnWaterStateChanged?.Invoke();
    }

    public event EventHandler OnWaterStateChanged;
}
