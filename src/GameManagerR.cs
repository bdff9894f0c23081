/*
 * Sets up each play session and keeps a persisted counter that switches the game to ZombieMode.
 * StartGame clears leftover tagged objects, builds the map and mode roles, and equips and switches
 * the weapon. It then places the player at the map's spawn point, sets health and glove reach from
 * the selected props, and picks a skybox by map index. It relies on the static managers in GameR
 * already existing, and on scene objects tagged Player, PlayerPosition, PlayerObj and
 * PlayerController.
 */
using UnityEngine;

public class GameManagerR
{
	public const string YDSTR = "YDSTR";

	/// <summary>
	/// StartGame sets this back to false; other code sets it through SetbGameOver.
	/// </summary>
	public bool bGameOver;
	public bool bWin;
	public GameObject gui;
	public static int rewardCoins;

	public int ydcount;

	public static string codePart = "QG";

	public GameManagerR ()
	{
		// A stored count of 1 or more forces ZombieMode at construction. GameR.modeManager must
		// therefore exist first, and GameR.Awake creates it before this class.
		ydcount = PreviewLabs.PlayerPrefs.GetInt (YDSTR, 0);
		
		if (ydcount >= 1) {
			GameR.modeManager.setCurMode (GameMode.ZombieMode);	
		}
	}

	/// <summary>
	/// The mode switches only when the count reaches exactly 1. Saving stops once the count reaches
	/// 8, so the stored value tops out at 7. For example, with 7 stored, a call makes it 8 in
	/// memory, the call returns before saving, and the next launch loads 7 again.
	/// </summary>
	public void AddYDCount ()
	{
		ydcount ++;
		if (ydcount == 1) {
			GameR.modeManager.setCurMode (GameMode.ZombieMode);	
		}
		if (ydcount >= 8) {
			return;
		}
		PreviewLabs.PlayerPrefs.SetInt (YDSTR, ydcount);
		PreviewLabs.PlayerPrefs.Flush();
	
	}

	public void StartGame() {
		
		rewardCoins = 0;
		// Runs before CreateMap so that the previous round's enemies, effects and map are removed
		// before new ones are built.
		ClearAll ();
		ClearEffect ();
		ClearMap ();

		GameR.mapManager.CreateMap ();
		GameR.modeManager.CreateModeRoles ();
	
		GameR.weaponManager.EquipeCurSelectedGun ();

		Debug.Log ("GameR.weaponManager.getCurSelectedGun:" + GameR.weaponManager.getCurSelectedGun ());
		// The spawn point is the child named PlayerPos plus the current map index. For example,
		// index 3 looks up PlayerPos3.
		SetPlayerPosition ();
	
		// Knife and sniper modes start with the selected sub gun; every other mode starts with the
		// selected main gun.
		if (GameR.modeManager.curMode == GameMode.KnifeMode) {
			GameR.weaponManager.SwitchWeapon (GameR.weaponManager.getCurSelectedSubGun ());
		} else if (GameR.modeManager.curMode == GameMode.SniperMode) {
			GameR.weaponManager.SwitchWeapon (GameR.weaponManager.getCurSelectedSubGun ());
		} else {		
			GameR.weaponManager.SwitchWeapon (GameR.weaponManager.getCurSelectedGun ());
		}
		GameObject playerInits = GameObject.FindGameObjectWithTag ("Player");
		PlayerRManager pm = playerInits.GetComponent<PlayerRManager>();
		PlayerR curPlayer = PlayerRManager.GetPlayer ();

		// Health is 100 plus the armor's power when any armor is held. For example, armor power 50
		// gives 150.
		if(GameR.propManager.getCurSelectedArmorCount()>0)
		{
			curPlayer.setBlood(100+GameR.propManager.getCurSelectedArmor().getPower());
		}else
		{
			curPlayer.setBlood(100f);
		}

		int gloveCount = GameR.propManager.getCurSelectedGlovesCount ();
		// Glove reach is the glove power scaled by AdjustGui.xScale, or 20 times that scale when
		// no gloves are held.
		if (gloveCount > 0) {
			PropR curGlove = GameR.propManager.getCurSelectedGloves ();
			ArmR.lSize = curGlove.power * AdjustGui.xScale;
		} else {
			ArmR.lSize = 20 * AdjustGui.xScale;
		}
		// In zombie mode, a defense bonus based on player level and selected stage is added to
		// health. The kill goal is shown by replacing $ with the sum of boss, medium boss and
		// normal enemy counts.
		if (GameR.modeManager.curMode == GameMode.ZombieMode ) {
			curPlayer.setBlood(curPlayer.blood+NumericalZombieModeManager.getPlayerDefense (curPlayer.level, ZombieQModeManager.curSelectLevel));
			ShowMessage.msg.showMsg (GameStringR.needKill.Replace ("$", "" + (NumericalZombieModeManager.getEnemyCountBoss (ZombieQModeManager.curSelectLevel) + NumericalZombieModeManager.getEnemyCountUnBoss (ZombieQModeManager.curSelectLevel) + NumericalZombieModeManager.getEnemyCountMediumBoss (ZombieQModeManager.curSelectLevel))));
		}
		
		Debug.Log ("player blood:" + curPlayer.blood);

		bGameOver = false;

		PlayUI.playUIScript.ShowPlay (true);
		Debug.Log ("player.curSelectedGun" + curPlayer.curSelectedGun);
		Debug.Log ("player.curSelectedMainGun" + curPlayer.curSelectedMainGun);
		Debug.Log ("player.curSelectedSubGun" + curPlayer.curSelectedSubGun);

		// Map indices 5 and below use skybox2, and higher ones use skybox1.
		if(GameR.mapManager.curMapIndex<=5)
		{
			RenderSettings.skybox = GamePlayR.gameRes.skybox2;
		}
		else{
			RenderSettings.skybox = GamePlayR.gameRes.skybox1;
		}
		
	}
	
