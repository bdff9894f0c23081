using System;
using System.IO;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's play scene with a fresh save file, behind the package check.
static class Play
{
	public static void Start()
	{
		Scene.Clear();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Android.Activity.pays = false;
		Android.Activity.calls.Clear();
		PlayUI.gStartCoolTime = -100;
		GameR.bSound = true;
		FireBtnClick.bPressedFireBtn = false;
		Egg.bHasEgg = false;
		U3dCallAndroid.payObj = null;
		PlayScene.Build();
		// What GameR.Awake makes after the package check, which this machine does not pass.
		GameR.mapManager = new MapManagerR();
		GameR.weaponManager = new WeaponManagerR();
		GameR.propManager = new PropManagerR();
		GameR.modeManager = new ModeManagerR();
		GameR.gameManager = new GameManagerR();
		GameR.gameSoundRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResR>();
		GameR.sensitivityValue = PlayerPrefs.GetFloat(GameR.sensitivityStr, 0.35f);
		GameR.purchase = GameObject.FindGameObjectWithTag("AndroidToU3d").GetComponent<Purchase>();
		VersionAdapter.AdapteVersion();
		Scene.Load();
		Scene.Frame(0.02f);
	}

	// A match in mode, begun as the menu begins it.
	public static void Match(GameMode mode)
	{
		Start();
		GameR.modeManager.setCurMode(mode);
		GameR.gameManager.StartGame();
		Scene.Run(0.6f);
	}

	public static void Click(string button)
	{
		PlayScene.buttons.FindChild(button).gameObject.SendMessage("OnClick");
	}

	// Reads the save file again, as the next start does.
	public static void Restart()
	{
		PlayerPrefs.path = PlayerPrefs.path;
	}

	public static PlayerR Player { get { return PlayerRManager.player; } }
	public static WeaponR Gun { get { return GameR.weaponManager.GetCurSelectWeapon(); } }
	public static PlayUI Hud { get { return PlayUI.playUIScript; } }
	public static string Message { get { return ShowMessage.msg.label.gameObject.activeSelf ? ShowMessage.msg.label.text : null; } }
}
