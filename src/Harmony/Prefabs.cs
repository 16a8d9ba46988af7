/*
 * Makes GameObject references that are set in the Inspector reachable through static properties,
 * so any code can use them without holding a reference to this component. Awake saves the
 * component in a static field, and every property reads its own serialized field through that
 * field. The references therefore come from whichever scene object carries this component and woke
 * most recently.
 */
using UnityEngine;

namespace Harmony
{
    public class Prefabs : MonoBehaviour
    {
        /// <summary>
        /// Serializing the fields lets the Inspector assign them while they stay private. A slot
        /// left unassigned stays null, and its property then returns null rather than throwing.
        /// </summary>
        [SerializeField] private GameObject AnvilPrefab;
    	[SerializeField] private GameObject movingPartPrefab;
    	[SerializeField] private GameObject MovingPartDownPrefab;
    	[SerializeField] private GameObject RedPortalPrefab;
    	[SerializeField] private GameObject BoxPrefab;
    	[SerializeField] private GameObject CratePrefab;
    	[SerializeField] private GameObject WheelbarrowPrefab;
    	[SerializeField] private GameObject DownPlatformPrefab;
    	[SerializeField] private GameObject StickPrefab;
    	[SerializeField] private GameObject TimmyPrefab;
    	[SerializeField] private GameObject GravityLevelUIPrefab;
    	[SerializeField] private GameObject CavePrefab;
    	[SerializeField] private GameObject GreenPortalPrefab;
    	[SerializeField] private GameObject ShroomPrefab;
    	[SerializeField] private GameObject PlayerInputManagerPrefab;
    	[SerializeField] private GameObject MossPrefab;
    	[SerializeField] private GameObject GemAchievementPrefab;
    	[SerializeField] private GameObject RockSpikePrefab;
    	[SerializeField] private GameObject swingPrefab;
    	[SerializeField] private GameObject LoadingScreenPrefab;
    	[SerializeField] private GameObject LadderUpPrefab;
    	[SerializeField] private GameObject SpawnerPrefab;
    	[SerializeField] private GameObject ForestPalettePrefab;
    	[SerializeField] private GameObject SpringPrefab;
    	[SerializeField] private GameObject MovingVerticalPlatformPrefab;
    	[SerializeField] private GameObject ForestNewPalettePrefab;
    	[SerializeField] private GameObject MinecartPrefab;
    	[SerializeField] private GameObject WaterLevelUIPrefab;
    	[SerializeField] private GameObject CameraEdgePrefab;
    	[SerializeField] private GameObject BeartrapPrefab;
    	[SerializeField] private GameObject LavaAnimatedPrefab;
    	[SerializeField] private GameObject LevelEndPrefab;
    	[SerializeField] private GameObject MovingPartUpPrefab;
    	[SerializeField] private GameObject AudioManagerPrefab;
    	[SerializeField] private GameObject elevatorPrefab;
    	[SerializeField] private GameObject BushesPrefab;
    	[SerializeField] private GameObject RockPrefab;
    	[SerializeField] private GameObject OrangePortalPrefab;
    	[SerializeField] private GameObject DeepWaterPrefab;
    	[SerializeField] private GameObject SpikePrefab;
    	[SerializeField] private GameObject RetractablePlatformPrefab;
    	[SerializeField] private GameObject LavaPrefab;
    	[SerializeField] private GameObject WaterAnimatedPrefab;
    	[SerializeField] private GameObject BluePortalPrefab;
    	[SerializeField] private GameObject FireBallPrefab;
    	[SerializeField] private GameObject MossParameterPrefab;
    	[SerializeField] private GameObject ShallowWaterPrefab;
    	[SerializeField] private GameObject LadderDownPrefab;
    	[SerializeField] private GameObject TorchLightPrefab;
    	[SerializeField] private GameObject UpPlatformPrefab;
    	[SerializeField] private GameObject BeeNestPrefab;
    	[SerializeField] private GameObject ForestGrassRulePalettePrefab;
    	[SerializeField] private GameObject CaveSpikePrefab;
    	[SerializeField] private GameObject CameraPrefab;
    	[SerializeField] private GameObject CampFirePrefab;
    	[SerializeField] private GameObject UndergroundPalettePrefab;
    	[SerializeField] private GameObject FloorPrefab;
        //Información que queremos que sea accesible sin necesidad de depender de esta clase
        private static Prefabs instance;
        /// <summary>
        /// Every property reads through instance. Before any Prefabs has woken, each one
        /// throws NullReferenceException.
        /// </summary>
        public static GameObject Anvil => instance.AnvilPrefab;
    
    	/// <summary>
    	/// Each property returns the stored reference itself and creates nothing. A caller that
    	/// wants a new copy in the scene must make one, for example with Object.Instantiate.
    	/// </summary>
    	public static GameObject movingPart => instance.movingPartPrefab;
    
    	public static GameObject MovingPartDown => instance.MovingPartDownPrefab;
    
    	public static GameObject RedPortal => instance.RedPortalPrefab;
    
    	public static GameObject Box => instance.BoxPrefab;
    
