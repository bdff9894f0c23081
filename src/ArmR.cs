/// <summary>
/// The player's arm: lSize is its melee reach, set by the gloves.
/// </summary>
public class ArmR {
	public static float lSize = 20f;
}
