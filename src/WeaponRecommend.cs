/// <summary>
/// The gun the HUD recommends: the first one the player does not own yet.
/// </summary>
public class WeaponRecommend {

	// -1 when the player owns every gun.
	public static int getRecommendWeaponIndex() {
		for (int i = 0; i < 20; i++) {
			if (!GameR.weaponManager.GetWeapon(i).isActive()) {
				return i;
			}
		}
		return -1;
	}
}
