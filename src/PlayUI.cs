/*
 * Runs the in-game HUD. Awake registers the static instance and maps the FOV slider onto
 * GameR.fov. Update blinks empty item icons, draws the grenade and decoy cooldown fills, and fires
 * while the fire button is held. updatePlayData rewrites every label from the weapon, prop and
 * mode managers, and PlayBtnResponse dispatches HUD buttons by name and refreshes the labels after
 * most actions. ShowPlay sets the cooldown durations and their reciprocals from prop power; until
 * it runs, the field defaults apply.
 */
using System;
using UnityEngine;

public class PlayUI : MonoBehaviour
{
	public GameObject playUI;

	public GameObject sniperShot;

	public UISlider cameraFovS;

	/// <summary>
	/// Holds the last slider value actually applied to the camera, which DoCameraFovS compares
	/// against.
	/// </summary>
	private float preCameraFovSV;

	private PlayerRManager playerRManager;

	public UILabel gunClip;

	public UILabel medicalCount;

	public UILabel coinsCount;

	public UILabel eggCount;

	public UILabel gCount;

	public UILabel killCount;

	public UISprite medicalSS;

	public UISprite clipSS;

	public UISprite gSS;

	public UISprite eggSS;

	/// <summary>
	/// Holds the last blink toggle times for SSColor, SSColor2 and SSColor3; zero means that icon
	/// has never blinked.
	/// </summary>
	private float timeS;

	private float timeS2;

	private float timeS3;

	private float switchWTime;

	public GameObject egg;

	public UISlider sjSlider;

	public UILabel sjLabel;

	public UISlider bloodSlider;

	public UILabel bloodLabel;

	public UISlider leftSlider;

	public UISprite eggCool;

	public UISprite gCool;

	public GameObject eggBtn;

	public GameObject snperIcon;

	private bool bHide;

	/// <summary>
	/// Starting at -100 makes the cooldown already finished at launch, since Time.time + 100
	/// exceeds 60.
	/// </summary>
	private float eggStartCoolTime = -100f;

	private float eggCoolTime = 60f;

	/// <summary>
	/// Holds the reciprocal of the cooldown duration, so the fill falls from 1 to 0 over the
	/// cooldown; 0.017 is about 1/60 until ShowPlay recomputes it exactly.
	/// </summary>
	private float eggCoolTime2 = 0.017f;

	/// <summary>
	/// Public and static, so it can be read or changed from outside this class; the -100 start
	/// means no grenade cooldown at launch.
	/// </summary>
	public static float gStartCoolTime = -100f;

	public static float gCoolTime = 10f;

	private float gCoolTime2 = 0.1f;

	public UISprite genageSprite;

	public UISprite tjWpSprite;

	public UILabel curLevel;

	public TweenAlpha blood;

	/// <summary>
	/// Holds the recommended weapon index from WeaponRecommend, or -1 when there is none; the
	/// RecommandWP button and UnlockWeaponCallback also read it.
	/// </summary>
	private int curTjWeapon;

	/// <summary>
	/// Stores the ratio of the sprite's laid-out size to the ak47_normal atlas sprite, so other
	/// weapon sprites are drawn at the same scale.
	/// </summary>
	private float tjWpScaleX;

	private float tjWpScaleY;

	public GameObject ydPanel;

	public static PlayUI playUIScript;

	private void Awake()
	{
		PlayUI.playUIScript = this;
		this.preCameraFovSV = this.cameraFovS.sliderValue;
		// The 0..1 slider maps linearly onto fovmin..fovmax; for example, 0.25 with a 40..80 range
		// gives 50.
		GameR.fov = this.cameraFovS.sliderValue * (GameR.fovmax - GameR.fovmin) + GameR.fovmin;
		if (!this.playerRManager)
		{
			// If no Player-tagged object exists yet, this stays null and Update retries every
			// frame.
			this.playerRManager = (GameObject.FindGameObjectWithTag("Player")?.GetComponent(typeof(PlayerRManager)) as PlayerRManager);
		}
		UnityEngine.Debug.Log(this.tjWpSprite);
		this.tjWpScaleX = this.tjWpSprite.localSize.x / this.tjWpSprite.atlas.GetSprite("ak47_normal").width;
		this.tjWpScaleY = this.tjWpSprite.localSize.y / this.tjWpSprite.atlas.GetSprite("ak47_normal").height;
		this.ydPanel.SetActive(false);
		this.blood.gameObject.SetActive(false);
		GameR.SetGameState(GameState.GAMEPLAY);
	}

