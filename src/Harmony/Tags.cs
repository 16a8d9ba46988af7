/*
 * Holds tag names as string constants, each spelled exactly like its identifier. A tag constant
 * only matches objects that carry that tag in the editor.
 */
namespace Harmony
{ 
    public static class Tags
    {
        public const string LadderDown = "LadderDown";
        public const string GravityInverse = "GravityInverse";
        /// <summary>
        /// Finder passes this tag and WaterEventChannel to GameObject.FindWithTag. Both must exist
        /// in the project's tag list, because that call throws for a tag that is not defined.
        /// </summary>
        public const string DeathEventChannel = "DeathEventChannel";
        public const string MainCamera = "MainCamera";
        public const string Music = "Music";
        public const string LadderUp = "LadderUp";
        public const string GravityNormal = "GravityNormal";
        public const string Ground = "Ground";
        public const string Timmy = "Timmy";
        /// <summary>
        /// Untagged, EditorOnly, MainCamera, Respawn, Finish, Player and GameController are tags
        /// that Unity defines in every project. The other tags must be added in the Tag Manager.
        /// </summary>
        public const string Untagged = "Untagged";
        public const string Spike = "Spike";
        public const string Spring = "Spring";
        public const string EventChannel = "EventChannel";
        public const string TopImage = "TopImage";
        public const string Platform = "Platform";
        public const string DownPlatform = "DownPlatform";
        public const string UpArrow = "UpArrow";
        public const string StopPlatform = "StopPlatform";
        public const string DownArrow = "DownArrow";
        public const string GameCamera = "GameCamera";
        public const string WaterEventChannel = "WaterEventChannel";
        public const string Respawn = "Respawn";
        public const string MainController = "MainController";
        public const string GameController = "GameController";
        public const string UpPlatform = "UpPlatform";
        public const string Finish = "Finish";
        public const string Player = "Player";
        public const string Drop = "Drop";
        public const string EditorOnly = "EditorOnly";

    }
}
