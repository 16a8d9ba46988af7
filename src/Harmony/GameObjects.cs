/*
 * Collects the names of scene objects as string constants, each spelled exactly like its
 * identifier. Code can then refer to an object by a checked name instead of a typed literal. The
 * constants are not grouped or sorted, so look one up by name. Several pairs differ only in letter
 * case. Because they are const, each value is copied into the code that uses it when that code is
 * compiled.
 */
namespace Harmony
{ 
    public static class GameObjects
    {
        public const string Panel = "Panel";
        public const string DeathEvents = "DeathEvents";
        public const string minibridge = "minibridge";
        public const string Spike = "Spike";
        public const string Anvil = "Anvil";
        public const string Fill = "Fill";
        public const string Elements = "Elements";
        public const string Title = "Title";
        public const string Canvas = "Canvas";
        public const string MossParameter = "MossParameter";
        /// <summary>
        /// The lowercase first letter is part of the value, so only an object named with that exact
        /// casing matches it.
        /// </summary>
        public const string maxDistance = "maxDistance";
        public const string RestartButton = "RestartButton";
        public const string WolfEventObjects = "WolfEventObjects";
        public const string RetractablePlatform = "RetractablePlatform";
        public const string TorchLight = "TorchLight";
        /// <summary>
        /// movingPart and MovingPart, further down, are distinct strings under ordinal comparison.
        /// Any name lookup that compares case-sensitively matches only the object spelled the same
        /// way, so check which casing the object uses before choosing one.
        /// </summary>
        public const string movingPart = "movingPart";
        public const string WaterAnimated = "WaterAnimated";
        public const string PauseButton = "PauseButton";
        public const string WaterEvents = "WaterEvents";
        public const string QuitButton = "QuitButton";
        /// <summary>
        /// The value equals AnimatorStates.StartButton, but the two are independent constants.
        /// Changing one leaves the other as it is, and code that relied on them being equal would
        /// then see different strings.
        /// </summary>
        public const string StartButton = "StartButton";
        public const string caves = "caves";
        public const string moss1 = "moss1";
        public const string FullScreenText = "FullScreenText";
        public const string Wheelbarrow = "Wheelbarrow";
        public const string SoundEffectsText = "SoundEffectsText";
        public const string walkableGem = "walkableGem";
        public const string Wolf = "Wolf";
        public const string Trees = "Trees";
        public const string Platform = "Platform";
        public const string WaterfallLight = "WaterfallLight";
        public const string Water = "Water";
        public const string groundVariations = "groundVariations";
        public const string Lava = "Lava";
        public const string CMvcam1 = "CMvcam1";
        public const string BackGround = "BackGround";
        public const string Image = "Image";
        public const string CameraEdge = "CameraEdge";
        public const string background2 = "background2";
        public const string GemAchievement = "GemAchievement";
        public const string WaterBack = "WaterBack";
        public const string MovingPart = "MovingPart";
        public const string DeathEventHard = "DeathEventHard";
        public const string RollingRock = "RollingRock";
        public const string ForestPalette = "ForestPalette";
        public const string SceneLoader = "SceneLoader";
        public const string CartSectionSpawners = "CartSectionSpawners";
        public const string Swing = "Swing";
        public const string Beartraps = "Beartraps";
        public const string Arrow = "Arrow";
        public const string WaterButton = "WaterButton";
        public const string Objects = "Objects";
        public const string BG = "BG";
        public const string Achievement = "Achievement";
        public const string PauseText = "PauseText";
        /// <summary>
        /// Spikes and spikes, further down, both exist and differ only by their first letter.
        /// Choose the one whose casing matches the object being referred to.
        /// </summary>
        public const string Spikes = "Spikes";
        public const string GreenSpriteMask = "GreenSpriteMask";
        public const string Viewport = "Viewport";
        public const string DownPlatform = "DownPlatform";
        public const string UndergroundPalette = "UndergroundPalette";
        public const string SettingsWindow = "SettingsWindow";
        public const string GlobalLight = "GlobalLight";
        public const string Template = "Template";
        public const string AchievementImage = "AchievementImage";
        public const string Lights = "Lights";
        public const string SliderMusic = "SliderMusic";
        public const string ForestGrassRulePalette = "ForestGrassRulePalette";
        public const string PausePanel = "PausePanel";
        public const string Minecart = "Minecart";
        public const string Cave = "Cave";
        public const string RestartScene = "RestartScene";
        /// <summary>
        /// elevator here and Elevator further down are separate values. A lookup with the wrong one
        /// fails to match even though the words are the same.
        /// </summary>
        public const string elevator = "elevator";
        public const string MovingVerticalPlatform = "MovingVerticalPlatform";
        public const string Gem = "Gem";
        public const string BreakBridge2 = "BreakBridge2";
        public const string spikes = "spikes";
        public const string GravityButton = "GravityButton";
        public const string CampFire = "CampFire";
        public const string MovingPartDown = "MovingPartDown";
        public const string cart = "cart";
        public const string BeeNest = "BeeNest";
        public const string Grid = "Grid";
        public const string BG2 = "BG2";
        public const string Pause = "Pause";
        /// <summary>
        /// BG1 and bg1 are separate values that differ only in case, so they can name different
        /// objects.
        /// </summary>
        public const string BG1 = "BG1";
        public const string Spawners2 = "Spawners2";
        public const string Item = "Item";
        public const string LadderUp = "LadderUp";
        public const string Button = "Button";
        public const string Spawner = "Spawner";
        public const string WaterSpots = "WaterSpots";
        public const string BlueSpriteMask = "BlueSpriteMask";
        public const string BG3 = "BG3";
        public const string Floor = "Floor";
        public const string ForestNewPalette = "ForestNewPalette";
        public const string ToggleFullScreen = "ToggleFullScreen";
        public const string Colliders = "Colliders";
        public const string Text = "Text";
        public const string FireBall = "FireBall";
        public const string DropdownResolution = "DropdownResolution";
        public const string BottomTrigger = "BottomTrigger";
        public const string BlueLong = "BlueLong";
        public const string Scrollbar = "Scrollbar";
        public const string Spawners = "Spawners";
        public const string LevelEnd = "LevelEnd";
        public const string BridgeLong = "BridgeLong";
        public const string arrowUp = "arrowUp";
        public const string Elevator = "Elevator";
        public const string bg1 = "bg1";
        public const string AudioManager = "AudioManager";
        /// <summary>
        /// WaterState and GravityState, further down, are object names. They are unrelated to the
        /// event channel tags used by Finder.
        /// </summary>
        public const string WaterState = "WaterState";
        public const string LadderDown = "LadderDown";
        public const string KillPoints = "KillPoints";
        public const string BackgroundObjects = "BackgroundObjects";
        public const string X = "X";
        public const string Background = "Background";
        public const string Handle = "Handle";
        public const string background3 = "background3";
        public const string LoadingScreen = "LoadingScreen";
        public const string Label = "Label";
        public const string LavaFallLight = "LavaFallLight";
        public const string OrangeSpriteMask = "OrangeSpriteMask";
        /// <summary>
        /// endPosition, downPosition and upPosition use a lowercase first letter. DownPosition and
        /// UpPosition further down are separate constants with a capital letter, so each pair holds
        /// two distinct strings.
        /// </summary>
        public const string endPosition = "endPosition";
        public const string Checkmark = "Checkmark";
        public const string RedPortal = "RedPortal";
        public const string Stalactites = "Stalactites";
        public const string WaterLevelUI = "WaterLevelUI";
        public const string MainMenuButton = "MainMenuButton";
        public const string Square = "Square";
        public const string Rock = "Rock";
        public const string fire = "fire";
        public const string RedSpriteMask = "RedSpriteMask";
        public const string GravityState = "GravityState";
        public const string downPosition = "downPosition";
        public const string Crate = "Crate";
        public const string BridgeBreakPart = "BridgeBreakPart";
        /// <summary>
        /// The same string also appears in Tags.UpPlatform. An object's name and its tag are
        /// separate properties in Unity, so matching one says nothing about the other.
        /// </summary>
        public const string UpPlatform = "UpPlatform";
        /// <summary>
        /// Timmy appears here as a name, in Tags as a tag, and in Prefabs as a GameObject property.
        /// All three are independent, and only the Prefabs one holds an object reference.
        /// </summary>
        public const string Timmy = "Timmy";
        public const string Content = "Content";
        public const string Ladder = "Ladder";
        public const string LavaAnimated = "LavaAnimated";
        public const string CartLight = "CartLight";
        public const string Grip = "Grip";
        /// <summary>
        /// BluePortal and OrangePortal, further down, share their values with constants in
        /// AnimatorStates. Changing a value here does not change the animator state constant.
        /// </summary>
        public const string BluePortal = "BluePortal";
        public const string MusicText = "MusicText";
        public const string SliderSounds = "SliderSounds";
        public const string DeepWater = "DeepWater";
        public const string arrowDown = "arrowDown";
        public const string Moss = "Moss";
        public const string GreenLong = "GreenLong";
        public const string OrangePortal = "OrangePortal";
        public const string ThirdSectionSpawners = "ThirdSectionSpawners";
        public const string EventSystem = "EventSystem";
        public const string background4a = "background4a";
        public const string Spring = "Spring";
        public const string EventsManager = "EventsManager";
        public const string Shroom = "Shroom";
        public const string MovingPartUp = "MovingPartUp";
        public const string DownPosition = "DownPosition";
        public const string ExitButton = "ExitButton";
        /// <summary>
        /// The value equals Tags.MainCamera. Here it is meant as an object name, which is a
        /// separate thing from a tag.
        /// </summary>
        public const string MainCamera = "MainCamera";
        public const string WolfEventTrigger = "WolfEventTrigger";
        public const string SettingsButton = "SettingsButton";
        public const string upPosition = "upPosition";
        public const string Rocks = "Rocks";
        public const string UI = "UI";
        public const string Hive = "Hive";
        public const string ResolutionText = "ResolutionText";
        public const string Rope = "Rope";
        public const string CaveSpike = "CaveSpike";
        public const string RedLong = "RedLong";
        public const string Bushes = "Bushes";
        public const string Mushrooms = "Mushrooms";
        public const string cm = "cm";
        public const string Achievements = "Achievements";
        public const string Beartrap = "Beartrap";
        public const string InWaterZone = "InWaterZone";
        public const string OrangeLong = "OrangeLong";
        public const string WolfEvent = "WolfEvent";
        public const string BeeNests = "BeeNests";
        public const string GemNest = "GemNest";
        public const string BreakBridge1 = "BreakBridge1";
        public const string ShallowWater = "ShallowWater";
        public const string Layer1 = "Layer1";
        public const string Front = "Front";
        public const string RockSpike = "RockSpike";
        public const string FallingElements = "FallingElements";
        public const string GravityLevelUI = "GravityLevelUI";
        public const string GreenPortal = "GreenPortal";
        public const string Camera = "Camera";
        public const string Ground = "Ground";
        public const string UpPosition = "UpPosition";
        public const string Stick = "Stick";
        public const string AchievementText = "AchievementText";
        public const string KillPoint = "KillPoint";
        public const string PlayerInputManager = "PlayerInputManager";
        public const string bottomCollider = "bottomCollider";
        public const string SlowingVegetation = "SlowingVegetation";
        public const string EntranceLight = "EntranceLight";
        public const string Box = "Box";
        public const string Waterfall = "Waterfall";

    }
}
