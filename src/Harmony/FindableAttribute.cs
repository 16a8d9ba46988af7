using System;

namespace Harmony
{
    /// <summary>
    /// Names the tag that the scene object of this class carries, so it can be found.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class FindableAttribute : Attribute
    {
        public FindableAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }
    }
}
