using UnityEngine;

namespace Harmony
{
    /// <summary>
    /// A scene object that broadcasts one kind of event to its listeners. Finder finds it by tag.
    /// </summary>
    public abstract class EventChannel : MonoBehaviour
    {
        public abstract void Publish();
    }
}