	private void Update()
	{
		if (!this.playerRManager)
		{
			this.playerRManager = (GameObject.FindGameObjectWithTag("Player")?.GetComponent(typeof(PlayerRManager)) as PlayerRManager);
		}
		// Medical, decoy and the clip or grenade icon each use their own blink routine, so their
		// timers don't interfere. With gun index 20 selected, the grenade count drives gSS;
		// otherwise the clip count drives clipSS.
		this.SSColor3(this.medicalSS, GameR.propManager.getMedical().getCount());
		this.SSColor2(this.eggSS, GameR.propManager.getDecoy().getCount());
		if (PlayerRManager.player.curSelectedGun == 20)
		{
			this.SSColor(this.gSS, GameR.propManager.getCurSelectedGrenades().getCount());
		}
		else
		{
			this.SSColor(this.clipSS, GameR.weaponManager.GetCurSelectWeapon().getClips());
		}
		// The crystal slider appears only in ZombieMode. Its label shows the integer part, or 0
		// when the value is zero or below.
		if (GameR.modeManager.curMode != GameMode.ZombieMode)
		{
			if (this.sjSlider.gameObject.activeSelf)
			{
				this.sjSlider.gameObject.SetActiveRecursively(false);
			}
		}
		else
		{
			if (!this.sjSlider.gameObject.activeSelf)
			{
				this.sjSlider.gameObject.SetActiveRecursively(true);
			}
			this.sjSlider.sliderValue = TargetCamera.sliderValue;
			if (ZombieQModeManager.crystalBlood > 0f)
			{
				this.sjLabel.text = string.Empty + (int)ZombieQModeManager.crystalBlood;
			}
			else
			{
				this.sjLabel.text = "0";
			}
		}
		// The grenade fill shows while fewer than gCoolTime seconds have passed; with 10 seconds
		// and 4 elapsed, it is 1 - 4 × 0.1 = 0.6.
		if (Time.time - PlayUI.gStartCoolTime > PlayUI.gCoolTime)
		{
			if (this.gCool.gameObject.active)
			{
				this.gCool.gameObject.SetActiveRecursively(false);
			}
		}
		else
		{
			if (!this.gCool.gameObject.active)
			{
				this.gCool.gameObject.SetActiveRecursively(true);
			}
			this.gCool.fillAmount = 1f - (Time.time - PlayUI.gStartCoolTime) * this.gCoolTime2;
		}
		// The decoy uses the same scheme; with the 60 second default and 30 elapsed, 1 - 30 ×
		// 0.017 gives 0.49.
		if (Time.time - this.eggStartCoolTime > this.eggCoolTime)
		{
			if (this.eggCool.gameObject.active)
			{
				this.eggCool.gameObject.SetActiveRecursively(false);
			}
		}
		else
		{
			if (!this.eggCool.gameObject.active)
			{
				this.eggCool.gameObject.SetActiveRecursively(true);
			}
			this.eggCool.fillAmount = 1f - (Time.time - this.eggStartCoolTime) * this.eggCoolTime2;
		}
		// Holding fire shoots every frame and refreshes the labels so the bullet count tracks each
		// shot; playerRManager is not null-checked here.
		if (FireBtnClick.bPressedFireBtn)
		{
			this.playerRManager.shoot();
			this.updatePlayData();
		}
	}

