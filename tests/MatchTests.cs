/*
 * Each test starts from a fresh save file through Play.Start, drives the match managers held in
 * static GameR fields, and checks the scene, HUD and saved values. Play.Restart makes PlayerPrefs
 * read its file again, so a manager built with new after it shows only what was saved. The first
 * test builds the scene without Play.Start and checks that nothing is created while
 * CheckPackageName returns false. The other tests cover match start for each mode, the tutorial
 * counter, and map, mode, player and weapon data.
 */
using System;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class MatchTests
{
	[Fact]
	public void GameStartStopsAtThePackageCheckAndSensitivityIsSaved()
	{
		// The managers are nulled by hand because this test builds and loads the scene itself
		// instead of calling Play.Start, so leftovers from an earlier test would hide whether the
		// load created them.
		Scene.Clear();
		GameR.mapManager = null;
		GameR.gameManager = null;
		GameR.purchase = null;
		PlayScene.Build();
		Scene.Load();
		Assert.False(U3dCallAndroid.CheckPackageName());
		Assert.Null(GameR.mapManager);
		Assert.Null(GameR.gameManager);
		Assert.Null(GameR.purchase);

		Play.Start();
		// 0.35 is the fallback that Play.Start passes when the save file has no sensitivity entry.
		Assert.Equal(0.35f, GameR.sensitivityValue);
		GameR.SetSensitivityValue(0.8f);
		Play.Restart();
		Assert.Equal(0.8f, PlayerPrefs.GetFloat(GameR.sensitivityStr, 0));
		// Restart must also find the version stamp that VersionAdapter.AdapteVersion wrote during
		// Play.Start.
		Assert.Equal(VersionAdapter.curVersion, PlayerPrefs.GetInt(VersionAdapter.VERSION, 0));
	}

	[Fact]
	public void StartGameSetsUpEachMode()
	{
		foreach (GameMode mode in Enum.GetValues<GameMode>())
		{
			Play.Match(mode);
			Assert.Empty(Scene.exceptions);
			Assert.Equal("Map15", Assert.Single(GameObject.FindGameObjectsWithTag("MAP")).name);
			// Sniper and Knife modes start with gun 12, the deagle, and every other mode starts
			// with gun 7, the m16.
			bool sub = mode == GameMode.SniperMode || mode == GameMode.KnifeMode;
			Assert.Equal(sub ? 12 : 7, Play.Player.curSelectedGun);
			Assert.Equal(sub ? "deagle" : "m16", Play.Player.playerManager.curGun.name);
			Transform pos = GameObject.FindGameObjectWithTag("PlayerPosition").transform.FindChild("PlayerPos15");
			// Only x is compared, to three decimal places.
			Assert.Equal(pos.position.x, GameObject.FindGameObjectWithTag("PlayerObj").transform.position.x, 3);
			Assert.Equal(300f, GameObject.FindGameObjectWithTag("PlayerController").transform.eulerAngles.y, 2);
			Assert.Equal(100f, Play.Player.blood);
			Assert.Equal(20f, ArmR.lSize);
			Assert.True(Play.Hud.playUI.activeSelf);
			Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
			Assert.Same(GamePlayR.gameRes.skybox1, RenderSettings.skybox);
			int zombies = GameObject.FindGameObjectsWithTag("Zombie").Length;
			int gangsters = GameObject.FindGameObjectsWithTag("Gangsters").Length;
			// Zombie mode expects 6 zombies and no gangsters, Elite mode 2 of each, and the rest 2
			// gangsters only. The kill label follows the same counts, except in Elite mode, where
			// it shows no total.
			Assert.Equal(mode == GameMode.ZombieMode ? 6 : mode == GameMode.EliteMode ? 2 : 0, zombies);
			Assert.Equal(mode == GameMode.ZombieMode ? 0 : 2, gangsters);
			Assert.Equal(mode == GameMode.ZombieMode ? "0/6" : mode == GameMode.EliteMode ? "0" : "0/2", Play.Hud.killCount.text);
			Assert.Equal(mode == GameMode.ZombieMode, Play.Hud.sjSlider.gameObject.activeSelf);
			if (mode == GameMode.ZombieMode) Assert.Equal(GameStringR.needKill.Replace("$", "6"), Play.Message);
		}
	}

	[Fact]
	public void StartGameAddsArmourGlovesAndZombieDefenceAndClearsTheLastRound()
	{
		Play.Start();
		GameR.propManager.getCurSelectedArmor().setCount(1, false);
		GameR.propManager.getCurSelectedGloves().setCount(1, false);
		Play.Player.setLevel(3);
		GameR.mapManager.SetCurMapIndex(2);
		GameR.modeManager.setCurMode(GameMode.ZombieMode);
		GameR.gameManager.StartGame();
		// The second StartGame must clear the first round: the asserts below still expect one MAP
		// object and 6 zombies.
		GameR.gameManager.StartGame();
		// Expected blood is 180, written as three terms. At selected level 10 the last term drops
		// from 30 to 10.
		Assert.Equal(100 + 50 + 30, Play.Player.blood);
		Assert.Equal(30f, ArmR.lSize);
		Assert.Equal("Map2", Assert.Single(GameObject.FindGameObjectsWithTag("MAP")).name);
		Assert.Equal(6, GameObject.FindGameObjectsWithTag("Zombie").Length);
		Assert.Same(GamePlayR.gameRes.skybox2, RenderSettings.skybox);

		ZombieQModeManager.curSelectLevel = 10;
		GameR.gameManager.StartGame();
		// At selected level 10 the zombie count is 18, and the message below shows the same 18.
		Assert.Equal(15 + 2 + 1, GameObject.FindGameObjectsWithTag("Zombie").Length);
		Assert.Equal(100 + 50 + 10, Play.Player.blood);
		Assert.Equal(GameStringR.needKill.Replace("$", "18"), Play.Message);
	}

	[Fact]
	public void TutorialCounterPicksZombieModeAndShowsThePanelTwice()
	{
		Play.Start();
		Assert.Equal(0, GameR.gameManager.ydcount);
		GameR.gameManager.AddYDCount();
		Assert.Equal(GameMode.ZombieMode, GameR.modeManager.curMode);
		GameR.gameManager.StartGame();
		Assert.True(Play.Hud.ydPanel.activeSelf);
		Scene.Run(8.1f);
		Assert.False(Play.Hud.ydPanel.activeSelf);

		// After these nine calls the counter has been incremented ten times in all, but the saved
		// value checked below is 7.
		for (int i = 0; i < 9; i++) GameR.gameManager.AddYDCount();
		Play.Restart();
		Assert.Equal(7, PlayerPrefs.GetInt(GameManagerR.YDSTR, 0));
		GameR.modeManager.setCurMode(GameMode.EliteMode);
		// A GameManagerR built from the saved counter switches the mode back to ZombieMode, even
		// though Elite was just set, and this time the panel stays hidden.
		GameR.gameManager = new GameManagerR();
		Assert.Equal(GameMode.ZombieMode, GameR.modeManager.curMode);
		GameR.gameManager.StartGame();
		Assert.False(Play.Hud.ydPanel.activeSelf);
	}

	[Fact]
	public void MapsUnlockRankAndAreCreated()
	{
		Play.Start();
		MapManagerR maps = GameR.mapManager;
		Assert.Equal(15, maps.maps.Count);
		Assert.True(maps.GetMapByIndex(0).isActive());
		Assert.False(maps.GetMapByIndex(1).isActive());
		// Zombie level 1 maps to 10 and level 20 maps to 15.
		Assert.Equal(10, maps.getZombieModeMap(1));
		Assert.Equal(15, maps.getZombieModeMap(20));
		// GetCurMap returns index 14 here, so the rank shows up on index 14 and not on index 13.
		maps.GetCurMap().setMapRank(3, 2);
		Assert.Equal(2, maps.GetMapByIndex(14).getMapRank(3));
		Assert.Equal(0, maps.GetMapByIndex(13).getMapRank(3));
		maps.GetMapByIndex(5).setActive(true);
		Play.Restart();
		// The setActive call on index 5 does not make index 6 active after a reload.
		Assert.False(new MapManagerR().GetMapByIndex(6).isActive());
		maps.UnlockAllMaps();
		Play.Restart();
		Assert.True(new MapManagerR().GetMapByIndex(14).isActive());

		maps.CreateMap();
		Assert.Equal("Map15", Assert.Single(GameObject.FindGameObjectsWithTag("MAP")).name);
		maps.ClearAllMaps();
		Assert.Empty(GameObject.FindGameObjectsWithTag("MAP"));
	}

	[Fact]
	public void ModesArePricedUnlockedAndLevelled()
	{
		Play.Start();
		ModeManagerR modes = GameR.modeManager;
		Assert.Equal(20000, modes.getModePrice(GameMode.KnifeMode));
		Assert.Equal(18000, modes.getModePrice(GameMode.SniperMode));
		Assert.Equal(0, modes.getModePrice(GameMode.ZombieMode));
		Assert.False(modes.getModeActive(GameMode.KnifeMode));
		modes.setModeActive(GameMode.KnifeMode);
		modes.SetZombieModeLevel(20);
		modes.setStars(4, 3);
		Play.Restart();
		ModeManagerR loaded = new ModeManagerR();
		Assert.True(loaded.getModeActive(GameMode.KnifeMode));
		Assert.False(loaded.getModeActive(GameMode.SniperMode));
		Assert.Equal(20, loaded.zombieModeLevel);
		Assert.Equal(20, ZombieQModeManager.curSelectLevel);
		Assert.Equal(3, loaded.getStars(4));
		// Saving zombie level 20 also leaves maps 0 to 2 active and map 3 inactive after the
		// reload.
		Assert.True(GameR.mapManager.GetMapByIndex(2).isActive());
		Assert.False(GameR.mapManager.GetMapByIndex(3).isActive());
	}

	[Fact]
	public void PlayerProfileIsSavedAndLoaded()
	{
		Play.Start();
		PlayerR p = Play.Player;
		Assert.Equal(1000, p.getCoins());
		p.addCoins(500);
		p.setDefense(3);
		p.setGift2(true);
		p.setCTJ(true, 10, 2);
		p.setCTJ(false, 5, 1);
		p.setSTJ(true, 4, 4);
		p.setKTJ(false, 1, 0);
		p.setName("neo");
		Play.Restart();
		PlayerR loaded = new PlayerR();
		Assert.Equal(1500, loaded.getCoins());
		Assert.Equal(3f, loaded.getDefense());
		Assert.True(loaded.bGift2);
		// The two C results add up. Wins and losses count one each, kills 10 + 5 = 15 and
		// headshots 2 + 1 = 3.
		Assert.Equal(new[] { 1, 1, 15, 3 }, new[] { loaded.CWin, loaded.CLost, loaded.CKills, loaded.CHeadShots });
		Assert.Equal(new[] { 1, 0, 4, 4 }, new[] { loaded.SWin, loaded.SLost, loaded.SKills, loaded.SHeadShots });
		Assert.Equal(new[] { 0, 1, 1, 0 }, new[] { loaded.KWin, loaded.KLost, loaded.KKills, loaded.KHeadShots });
		Assert.Equal("neo", loaded.name);
	}

	[Fact]
	public void EliteBestKillsIsNotOverwrittenByALowerScore()
	{
		Play.Start();
		// Elite kills keep the best score: 10 stays after 5, and the two are not added into 15.
		Play.Player.setETJ(true, 10, 0);
		Play.Player.setETJ(false, 5, 0);
		Play.Restart();
		Assert.Equal(10, new PlayerR().EKills);
	}

	[Fact]
	public void WeaponsKeepTheFirstRunRuleAndScale()
	{
		Play.Start();
		WeaponManagerR guns = GameR.weaponManager;
		Assert.Equal(21, guns.weapons.Count);
		WeaponR m16 = guns.GetWeapon(7);
		Assert.True(m16.isActive() && guns.GetWeapon(12).isActive());
		Assert.False(guns.GetWeapon(0).isActive());
		// Gun 7 starts with 30 bullets and 5 clips.
		Assert.Equal(new[] { 30, 5 }, new[] { m16.getBullets(), m16.getClips() });
		m16.setClips(2, false);
		m16.setLV(5, false);
		Play.Restart();
		WeaponR loaded = new WeaponManagerR().GetWeapon(7);
		Assert.Equal(2, loaded.getClips());
		// At level 5, attackPower is twice initAttackPower.
		Assert.Equal(2 * loaded.initAttackPower, loaded.attackPower);
		Assert.Equal(600, guns.GetWeapon(0).UpgradeToLvNeedCoins());
		// Index 0 has no pay item name, and index 1 maps to "ak47_gold".
		Assert.Null(guns.getPayItemName((GUNS)0));
		Assert.Equal("ak47_gold", guns.getPayItemName((GUNS)1));
	}
}
