using UnityEngine;

namespace Harmony
{
    public static class ComponentExtensions
    {
        /// <summary>
        /// The transform this component's object hangs under; null for a root object.
        /// </summary>
        public static Transform Parent(this Component component)
        {
            return component.transform.parent;
        }
    }
}
