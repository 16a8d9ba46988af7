namespace Harmony
{
    /// <summary>
    /// A listener of an event channel; channels invoke it with no arguments.
    /// </summary>
    public delegate void EventHandler();
}
