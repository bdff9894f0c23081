/// <summary>
/// The zombie mode's crystal: its blood as a fraction, for the HUD's bar.
/// </summary>
public class TargetCamera {
	public static float sliderValue {
		get {
			return ZombieQModeManager.crystalBlood / ZombieQModeManager.maxCrystalBlood;
		}
	}
}