	/// <summary>
	/// Blinks the icon while its count is zero or less, flipping between white and red at most
	/// every 0.5 seconds: red at 3.0, white again at 3.6. After any blink, a positive count forces
	/// white every frame.
	/// </summary>
	public void SSColor3(UISprite ss, int count)
	{
		if (count <= 0)
		{
			if (Time.time - this.timeS3 > 0.5f)
			{
				this.timeS3 = Time.time;
				if (ss.color == Color.white)
				{
					ss.color = Color.red;
				}
				else
				{
					ss.color = Color.white;
				}
			}
		}
		else if (this.timeS3 != 0f)
		{
			ss.color = Color.white;
		}
	}

	/// <summary>
	/// Same routine keyed on timeS2, so the decoy icon keeps its own rhythm.
	/// </summary>
	public void SSColor2(UISprite ss, int count)
	{
		if (count <= 0)
		{
			if (Time.time - this.timeS2 > 0.5f)
			{
				this.timeS2 = Time.time;
				if (ss.color == Color.white)
				{
					ss.color = Color.red;
				}
				else
				{
					ss.color = Color.white;
				}
			}
		}
		else if (this.timeS2 != 0f)
		{
			ss.color = Color.white;
		}
	}

	/// <summary>
	/// Same routine on timeS, shared by the clip and grenade icons because Update drives only one
	/// of them per frame.
	/// </summary>
	public void SSColor(UISprite ss, int count)
	{
		if (count <= 0)
		{
			if (Time.time - this.timeS > 0.5f)
			{
				this.timeS = Time.time;
				if (ss.color == Color.white)
				{
					ss.color = Color.red;
				}
				else
				{
					ss.color = Color.white;
				}
			}
		}
		else if (this.timeS != 0f)
		{
			ss.color = Color.white;
		}
	}

	/// <summary>
	/// Rebuilds all HUD labels from current state; it is called after each action that changes
	/// ammo, items, health, coins or weapon.
	/// </summary>
	public void updatePlayData()
	{
		WeaponR weaponR = GameR.weaponManager.GetCurSelectWeapon();
		if (GameR.weaponManager.getCurSelectedGun() == 20)
		{
			this.gunClip.text = "0";
		}
		else
		{
			this.gunClip.text = weaponR.bullets + "/" + weaponR.clips;
		}
		this.medicalCount.text = "X" + GameR.propManager.getMedical().getCount();
		this.coinsCount.text = string.Empty + PlayerRManager.player.coins;
		this.eggCount.text = "X" + GameR.propManager.getDecoy().getCount();
		// Blood maps onto the slider as blood/100, so 75 blood gives 0.75 and the label 75.
		this.bloodSlider.sliderValue = PlayerRManager.player.blood * 0.01f;
		this.bloodLabel.text = string.Empty + (int)PlayerRManager.player.blood;
		this.gCount.text = "X" + GameR.propManager.getCurSelectedGrenades().count;
		switch (GameR.modeManager.curMode)
		{
		case GameMode.CompetitiveMode:
		case GameMode.SniperMode:
		case GameMode.KnifeMode:
			this.killCount.text = GangsterQModeManager.killedCount + "/" + GangsterQModeManager.gangstersCount;
			// The float cast avoids integer division, so 3 kills of 12 gives 0.25 rather than 0.
			this.leftSlider.sliderValue = (float)GangsterQModeManager.killedCount / GangsterQModeManager.gangstersCount;
			this.curLevel.transform.parent.gameObject.SetActive(false);
			break;
		case GameMode.ZombieMode:
		{
			// The zombie total counts regular zombies plus both kinds of boss.
			int toKill = ZombieQModeManager.zombiesCount + ZombieQModeManager.bossCount + ZombieQModeManager.mediumBossCount;
			this.killCount.text = ZombieQModeManager.killedCount + "/" + toKill;
			this.leftSlider.sliderValue = (float)ZombieQModeManager.killedCount / toKill;
			this.curLevel.transform.parent.gameObject.SetActive(true);
			this.curLevel.text = string.Empty + ZombieQModeManager.curSelectLevel;
			break;
		}
		// Elite mode shows only the kill count and leaves the progress slider as it was.
		case GameMode.EliteMode:
			this.killCount.text = string.Empty + EliteQModeManager.killedCount;
			this.curLevel.transform.parent.gameObject.SetActive(false);
			break;
		}
		if (GameR.weaponManager.isJujiCurSelectGun())
		{
			this.snperIcon.SetActiveRecursively(true);
		}
		else
		{
			this.snperIcon.SetActiveRecursively(false);
		}
		// Index 1 shows Grenade2, 2 shows Grenade3, and 0 or any other value shows Grenade1.
		int curSelectedGrenade = GameR.propManager.curSelectedGrenade;
		if (curSelectedGrenade != 0)
		{
			if (curSelectedGrenade != 1)
			{
				if (curSelectedGrenade != 2)
				{
					this.genageSprite.spriteName = "Grenade1";
				}
				else
				{
					this.genageSprite.spriteName = "Grenade3";
				}
			}
			else
			{
				this.genageSprite.spriteName = "Grenade2";
			}
		}
		else
		{
			this.genageSprite.spriteName = "Grenade1";
		}
	}

