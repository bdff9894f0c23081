using UnityEngine;

/// <summary>
/// The player in the scene (object tagged Player): holds the loaded PlayerR and the gun model in
/// hand, and fires, reloads, aims, jumps and crouches.
/// </summary>
public class PlayerRManager : MonoBehaviour {
	public static PlayerR player;

	public GameObject curGun;
	public bool bSight;
	private bool bShoot = true;
	private float preShootTime = -100f;
	private float preFov;

	void Awake () {
		player = new PlayerR();
		player.SetPlayerManager(this);
		player.playerController = GameObject.FindGameObjectWithTag("PlayerController");
	}

	public static PlayerR GetPlayer() {
		return player;
	}

	// Called every frame while fire is held; the gun's shot interval sets the rate.
	public void shoot() {
		WeaponR gun = GameR.weaponManager.GetCurSelectWeapon();
		if (!bShoot || Time.time - preShootTime < gun.shootingInterval) {
			return;
		}
		if (player.curSelectedGun == 20) {
			ThrowGrenade();
			return;
		}
		if (gun.getBullets() <= 0) {
			ReloadGun(false);
			return;
		}
		preShootTime = Time.time;
		gun.setBullets(gun.getBullets() - 1, false);
		curGun.SendMessage("shoot1");
		curGun.SendMessage("ShootSound", SendMessageOptions.DontRequireReceiver);
	}

	private void ThrowGrenade() {
		if (Time.time - PlayUI.gStartCoolTime <= PlayUI.gCoolTime) {
			ShowMessage.msg.showMsg(GameStringR.gCooling);
			return;
		}
		PropR grenade = GameR.propManager.getCurSelectedGrenades();
		if (grenade.getCount() <= 0) {
			ShowMessage.msg.showMsg(GameStringR.noBombs);
			return;
		}
		grenade.setCount(grenade.getCount() - 1, false);
		PlayUI.gStartCoolTime = Time.time;
		preShootTime = Time.time;
		curGun.SendMessage("shoot1");
	}

	// Moves a clip into the gun; shooting waits until the reload clip has ended (setShoot).
	public void ReloadGun(bool bShowMsg) {
		WeaponR gun = GameR.weaponManager.GetCurSelectWeapon();
		if (player.curSelectedGun == 20 || gun.getBullets() >= gun.getBulletsPerClip()) {
			return;
		}
		if (gun.getClips() <= 0) {
			if (bShowMsg) {
				ShowMessage.msg.showMsg(GameStringR.noBullets);
			}
			return;
		}
		gun.setClips(gun.getClips() - 1, false);
		gun.setBullets(gun.getBulletsPerClip(), false);
		bShoot = false;
		curGun.SendMessage("reload");
		curGun.SendMessage("ClipSound", SendMessageOptions.DontRequireReceiver);
	}

	// The scope: only a sniper rifle enters it; leaving restores the camera's field of view.
	public void DoSniper() {
		if (!bSight && !GameR.weaponManager.isJujiCurSelectGun()) {
			return;
		}
		bSight = !bSight;
		PlayUI.playUIScript.sniperShot.SetActive(bSight);
		if (bSight) {
			preFov = Camera.mainCamera.fov;
			Camera.mainCamera.fov = GameR.fov;
		} else {
			Camera.mainCamera.fov = preFov;
		}
	}

	public void Jump() {
		GameObject.FindGameObjectWithTag("PlayerObj").rigidbody.AddForce(Vector3.up * 300f);
	}

	public void DoHide() {
		player.playerController.transform.localPosition -= Vector3.up * 0.5f;
	}

	public void DoNoHide() {
		player.playerController.transform.localPosition += Vector3.up * 0.5f;
	}

	// Sent up by WeaponAnimR when a clip that blocks shooting has ended.
	public void setShoot(bool bShoot) {
		this.bShoot = bShoot;
	}
}
