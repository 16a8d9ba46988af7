/*
 * Holds scene names as string constants for code that refers to scenes by name.
 */
namespace Harmony
{ 
    public static class Scenes
    {
        public const string Credits = "Credits";
        public const string Degrees = "Degrees";
        public const string Level2 = "Level2";
        public const string MainMenu = "MainMenu";
        public const string MasterScene = "MasterScene";
        public const string TiledCave = "TiledCave";

    }
}
