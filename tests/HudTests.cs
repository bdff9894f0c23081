/*
 * Drives the in-match HUD as a player would: each test opens a match with Play.Match, presses
 * buttons by name or sends them messages, and advances game time with Scene.Run and Scene.Frame in
 * 0.02 s frames. Results are read from the gun, the player, the props, the HUD widgets,
 * Play.Message and the recorded Android calls.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void HeldFireSpendsBulletsAtTheShotIntervalAndReloadRefills()
	{
		Play.Match(GameMode.CompetitiveMode);
		PlayScene.buttons.FindChild("Fire").gameObject.SendMessage("OnPress", true);
		// Scene.Run(0.5f) is 25 frames of 0.02 s, and holding fire through them is expected to
		// spend 6 to 8 of the 30 bullets.
		Scene.Run(0.5f);
		int bullets = Play.Gun.getBullets();
		Assert.InRange(bullets, 30 - 8, 30 - 6);
		Assert.Equal(bullets + "/5", Play.Hud.gunClip.text);
		// Clearing the static pressed flag releases fire, so the next half second must not shoot.
		FireBtnClick.bPressedFireBtn = false;
		Scene.Run(0.5f);
		Assert.Equal(bullets, Play.Gun.getBullets());

		Play.Click("Reload");
		Assert.Equal(new[] { 30, 4 }, new[] { Play.Gun.getBullets(), Play.Gun.getClips() });
		Play.Player.playerManager.shoot();
		// A shot right after the reload is refused, and one shot goes through after another 1.3 s.
		Assert.Equal(30, Play.Gun.getBullets());
		Scene.Run(1.3f);
		Play.Player.playerManager.shoot();
		Assert.Equal(29, Play.Gun.getBullets());
		Assert.Empty(Scene.exceptions);
	}

	[Fact]
	public void RunningOutOfAmmoReloadsThenBlinksAndTellsTheShop()
	{
		Play.Match(GameMode.CompetitiveMode);
		Play.Gun.setBullets(0, false);
		Play.Gun.setClips(1, false);
		// With no bullets and one clip, a shot reloads instead of firing, which leaves 30 bullets
		// and 0 clips.
		Play.Player.playerManager.shoot();
		Assert.Equal(new[] { 30, 0 }, new[] { Play.Gun.getBullets(), Play.Gun.getClips() });
		Play.Gun.setBullets(0, false);
		Play.Click("Reload");
		Assert.Equal(GameStringR.noBullets, Play.Message);
		// Two readings 0.6 s apart must show different clip-icon colors, a blink that stops and
		// returns to white once a clip is back.
		Scene.Run(0.6f);
		Color first = Play.Hud.clipSS.color;
		Scene.Run(0.6f);
		Assert.NotEqual(first, Play.Hud.clipSS.color);
		Play.Gun.setClips(1, false);
		Scene.Run(0.1f);
		Assert.Equal(Color.white, Play.Hud.clipSS.color);
	}

	[Fact]
	public void SniperScopeOnlyForSniperRiflesAndTheSliderZooms()
	{
		Play.Match(GameMode.CompetitiveMode);
		Play.Click("Sniper");
		// The default gun has no scope, so Sniper leaves the sight off, while weapon 14 gets it.
		Assert.False(Play.Player.playerManager.bSight);
		GameR.weaponManager.SwitchWeapon(14);
		Play.Click("Sniper");
		Assert.True(Play.Hud.sniperShot.activeSelf && Play.Hud.cameraFovS.gameObject.activeSelf);
		Assert.Equal(GameR.fov, Camera.mainCamera.fov);
		Play.Hud.cameraFovS.sliderValue = 1;
		// UISlider here only holds a value, so the HUD's handler is called by hand; at 1 it sets
		// the fov to fovmax.
		Play.Hud.DoCameraFovS();
		Assert.Equal(GameR.fovmax, Camera.mainCamera.fov);
		Play.Click("Sniper");
		Assert.False(Play.Hud.sniperShot.activeSelf);
		Assert.Equal(60f, Camera.mainCamera.fov);
	}

	[Fact]
	public void PauseJumpCrouchAndGiftButtons()
	{
		Play.Match(GameMode.CompetitiveMode);
		Transform controller = Play.Player.playerController.transform;
		Play.Click("Crouch");
		Assert.Equal(-0.5f, controller.localPosition.y);
		Play.Click("Crouch");
		Assert.Equal(0f, controller.localPosition.y);
		Play.Click("Jump");
		// Rigidbody here changes velocity inside AddForce, so the jump shows up right after the
		// click.
		Assert.True(GameObject.FindGameObjectWithTag("PlayerObj").rigidbody.velocity.y > 0);
		Play.Click("NewGift");
		Assert.True(NewPGiftUI.newpGiftUIScript.newpGiftUI.activeSelf);
		Play.Hud.PlayBlood();
		Assert.True(Play.Hud.blood.gameObject.activeSelf);
		Play.Click("Pause");
		Assert.True(PauseUI.pauseUIScript.pauseUI.activeSelf);
		Assert.False(Play.Hud.playUI.activeSelf);
	}

	[Fact]
	public void SwitchGunSwapsSlotsOrGoesToTheGrenadeInSniperMode()
	{
		Play.Match(GameMode.CompetitiveMode);
		Play.Click("SwitchGun");
		Assert.Equal("deagle", Play.Player.playerManager.curGun.name);
		Play.Click("SwitchGun");
		Assert.Equal(7, Play.Player.curSelectedGun);
		// Switching is expected to leave only one WeaponAnimR in the scene; Destroy takes effect
		// at once in this engine.
		Assert.Single(Object.FindObjectsOfType(typeof(WeaponAnimR)));

		Play.Match(GameMode.SniperMode);
		Play.Click("SwitchGun");
		Assert.Equal(20, Play.Player.curSelectedGun);
		Play.Click("SwitchGun");
		Assert.Equal(12, Play.Player.curSelectedGun);
	}

	[Fact]
	public void ClipsAreFreeForAPoorM16ElseBoughtOrRefused()
	{
		Play.Match(GameMode.CompetitiveMode);
		// With 500 coins the first click adds clips free, 15 in all; the second buys 5 for 5 × 60
		// = 300 coins, leaving 200; the third is refused because 200 is short of 300.
		Play.Player.setCoins(500);
		Play.Click("Clips");
		Assert.Equal(15, Play.Gun.getClips());
		Play.Click("Clips");
		Assert.Equal(20, Play.Gun.getClips());
		Assert.Equal(500 - 5 * 60, Play.Player.getCoins());
		Play.Click("Clips");
		Assert.Equal(20, Play.Gun.getClips());
		Assert.Equal(200, Play.Player.getCoins());
		Assert.Equal(GameStringR.noCoins, Play.Message);
	}

	[Fact]
	public void MedicalHealsToAHundredOrIsBought()
	{
		Play.Match(GameMode.CompetitiveMode);
		PropR medical = GameR.propManager.getMedical();
		Play.Click("Medical");
		// After the first click, 5 kits and 0 coins are expected; at 80 blood one kit heals to
		// 100, leaving 4, shown as X4.
		Assert.Equal(5, medical.getCount());
		Assert.Equal(0, Play.Player.getCoins());
		Play.Player.setBlood(80);
		Play.Click("Medical");
		Assert.Equal(100f, Play.Player.blood);
		Assert.Equal(4, medical.getCount());
		Assert.Equal("X4", Play.Hud.medicalCount.text);
		AudioSource medkit = GameSoundResPlayR.gameSoundResPlayR.GetComponent<AudioSource>();
		Assert.True(medkit.isPlaying && medkit.clip == GameSoundResPlayR.gameSoundResPlayR.drinkMedkit);
	}

	[Fact]
	public void GrenadeIsBoughtThrownAndCoolsDown()
	{
		Play.Match(GameMode.CompetitiveMode);
		Play.Click("Grenade");
		Assert.Equal(20, Play.Player.curSelectedGun);
		Play.Click("Grenade");
		PropR grenade = GameR.propManager.getCurSelectedGrenades();
		Assert.Equal(5, grenade.getCount());
		Scene.Run(0.6f);
		// After 0.6 s, holding fire for 4 s throws just one grenade; the cooldown fill is then
		// expected between 0.55 and 0.65, and gone 6.5 s later.
		FireBtnClick.bPressedFireBtn = true;
		Scene.Run(4f);
		FireBtnClick.bPressedFireBtn = false;
		Assert.Equal(4, grenade.getCount());
		Assert.Equal(GameStringR.gCooling, Play.Message);
		Assert.True(Play.Hud.gCool.gameObject.activeSelf);
		Assert.InRange(Play.Hud.gCool.fillAmount, 0.55f, 0.65f);
		Scene.Run(6.5f);
		Assert.False(Play.Hud.gCool.gameObject.activeSelf);

		grenade.setCount(0, false);
		Play.Player.playerManager.shoot();
		Assert.Equal(GameStringR.noBombs, Play.Message);
		Scene.Frame(0.02f);
		Assert.Equal(Color.red, Play.Hud.gSS.color);
	}

	[Fact]
	public void DecoyIsThrownAlongTheFacingThenCoolsDown()
	{
		Play.Match(GameMode.ZombieMode);
		PropR decoy = GameR.propManager.getDecoy();
		decoy.setCount(2, false);
		Play.Click("Decoy");
		GameObject egg = GameObject.FindGameObjectWithTag("Egg");
		Vector3 facing = Play.Player.playerController.transform.forward;
		// The egg's velocity is the controller's facing times 50, checked on x to 2 decimals.
		Assert.Equal(facing.x * 50, egg.rigidbody.velocity.x, 2);
		Assert.Equal(1, decoy.getCount());
		Assert.True(Play.Hud.eggCool.transform.parent.gameObject.activeSelf);
		Play.Click("Decoy");
		Assert.Equal(GameStringR.eCooling, Play.Message);
		Scene.Run(10.1f);
		Assert.False(Egg.bHasEgg);
		Assert.Null(GameObject.FindGameObjectWithTag("Egg"));
		Assert.True(Play.Hud.eggCool.gameObject.activeSelf);
		Scene.Run(50f);
		Assert.False(Play.Hud.eggCool.gameObject.activeSelf);
		ZombieQModeManager.crystalBlood = 250.7f;
		Scene.Frame(0.02f);
		// 250.7 shows as 250 with the fraction dropped, and the slider gets 250.7 / 1000 = 0.2507.
		Assert.Equal("250", Play.Hud.sjLabel.text);
		Assert.Equal(0.2507f, Play.Hud.sjSlider.sliderValue, 4);
	}

	[Fact]
	public void RecommendedGunIsBoughtWithCoinsOrRefused()
	{
		Play.Match(GameMode.CompetitiveMode);
		Play.Click("RecommandWP");
		TJWpUI popup = TJWpUI.tJWpUIScript;
		Assert.True(popup.tJWpUI.activeSelf);
		Assert.Equal(GameState.WPTJ, GameR.gameState);
		Assert.Equal("AK47", popup.gunName.text);
		Assert.Equal("ak47_normal", popup.gunSprite.spriteName);
		Assert.Equal("3000" + GameStringR.coins, popup.price.text);
		Play.Click("Unlock");
		Assert.Equal(GameStringR.noCoins, Play.Message);
		Assert.False(GameR.weaponManager.GetWeapon(0).isActive());
		Play.Click("OK");
		Assert.False(popup.tJWpUI.activeSelf);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);

		Play.Player.setCoins(3500);
		Play.Click("RecommandWP");
		Play.Click("Unlock");
		Assert.True(GameR.weaponManager.GetWeapon(0).isActive());
		Assert.Equal("ak47_normal", Play.Player.playerManager.curGun.name);
		// With 3500 coins the purchase leaves 3500 − 3000 = 500 coins and closes the popup, and
		// the HUD's recommendation moves on to ak47_gold.
		Assert.Equal(500, Play.Player.getCoins());
		Assert.False(popup.tJWpUI.activeSelf);
		Assert.Equal("ak47_gold", Play.Hud.tjWpSprite.spriteName);
	}

	[Fact]
	public void RecommendedPaidGunWaitsForBilling()
	{
		Play.Match(GameMode.CompetitiveMode);
		GameR.weaponManager.GetWeapon(0).setActive(true, false);
		Play.Hud.ShowTjWeapon();
		Play.Click("RecommandWP");
		Assert.Equal("6" + GameStringR.yuan, TJWpUI.tJWpUIScript.price.text);
		Play.Click("Unlock");
		// Once weapon 0 is owned, the recommendation is priced 6 yuan, and Unlock asks the Android
		// bridge to pay while the gun stays locked.
		Assert.Equal(new[] { "openPay ak47_gold" }, Android.Activity.calls);
		Assert.False(GameR.weaponManager.GetWeapon(1).isActive());
		Assert.True(TJWpUI.tJWpUIScript.tJWpUI.activeSelf);

		// With pays set, the next Unlock is expected to unlock weapon 1, select it and close the
		// popup.
		Android.Activity.pays = true;
		Play.Click("Unlock");
		Assert.True(GameR.weaponManager.GetWeapon(1).isActive());
		Assert.Equal(1, Play.Player.curSelectedGun);
		Assert.False(TJWpUI.tJWpUIScript.tJWpUI.activeSelf);
		Assert.Empty(Scene.exceptions);
	}
}
