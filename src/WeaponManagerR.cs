/*
 * Holds the 21 guns as WeaponR objects in an ArrayList whose index is the gun's number throughout:
 * PlayScene's gunSprites and GameResR's weapon prefabs follow the same order, and index 20 is the
 * grenade. The selected, main and sub gun numbers live on PlayerRManager.player, so every
 * selection method needs that player to exist first. SwitchWeapon builds the model in hand from
 * the prefab that GameResR gave the gun.
 */
using UnityEngine;
using System.Collections;

public class WeaponManagerR {

	public ArrayList weapons = new ArrayList();
	/// <summary>
	/// AWP, AS50 and the Barrett, the only guns DoSniper lets into the scope.
	/// </summary>
	public int[] jujiGuns = {14, 15, 16};
	/// <summary>
	/// The desert eagle, the anaconda, the three sniper rifles and the knife; EquipeCurSelectedGun
	/// files these under the sub slot.
	/// </summary>
	public int[] subGuns = {12, 13, 14, 15, 16, 19};

	public WeaponManagerR () {
		InitWeapons ();
	}

	public void InitWeapons(){
		// The arguments are name, sprite, coin price, yuan price (0 for coin guns), clip price,
		// bullets per clip and attack power. The M16 line below, for example, costs 1000 coins,
		// with 60 per clip, 30 rounds and power 25.
		AddWeapon("AK47", "ak47_normal", 3000, 0, 100, 30, 30);
		AddWeapon(GameStringR.LAKGold, "ak47_gold", 30000, 6, 150, 30, 45);
		AddWeapon("M4A1", "m4a1", 3500, 0, 100, 30, 32);
		AddWeapon("AN94", "an94", 4000, 0, 120, 30, 34);
		AddWeapon("MP5", "mp5", 2000, 0, 80, 40, 20);
		AddWeapon("P90", "p90", 2500, 0, 90, 50, 22);
		AddWeapon("白银M4", "m4_silver", 25000, 4, 150, 30, 40);
		AddWeapon("M16", "m16", 1000, 0, 60, 30, 25);
		AddWeapon("HK23", "hk23", 5000, 0, 150, 100, 30);
		AddWeapon(GameStringR.LHK23Gold, "hk23_gold", 30000, 6, 200, 100, 45);
		AddWeapon("毁灭者MG3", "mg3", 40000, 8, 200, 100, 50);
		AddWeapon("火麒麟", "qilin", 50000, 10, 200, 40, 60);
		AddWeapon("沙漠之鹰", "deagle", 800, 0, 40, 7, 35);
		AddWeapon("蟒蛇", "anaconda", 1500, 0, 50, 6, 45);
		AddWeapon("AWP", "awp", 6000, 0, 200, 10, 90);
		AddWeapon("AS50", "as50", 8000, 0, 250, 10, 100);
		AddWeapon("巴雷特", "barrett", 10000, 0, 300, 10, 120);
		AddWeapon("星际重炮", "xingji", 40000, 8, 200, 60, 55);
		AddWeapon("M3", "m3", 3000, 0, 100, 8, 70);
		AddWeapon("军刀", "knife", 1000, 0, 0, 999, 50);
		AddWeapon(GameStringR.LGrenade, "grenade", 0, 0, 0, 0, 0);

		// A first run owns the M16 and the desert eagle, loaded and with five clips each.
		int[] starters = {7, 12};
		foreach (int i in starters) {
			WeaponR gun = GetWeapon(i);
			gun.setActive(true, true);
			gun.setBullets(gun.getBulletsPerClip(), true);
			gun.setClips(5, true);
		}
	}

	private void AddWeapon(string name, string spriteName, int price, int rmb, int clipPrice, int bulletsPerClip, float attackPower) {
		WeaponR gun = new WeaponR();
		gun.setName(name);
		gun.setSpriteName(spriteName);
		gun.setPrice(price);
		gun.SetRmb(rmb);
		gun.setClipPrice(clipPrice);
		gun.setBulletsPerClip(bulletsPerClip);
		gun.setInitAttackPower(attackPower);
		gun.initWeapon();
		weapons.Add(gun);
	}

	public WeaponR GetWeapon(int index) {
		return (WeaponR)weapons[index];
	}

	public WeaponR GetCurSelectWeapon() {
		return GetWeapon(getCurSelectedGun());
	}

	public int getCurSelectedGun() {
		return PlayerRManager.player.getCurSelectedGun();
	}

	public int getCurSelectedMainGun() {
		return PlayerRManager.player.getCurSelectedMainGun();
	}

	public int getCurSelectedSubGun() {
		return PlayerRManager.player.getCurSelectedSubGun();
	}

	// The grenade slot 20 belongs to neither the main nor the sub slot.
	public void EquipeCurSelectedGun() {
		int gun = getCurSelectedGun();
		if (gun == 20) {
			return;
		}
		// Gun 14, the AWP, for example, becomes the sub gun, while gun 7, the M16, becomes the
		// main gun.
		if (System.Array.IndexOf(subGuns, gun) >= 0) {
			PlayerRManager.player.setCurSelectedSubGun(gun);
		} else {
			PlayerRManager.player.setCurSelectedMainGun(gun);
		}
	}

	// Puts gun index's model into the player's hands in place of the old one and draws it.
	public void SwitchWeapon(int index) {
		PlayerRManager.player.setCurSelectedGun(index);
		PlayerRManager pm = PlayerRManager.player.playerManager;
		// The old model is destroyed first so that only one gun stays parented to the player.
		if (pm.curGun) {
			GameObject.Destroy(pm.curGun);
		}
		pm.curGun = Object.Instantiate(GetWeapon(index).getPref(), pm.transform.position, pm.transform.rotation) as GameObject;
		pm.curGun.transform.parent = pm.transform;
		// Shooting stays blocked until WeaponAnimR sends setShoot back once the draw clip has
		// ended.
		pm.setShoot(false);
		pm.curGun.SendMessage("draw");
	}

	public bool isMainGunCurSelectGun() {
		return getCurSelectedGun() == getCurSelectedMainGun();
	}

	public bool isJujiCurSelectGun() {
		return System.Array.IndexOf(jujiGuns, getCurSelectedGun()) >= 0;
	}

	// Guns sold for yuan are paid through Android under their sprite name; coin guns have none.
	public string getPayItemName(GUNS gun) {
		WeaponR weapon = GetWeapon((int)gun);
		// Index 1 gives "ak47_gold", while index 0 gives null, so Purchase.PayItem never matches a
		// coin gun.
		if (weapon.rmb > 0) {
			return weapon.spriteName;
		}
		return null;
	}
}
