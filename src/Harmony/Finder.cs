/*
 * Finds the scene's event channel components by tag and caches each one in a static field, so
 * later reads skip the scene search. A property calls FindWithTag only when its cache is empty or
 * holds a destroyed object.
 */
using UnityEngine;

namespace Harmony
{
    public static class Finder
    {
        //EventChannels
        private static TimmyDeathEventChannel findableTimmyDeathEventChannel;
        private static WaterStateChangedEventChannel findableWaterStateChangedEventChannel;
        public static TimmyDeathEventChannel TimmyDeathEventChannel
        {
            get
            {
                // Unity's bool conversion counts a destroyed component as false, so the channel is
                // searched for again. A failed search caches null and is retried on the next read.
                if (!findableTimmyDeathEventChannel)
                {
                    findableTimmyDeathEventChannel =
      FindWithTag<TimmyDeathEventChannel>(Tags.DeathEventChannel);
                }
                return findableTimmyDeathEventChannel;
            }
        }
        public static WaterStateChangedEventChannel WaterStateChangedEventChannel 
        { 
            get
            {
        if (!findableWaterStateChangedEventChannel)
        {
            findableWaterStateChangedEventChannel =
                FindWithTag<WaterStateChangedEventChannel>(Tags.WaterEventChannel);
        }
        return findableWaterStateChangedEventChannel;
            }
        }
        public static T FindWithTag<T>(string tag) where T : class 
        {
            // GameObject.FindWithTag returns only an active object, and it throws if the tag is
            // not defined in the project.
            var go = GameObject.FindWithTag(tag);
            return go == null ? null : go.GetComponent<T>();
        }
    }
}
