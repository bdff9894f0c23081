/*
 * Checks sound and animation behaviour through Unity messages sent to weapon models and scene
 * objects, and the music and menu sounds heard during a match or with GameR.bSound switched off.
 * Spy is attached to a player or gun object to count the setShoot(true) and InsertshellSound
 * messages it gets. Tests advance time with Scene.Run or Scene.Frame and then read clip names,
 * isPlaying or animation state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Counts what the weapon model sends: setShoot(true) upwards and InsertshellSound.
class Spy : MonoBehaviour
{
	/// <summary>
	/// The counters are public so tests can reset and read them.
	/// </summary>
	public int shootEnabled, shellInserts;
	void setShoot(bool b) { if (b) shootEnabled++; }
	void InsertshellSound() { shellInserts++; }
}

public class SoundAnimTests
{
	private static bool Playing(AudioClip clip)
	{
		// Scans every AudioSource in the scene, so a sound counts as heard wherever it plays.
		return Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Any(a => a.isPlaying && a.clip == clip);
	}

	[Fact]
	public void GunSoundsPlayShootBoltAndClipOutThenIn()
	{
		Play.Start();
		// Gun 18 loads with InsertshellSound and keeps the insertshell clip after two seconds. The
		// other guns go from clipout to clipin.
		foreach (int index in new[] { 0, 3, 13, 14, 18 })
		{
			GameObject gun = Object.Instantiate(GamePlayR.gameRes.weapons[index]) as GameObject;
			AudioSource source = gun.GetComponent<AudioSource>();
			gun.SendMessage("ShootSound");
			Assert.Equal("Shoot", source.clip.name);
			gun.SendMessage("BoltpullSound");
			Assert.True(source.isPlaying && source.clip.name == "boltpull");
			gun.SendMessage(index == 18 ? "InsertshellSound" : "ClipSound");
			Assert.Equal(index == 18 ? "insertshell" : "clipout", source.clip.name);
			Scene.Run(2f);
			Assert.Equal(index == 18 ? "insertshell" : "clipin", source.clip.name);
			GameR.bSound = false;
			source.Stop();
			gun.SendMessage("ShootSound");
			// With GameR.bSound false, ShootSound must not start the stopped source again.
			Assert.False(source.isPlaying);
			GameR.bSound = true;
		}
	}

	[Fact]
	public void MusicLoopsDuringAMatchAndStopsOtherwise()
	{
		Play.Match(GameMode.ZombieMode);
		// Single needs exactly one looping source.
		AudioSource music = Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Single(a => a.loop);
		Assert.Contains(music.clip, GamePlayR.gameSoundResPlay.surroundings);
		Scene.Run(3f);
		Assert.True(music.isPlaying);
		GameR.bSound = false;
		Scene.Frame(0.02f);
		Assert.False(music.isPlaying);
		GameR.bSound = true;
		Play.Click("RecommandWP");
		Scene.Frame(0.02f);
		// After the RecommandWP click the music stays off, even with sound enabled again.
		Assert.False(music.isPlaying);

		GameR.modeManager.setCurMode(GameMode.EliteMode);
		GameR.gameManager.StartGame();
		Scene.Frame(0.02f);
		// Elite mode takes its music from surroundings2 instead of surroundings.
		Assert.Contains(music.clip, GamePlayR.gameSoundResPlay.surroundings2);
	}

	[Fact]
	public void MenuSoundsPlayAndUpgradingDoesNotCutIn()
	{
		Play.Start();
		GameSoundResR sounds = GameR.gameSoundRes;
		sounds.ButtonClick();
		sounds.PlayUpgrading();
		// PlayUpgrading straight after a button click does not replace it. After 1.1 seconds it
		// does play.
		Assert.True(Playing(sounds.button));
		sounds.PlayUpgrade();
		Assert.True(Playing(sounds.button) && Playing(sounds.upgrade));
		Scene.Run(1.1f);
		sounds.PlayUpgrading();
		Assert.True(Playing(sounds.upgrading));
		sounds.PlayButtonClick();
		sounds.PlayBack();
		Assert.True(Playing(sounds.kehuanBtn) && Playing(sounds.back));
		sounds.PlayEquip();
		Assert.True(Playing(sounds.equip));
		sounds.PlayUnlock();
		Assert.True(Playing(sounds.unlock));
		sounds.PlayBuyBullet();
		Assert.True(Playing(sounds.buyBullet));
		Scene.Run(1.1f);
		GameR.bSound = false;
		sounds.ButtonClick();
		Assert.False(Playing(sounds.button));
	}

	[Fact]
	public void BillboardFacesTheCameraAndSpins()
	{
		Play.Start();
		BBFull board = (BBFull)Object.FindObjectsOfType(typeof(BBFull))[0];
		Scene.Run(1f);
		Vector3 toCamera = (Camera.mainCamera.transform.position - board.transform.position).normalized;
		// The board's forward must point at the main camera to within 0.001.
		Assert.True(Vector3.Distance(toCamera, board.transform.forward) < 0.001f);
		Assert.Equal(board._Rot, board.transform.eulerAngles.z, 2);
		Assert.InRange(board._Rot, 89f, 93f);
	}

	[Fact]
	public void WeaponAnimationsSetIntervalsAndReenableShootingOnce()
	{
		Play.Match(GameMode.CompetitiveMode);
		Spy player = Play.Player.playerManager.gameObject.AddComponent<Spy>();
		foreach (int gun in new[] { 4, 3, 18, 7 })
		{
			GameR.weaponManager.SwitchWeapon(gun);
			// The last switch leaves gun 7 selected for the shots below.
			Assert.Equal(gun == 4 ? 0.067f : gun == 3 ? 0.033f : gun == 18 ? 1.23f : 0.066f, Play.Gun.shootingInterval, 3);
		}
		player.shootEnabled = 0;
		Play.Player.playerManager.shoot();
		// The first shot right after the switches does not use a bullet. It only leads to one
		// setShoot(true) a second later.
		Assert.Equal(30, Play.Gun.getBullets());
		Scene.Run(1f);
		Assert.Equal(1, player.shootEnabled);
		Play.Player.playerManager.shoot();
		Assert.Equal(29, Play.Gun.getBullets());
		Assert.True(Play.Player.playerManager.curGun.GetComponent<Animation>().IsPlaying("shoot1"));
		Scene.Run(1f);
		Assert.Equal(2, player.shootEnabled);

		GameR.weaponManager.GetWeapon(18).setClips(1, false);
		GameR.weaponManager.SwitchWeapon(18);
		Spy m3 = Play.Player.playerManager.curGun.AddComponent<Spy>();
		Play.Click("Reload");
		Scene.Run(2f);
		// Reloading gun 18 with one clip gives two shell inserts within two seconds and leaves 8
		// bullets.
		Assert.Equal(2, m3.shellInserts);
		Assert.Equal(8, Play.Gun.getBullets());

		Animation animation = Play.Player.playerManager.curGun.GetComponent<Animation>();
		Play.Player.playerManager.curGun.SendMessage("shootFast");
		Scene.Run(2f);
		Assert.True(animation.IsPlaying("shootfast"));
		Play.Player.playerManager.curGun.SendMessage("idle");
		Assert.True(animation.IsPlaying("idle"));

		// Gun 20 is given one grenade before the switch.
		GameR.propManager.getCurSelectedGrenades().setCount(1, false);
		GameR.weaponManager.SwitchWeapon(20);
		animation = Play.Player.playerManager.curGun.GetComponent<Animation>();
		Assert.True(animation.IsPlaying("deploy"));
		Scene.Run(1f);
		Play.Player.playerManager.shoot();
		// A throw runs pullpin, then throw after 0.62 seconds, then deploy again 0.5 seconds
		// later.
		Assert.True(animation.IsPlaying("pullpin"));
		Scene.Run(0.62f);
		Assert.True(animation.IsPlaying("throw"));
		Scene.Run(0.5f);
		Assert.True(animation.IsPlaying("deploy"));
		Assert.Empty(Scene.exceptions);
	}

	[Fact]
	public void FlatDistanceIgnoresHeight()
	{
		// Height is dropped: x 3 and z 4 give sqrt(9 + 16) = 5.
		Assert.Equal(5f, ToolsR.Distance2Pos(new Vector3(0, 5, 0), new Vector3(3, -2, 4)));
	}
}