	public void ClearEffect() {
		//Clear bullet effect
		GameObject[] efs = GameObject.FindGameObjectsWithTag("EF");
		foreach (GameObject ef in efs) {
			GameObject.Destroy(ef.gameObject);
		}
		
		efs = GameObject.FindGameObjectsWithTag("Egg");
		foreach (GameObject ef in efs) {
			GameObject.Destroy(ef.gameObject);
		}
	}
	
	public void ClearMap() {
		//Destroy the current map  
		GameObject[] maps = GameObject.FindGameObjectsWithTag("MAP");
		foreach (GameObject map in maps) {
			GameObject.Destroy(map.gameObject);
		}
	}
	
	/// <summary>
	/// Destroys every object tagged GangstersDeath, Gangsters, Medical, Zombie or ZombieDeath.
	/// </summary>
	public void ClearAll() {
		//Destroy the touji zombie dead
		GameObject[] allObjectDeath;
		allObjectDeath = GameObject.FindGameObjectsWithTag("GangstersDeath");
		foreach (GameObject go in allObjectDeath) {
			GameObject.Destroy(go.gameObject);
		}
		
		allObjectDeath = GameObject.FindGameObjectsWithTag("Gangsters");
		foreach (GameObject go in allObjectDeath) {
			GameObject.Destroy(go.gameObject);
		}
		
		allObjectDeath = GameObject.FindGameObjectsWithTag("Medical");
		foreach (GameObject go in allObjectDeath) {
			GameObject.Destroy(go.gameObject);
		}
		
		//Destroy the zombie at the last stage
		GameObject[] zombies = GameObject.FindGameObjectsWithTag("Zombie");
		foreach (GameObject z in zombies) {
			GameObject.Destroy(z);
		}
		GameObject[] zombieDeaths = GameObject.FindGameObjectsWithTag("ZombieDeath");
		foreach (GameObject zd in zombieDeaths) {
			GameObject.Destroy(zd);
		}
	}
	
	/// <summary>
	/// FindGameObjectWithTag returns null when no object has the tag, so a missing tag or spawn
	/// child throws NullReferenceException here.
	/// </summary>
	public void SetPlayerPosition() {
		//find the player postion point
		GameObject playerPosition = GameObject.FindGameObjectWithTag("PlayerPosition").transform.FindChild("PlayerPos" + GameR.mapManager.GetCurMapIndex()).gameObject;
		
		//find the object we move and control 
		Transform playerObj = GameObject.FindGameObjectWithTag("PlayerObj").transform;
		
		//move it
		playerObj.position = playerPosition.transform.position;
		
		//find the position of the camera
		Transform playerCam = GameObject.FindGameObjectWithTag("PlayerController").transform;
		
		//rotate the camera
		playerCam.eulerAngles = playerPosition.transform.eulerAngles;
	}
	
	public void SetbGameOver(bool bOver) {
		this.bGameOver = bOver;
	}
	
	public void SetbWin(bool bWin) {
		this.bWin = bWin;
	}
}
