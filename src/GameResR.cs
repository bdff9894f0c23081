using UnityEngine;

/// <summary>
/// The play scene's prefabs and skyboxes; on start it hands the prefabs to the managers.
/// </summary>
public class GameResR : MonoBehaviour {
	public Material skybox1;
	public Material skybox2;
	public GameObject[] maps;
	public GameObject[] weapons;
	public GameObject decoy;

	void Start () {
		GameR.mapManager.setMapsRref(maps);
		for (int i = 0; i < weapons.Length; i++) {
			GameR.weaponManager.GetWeapon(i).setPref(weapons[i]);
		}
		GameR.propManager.getDecoy().setPref(decoy);
	}
}
