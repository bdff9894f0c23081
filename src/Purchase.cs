using UnityEngine;

/// <summary>
/// Receives Android's payment result (object tagged AndroidToU3d) and grants what was paid for.
/// </summary>
public class Purchase : MonoBehaviour {

	public void PayItem(string item) {
		Debug.Log("PayItem:" + item);
		for (int i = 0; i < GameR.weaponManager.weapons.Count; i++) {
			if (item.Equals(GameR.weaponManager.getPayItemName((GUNS)i))) {
				GameR.weaponManager.GetWeapon(i).setActive(true, false);
			}
		}
		U3dCallAndroid.payRet();
	}
}
