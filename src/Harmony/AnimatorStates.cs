/*
 * Holds animator state names as string constants, and each value is spelled exactly like its
 * identifier.
 */
namespace Harmony
{ 
    public static class AnimatorStates
    {
        public const string TextFadeIn = "TextFadeIn";
        public const string activateSpring = "activateSpring";
        public const string walk = "walk";
        public const string BluePortal = "BluePortal";
        public const string Scroll = "Scroll";
        /// <summary>
        /// The constants die and Die, like idle and Idle, differ only in case. Ordinal string
        /// comparison treats them as different values, so they cannot be swapped for one another.
        /// </summary>
        public const string die = "die";
        public const string idle = "idle";
        public const string OrangePortal = "OrangePortal";
        public const string Die = "Die";
        public const string jump = "jump";
        public const string StartButton = "StartButton";
        public const string climbing = "climbing";
        public const string Idle = "Idle";
        public const string WakingUp = "WakingUp";
        public const string running = "running";
        public const string PanelFadeOut = "PanelFadeOut";
        public const string FadeIn = "FadeIn";

    }
}