    	public static GameObject Crate => instance.CratePrefab;
    
    	public static GameObject Wheelbarrow => instance.WheelbarrowPrefab;
    
    	public static GameObject DownPlatform => instance.DownPlatformPrefab;
    
    	public static GameObject Stick => instance.StickPrefab;
    
    	/// <summary>
    	/// This property returns an object reference, while Tags.Timmy and GameObjects.Timmy are
    	/// only strings. Renaming or reassigning one has no effect on the others.
    	/// </summary>
    	public static GameObject Timmy => instance.TimmyPrefab;
    
    	public static GameObject GravityLevelUI => instance.GravityLevelUIPrefab;
    
    	public static GameObject Cave => instance.CavePrefab;
    
    	public static GameObject GreenPortal => instance.GreenPortalPrefab;
    
    	public static GameObject Shroom => instance.ShroomPrefab;
    
    	public static GameObject PlayerInputManager => instance.PlayerInputManagerPrefab;
    
    	public static GameObject Moss => instance.MossPrefab;
    
    	public static GameObject GemAchievement => instance.GemAchievementPrefab;
    
    	public static GameObject RockSpike => instance.RockSpikePrefab;
    
    	public static GameObject swing => instance.swingPrefab;
    
    	public static GameObject LoadingScreen => instance.LoadingScreenPrefab;
    
    	public static GameObject LadderUp => instance.LadderUpPrefab;
    
    	public static GameObject Spawner => instance.SpawnerPrefab;
    
    	public static GameObject ForestPalette => instance.ForestPalettePrefab;
    
    	public static GameObject Spring => instance.SpringPrefab;
    
    	public static GameObject MovingVerticalPlatform => instance.MovingVerticalPlatformPrefab;
    
    	public static GameObject ForestNewPalette => instance.ForestNewPalettePrefab;
    
    	public static GameObject Minecart => instance.MinecartPrefab;
    
    	public static GameObject WaterLevelUI => instance.WaterLevelUIPrefab;
    
    	public static GameObject CameraEdge => instance.CameraEdgePrefab;
    
    	public static GameObject Beartrap => instance.BeartrapPrefab;
    
    	public static GameObject LavaAnimated => instance.LavaAnimatedPrefab;
    
    	public static GameObject LevelEnd => instance.LevelEndPrefab;
    
    	public static GameObject MovingPartUp => instance.MovingPartUpPrefab;
    
    	public static GameObject AudioManager => instance.AudioManagerPrefab;
    
    	public static GameObject elevator => instance.elevatorPrefab;
    
    	public static GameObject Bushes => instance.BushesPrefab;
    
    	public static GameObject Rock => instance.RockPrefab;
    
    	public static GameObject OrangePortal => instance.OrangePortalPrefab;
    
    	public static GameObject DeepWater => instance.DeepWaterPrefab;
    
    	public static GameObject Spike => instance.SpikePrefab;
    
    	public static GameObject RetractablePlatform => instance.RetractablePlatformPrefab;
    
    	public static GameObject Lava => instance.LavaPrefab;
    
    	public static GameObject WaterAnimated => instance.WaterAnimatedPrefab;
    
    	public static GameObject BluePortal => instance.BluePortalPrefab;
    
    	public static GameObject FireBall => instance.FireBallPrefab;
    
    	public static GameObject MossParameter => instance.MossParameterPrefab;
    
    	public static GameObject ShallowWater => instance.ShallowWaterPrefab;
    
    	public static GameObject LadderDown => instance.LadderDownPrefab;
    
    	public static GameObject TorchLight => instance.TorchLightPrefab;
    
    	public static GameObject UpPlatform => instance.UpPlatformPrefab;
    
    	public static GameObject BeeNest => instance.BeeNestPrefab;
    
    	public static GameObject ForestGrassRulePalette => instance.ForestGrassRulePalettePrefab;
    
    	public static GameObject CaveSpike => instance.CaveSpikePrefab;
    
    	/// <summary>
    	/// Inside Prefabs, the simple name Camera resolves to this GameObject property before the
    	/// UnityEngine.Camera type. Code in this class that means the Unity type must therefore
    	/// write its full name.
    	/// </summary>
    	public static GameObject Camera => instance.CameraPrefab;
    
    	public static GameObject CampFire => instance.CampFirePrefab;
    
    	public static GameObject UndergroundPalette => instance.UndergroundPalettePrefab;
    
    	/// <summary>
    	/// Layers.Floor is a layer mask and GameObjects.Floor is a name string, while this property
    	/// returns the object assigned in the Inspector.
    	/// </summary>
    	public static GameObject Floor => instance.FloorPrefab;
        /// <summary>
        /// The last Prefabs to wake becomes the instance, so it is the scene's live component and not
        /// a copy that Unity constructs during serialization or in the editor. A second Prefabs in
        /// a scene silently replaces the first.
        /// </summary>
        private void Awake()
        {
            // Nothing in this class clears instance. It keeps referring to the last component that
            // woke even after that object is destroyed, because a static field lasts beyond a
            // single scene.
            instance = this;
        }
    }
}
