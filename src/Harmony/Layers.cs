/*
 * Converts physics layer names into bit masks once, when the type is first used, so callers can
 * pass them straight to any API that takes a LayerMask.
 */
using UnityEngine;

namespace Harmony{
public static class Layers
{
    /// <summary>
    /// Each value is a mask with one bit set at the layer's index, not the index itself. For
    /// example, a layer at index 8 gives 256, so comparing a mask with GameObject.layer first needs
    /// 1 &lt;&lt; layer. A name that is not in the project's layer list adds no bit, so the mask is
    /// 0 and matches nothing.
    /// </summary>
    public static readonly LayerMask Default = LayerMask.GetMask("Default");
    public static readonly LayerMask Floor = LayerMask.GetMask("Floor");
    public static readonly LayerMask Timmy = LayerMask.GetMask("Timmy");
    public static readonly LayerMask Draggable = LayerMask.GetMask("Draggable");
    public static readonly LayerMask UI = LayerMask.GetMask("UI");
    public static readonly LayerMask Dragged = LayerMask.GetMask("Dragged");
    public static readonly LayerMask Vegetation = LayerMask.GetMask("Vegetation");
    public static readonly LayerMask Enemy = LayerMask.GetMask("Enemy");
    public static readonly LayerMask Clickable = LayerMask.GetMask("Clickable");
    public static readonly LayerMask Swinging = LayerMask.GetMask("Swinging");
    public static readonly LayerMask Ice = LayerMask.GetMask("Ice");
    public static readonly LayerMask Water = LayerMask.GetMask("Water");
    public static readonly LayerMask Ground = LayerMask.GetMask("Ground");
    public static readonly LayerMask TransparentFX = LayerMask.GetMask("TransparentFX");
    public static readonly LayerMask Sensor = LayerMask.GetMask("Sensor");
}
}
