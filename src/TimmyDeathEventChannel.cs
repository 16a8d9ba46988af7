/*
 * Event channel whose Publish raises OnDeath and does nothing when there are no subscribers.
 */
using Harmony;

[Findable("DeathEventChannel")]
public class TimmyDeathEventChannel : EventChannel
{
    public override void Publish()
    {
        OnDeath?.Invoke();
    }

    public event EventHandler OnDeath;
}
