using UnityEngine;
using Harmony;

public class Water : MonoBehaviour
{
    private bool frozen = false;

    void Start()
    {
        Finder.WaterStateChangedEventChannel.OnWaterStateChanged += WaterStateChanged;
    }

    void OnDestroy()
    {
        // Unsubscribing stops the channel from calling into a destroyed object.
        Finder.WaterStateChangedEventChannel.OnWaterStateChanged -= WaterStateChanged;
    }

    void WaterStateChanged()
    {
        // Frozen water is solid ice to walk on; thawed water is a trigger that drowns.
        frozen = !frozen;
        gameObject.layer = LayerMask.NameToLayer(frozen ? "Ice" : "Water");
        GetComponent<Collider2D>().isTrigger = !frozen;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        other.gameObject.GetComponent<IHurtable>()?.DieByWater(frozen);
    }
}