	/// <summary>
	/// Dispatches on the button name in BtnClick.btnname; a name that matches no branch does
	/// nothing.
	/// </summary>
	public void PlayBtnResponse()
	{
		string btnName = BtnClick.btnname;
		UnityEngine.Debug.Log(btnName);
		if ("Reload".Equals(btnName))
		{
			if (this.playerRManager)
			{
				this.playerRManager.ReloadGun(true);
			}
		}
		else if ("Sniper".Equals(btnName))
		{
			// After the toggle, the FOV slider is shown only while the player is sighted.
			this.playerRManager.DoSniper();
			if (this.playerRManager.bSight)
			{
				this.cameraFovS.gameObject.SetActive(true);
			}
			else
			{
				this.cameraFovS.gameObject.SetActive(false);
			}
		}
		else if ("Pause".Equals(btnName))
		{
			PauseUI.pauseUIScript.ShowQPause();
		}
		else if ("Jump".Equals(btnName))
		{
			if (this.playerRManager)
			{
				this.playerRManager.Jump();
			}
		}
		else if ("Crouch".Equals(btnName))
		{
			if (this.playerRManager)
			{
				// bHide tracks the crouch toggle locally and flips only when a player manager
				// exists, keeping it in step with the calls actually made.
				if (this.bHide)
				{
					this.playerRManager.DoNoHide();
				}
				else
				{
					this.playerRManager.DoHide();
				}
				this.bHide = !this.bHide;
			}
		}
		else if ("SwitchGun".Equals(btnName))
		{
			// From index 20, Sniper and Knife modes return to the sub gun and other modes return
			// to the main gun. From a gun, Sniper and Knife modes go to 20, and other modes
			// alternate between main and sub.
			if (GameR.weaponManager.getCurSelectedGun() == 20)
			{
				if (GameR.modeManager.curMode == GameMode.SniperMode || GameR.modeManager.curMode == GameMode.KnifeMode)
				{
					GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedSubGun());
				}
				else
				{
					GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedMainGun());
				}
			}
			else if (GameR.modeManager.curMode == GameMode.SniperMode || GameR.modeManager.curMode == GameMode.KnifeMode)
			{
				GameR.weaponManager.SwitchWeapon(20);
			}
			else if (GameR.weaponManager.isMainGunCurSelectGun())
			{
				GameR.weaponManager.SwitchWeapon(PlayerRManager.player.curSelectedSubGun);
			}
			else
			{
				GameR.weaponManager.SwitchWeapon(PlayerRManager.player.curSelectedMainGun);
			}
			this.updatePlayData();
		}
		else if ("Clips".Equals(btnName))
		{
			if (GameR.weaponManager.getCurSelectedGun() != 20)
			{
				WeaponR weaponR = GameR.weaponManager.GetCurSelectWeapon();
				int clipPrice = weaponR.getClipPrice();
				// Gun 7 with 5 or fewer clips and at most 500 coins gets 10 clips without a
				// purchase. Otherwise the result of Shop.Buy is added as clips, and 0 changes
				// nothing.
				if (GameR.weaponManager.getCurSelectedGun() == 7 && weaponR.clips <= 5 && PlayerRManager.player.coins <= 500)
				{
					weaponR.setClips(weaponR.getClips() + 10, false);
					this.updatePlayData();
				}
				else
				{
					int bought = Shop.Buy(5, clipPrice);
					if (bought != 0)
					{
						weaponR.setClips(weaponR.getClips() + bought, false);
						UnityEngine.Debug.Log("clips:" + weaponR.getClips());
						this.updatePlayData();
					}
				}
			}
			else
			{
				PropR curSelectedGrenades = GameR.propManager.getCurSelectedGrenades();
				int bought = Shop.Buy(5, curSelectedGrenades.getPrice());
				if (bought != 0)
				{
					curSelectedGrenades.setCount(curSelectedGrenades.getCount() + bought, false);
					this.updatePlayData();
				}
			}
		}
		else if ("Medical".Equals(btnName))
		{
			PropR medical = GameR.propManager.getMedical();
			PlayerR player = PlayerRManager.player;
			if (medical.getCount() > 0)
			{
				// At full health the press is ignored: no kit is used and the labels are not
				// refreshed.
				if (player.blood >= 100f)
				{
					return;
				}
				GameSoundResPlayR.gameSoundResPlayR.DrinkMedkitSound();
				// Heals 40, capped at 100: 80 becomes 120 and is then clamped to 100.
				player.setBlood(player.blood + 40f);
				if (player.blood > 100f)
				{
					player.setBlood(100f);
				}
				medical.setCount(medical.getCount() - 1, false);
			}
			else
			{
				int bought = Shop.Buy(5, medical.getPrice());
				if (bought != 0)
				{
					medical.setCount(medical.getCount() + bought, false);
				}
			}
			this.updatePlayData();
		}
		else if ("Grenade".Equals(btnName))
		{
			// The first press switches to index 20; pressing again while it is selected buys
			// grenades.
			if (GameR.weaponManager.getCurSelectedGun() != 20)
			{
				GameR.weaponManager.SwitchWeapon(20);
				this.updatePlayData();
			}
			else
			{
				PropR curSelectedGrenades = GameR.propManager.getCurSelectedGrenades();
				int bought = Shop.Buy(5, curSelectedGrenades.getPrice());
				if (bought != 0)
				{
					curSelectedGrenades.setCount(curSelectedGrenades.getCount() + bought, false);
					this.updatePlayData();
				}
			}
		}
		else if ("Decoy".Equals(btnName))
		{
			PropR decoy = GameR.propManager.getDecoy();
			if (decoy.getCount() <= 0)
			{
				int bought = Shop.Buy(5, decoy.getPrice());
				if (bought != 0)
				{
					decoy.setCount(decoy.getCount() + bought, false);
					this.updatePlayData();
				}
			}
			else if (Time.time - this.eggStartCoolTime <= this.eggCoolTime)
			{
				ShowMessage.msg.showMsg(GameStringR.eCooling);
			}
			else
			{
				// The cooldown starts before the Egg.bHasEgg check, so a press while a decoy
				// already exists still starts it without spending one.
				this.eggStartCoolTime = Time.time;
				if (!Egg.bHasEgg)
				{
					Transform playerTransform = PlayerRManager.player.playerController.transform;
					Vector3 eulerAngles = playerTransform.eulerAngles;
					// Only yaw is kept, so the decoy launches level along the player's facing
					// before a forward force of 2500 is applied.
					eulerAngles.z = (eulerAngles.x = 0f);
					GameObject thrownDecoy = UnityEngine.Object.Instantiate(GameR.propManager.getDecoy().pref, playerTransform.position, Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z)) as GameObject;
					thrownDecoy.rigidbody.AddForce(thrownDecoy.transform.forward * 2500f);
					decoy.setCount(decoy.getCount() - 1, false);
					Egg.liveTime = 10f;
					this.updatePlayData();
				}
			}
		}
		else if ("RecommandWP".Equals(btnName))
		{
			TJWpUI.tJWpUIScript.ShowRecommandWp(this.curTjWeapon);
		}
		else if ("NewGift".Equals(btnName))
		{
			NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
		}
	}

	/// <summary>
	/// Equips the recommended weapon, then queries WeaponRecommend again so the icon shows the new
	/// result or hides on -1.
	/// </summary>
	public void UnlockWeaponCallback()
	{
		GameR.weaponManager.SwitchWeapon(this.curTjWeapon);
		this.ShowTjWeapon();
	}

	public void ShowTjWeapon()
	{
		this.curTjWeapon = WeaponRecommend.getRecommendWeaponIndex();
		if (this.curTjWeapon != -1)
		{
			this.tjWpSprite.transform.parent.gameObject.SetActive(true);
			this.tjWpSprite.spriteName = GameR.weaponManager.GetWeapon(this.curTjWeapon).spriteName;
			// Width and height are the atlas sprite's size times the ratios computed in Awake,
			// which must have run first.
			this.tjWpSprite.width = (int)(this.tjWpScaleX * this.tjWpSprite.atlas.GetSprite(this.tjWpSprite.spriteName).width);
			this.tjWpSprite.height = (int)(this.tjWpScaleY * this.tjWpSprite.atlas.GetSprite(this.tjWpSprite.spriteName).height);
		}
		else
		{
			this.tjWpSprite.transform.parent.gameObject.SetActive(false);
		}
	}

	public void ShowPlay(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.GAMEPLAY);
			// The guide panel is shown only while ydcount is below 2, and HideYDPanel removes it 8
			// seconds later through a by-name Invoke.
			if (GameR.gameManager.ydcount >= 2)
			{
				this.ydPanel.SetActive(false);
			}
			else
			{
				this.ydPanel.SetActive(true);
				base.Invoke("HideYDPanel", 8f);
			}
			this.playUI.SetActive(true);
			this.sniperShot.SetActive(false);
			this.cameraFovS.gameObject.SetActive(false);
			this.eggCoolTime = GameR.propManager.getDecoy().getPower();
			PlayUI.gCoolTime = GameR.propManager.getCurSelectedGrenades().getPower();
			// Cooldown durations come from the props' power values, and these reciprocals drive
			// the fill math in Update; a power of zero makes the reciprocal infinite.
			this.eggCoolTime2 = 1f / this.eggCoolTime;
			this.gCoolTime2 = 1f / PlayUI.gCoolTime;
			if (GameR.modeManager.curMode == GameMode.ZombieMode)
			{
				// The decoy cooldown group is shown only in ZombieMode.
				this.eggCool.transform.parent.gameObject.SetActive(true);
			}
			else
			{
				this.eggCool.transform.parent.gameObject.SetActive(false);
			}
			this.ShowTjWeapon();
			this.updatePlayData();
		}
		else
		{
			this.playUI.SetActive(false);
		}
	}

	public void PlayBlood()
	{
		this.blood.gameObject.SetActive(true);
		// Rewinding before Play restarts the blood flash on every call, even while the previous
		// flash is still running.
		this.blood.ResetToBeginning();
		this.blood.Play();
		UnityEngine.Debug.Log("PlayBlood");
	}

	public void HideYDPanel()
	{
		this.ydPanel.SetActive(false);
	}

	/// <summary>
	/// Compares with the last applied value, not the previous frame, so a slow drag applies once
	/// its total change reaches 0.05: 0.50 to 0.53 is ignored, 0.56 applies.
	/// </summary>
	public void DoCameraFovS()
	{
		if (Mathf.Abs(this.preCameraFovSV - this.cameraFovS.sliderValue) >= 0.05f)
		{
			// Same fovmin..fovmax mapping as in Awake; changes under 0.05 are ignored to limit
			// updates.
			GameR.fov = this.cameraFovS.sliderValue * (GameR.fovmax - GameR.fovmin) + GameR.fovmin;
			this.preCameraFovSV = this.cameraFovS.sliderValue;
			Camera.mainCamera.fov = GameR.fov;
		}
	}
}
