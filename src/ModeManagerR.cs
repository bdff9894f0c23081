/*
 * Tracks the current game mode, whether the knife and sniper modes are unlocked, the zombie-mode
 * level with per-level stars, and enemy count and AI settings. Unlock flags, the zombie level and
 * star counts are saved in PreviewLabs.PlayerPrefs and flushed on each write. The constructor
 * calls initMode to load them back. SetZombieModeLevel also unlocks maps through GameR.mapManager
 * as level thresholds are passed, and CreateModeRoles passes control to a per-mode manager that
 * spawns the roles for curMode.
 */
using UnityEngine;

public class ModeManagerR {
	
	public const string ModeActive = "mode.active";
	
	public GameMode curMode;
	public const string ZombieModeLevel = "ZombieModeLevel";
	public const string ZombieModeStars = "ZombieModeStars";
	private bool sniperModeActive;
	private bool knifeModeActive;
	/// <summary>
	/// Holds the zombie level minus 8943; read and write it only through zombieModeLevel.
	/// </summary>
	private int zombieModeLeveltmp = 1;
	private int enemyCount = 2;
	private int enemyAI = 1;
	
	public ModeManagerR(){
		initMode();
	}
	
	/// <summary>
	/// Adds 8943 on read and subtracts it on write, so a level of 12 is held as -8931 in the field.
	/// </summary>
	public int zombieModeLevel {
		get {
			return zombieModeLeveltmp + 8943;
		}
		
		set {
			zombieModeLeveltmp = value - 8943;
		}
	}
	
	public void SetEnemyCount(int eCount){
		enemyCount = eCount;
	}
	
	public int GetEnemyCount(){
		return enemyCount;
	}
	
	public void SetEnemyAI(int ai){
		enemyAI = ai;
	}
	
	public int GetEnemeyAI(){
		return enemyAI;
	}
	
	public void setCurMode(GameMode gm){
		curMode = gm;
	}
	
	public GameMode getCurMode(){
		return curMode;
	}
	
	public int getModePrice(GameMode gm){
		switch (gm) 
		{
		case GameMode.KnifeMode:
			return 20000;
		
		case GameMode.SniperMode:
			return 18000;
		}
		
		return 0;
	}
	
	public bool getModeActive(GameMode gm){
		switch (gm) 
		{
		case GameMode.KnifeMode:
			return knifeModeActive;
		
		case GameMode.SniperMode:
			return sniperModeActive;
		}
		return false;
	}
	
	/// <summary>
	/// The storage key is ModeActive followed by the enum name, e.g. "mode.activeSniperMode". It is
	/// written for any mode passed, while only the knife and sniper flags are mirrored in memory.
	/// </summary>
	public void setModeActive(GameMode gm){
		switch (gm) 
		{
		case GameMode.KnifeMode:
			this.knifeModeActive = true;
			break;
		
		case GameMode.SniperMode:
			this.sniperModeActive = true;
			break;
		}
		PreviewLabs.PlayerPrefs.SetBool(ModeActive + gm, true);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Saves the level first, then unlocks maps cumulatively: 10, 20, 30 and 40 unlock map indexes
	/// 1 to 4, so a level of 25 activates maps 1 and 2 if they are inactive. No map is ever
	/// deactivated here.
	/// </summary>
	public void SetZombieModeLevel(int zml){
		zombieModeLevel = zml;
		PreviewLabs.PlayerPrefs.SetInt(ZombieModeLevel, zml);
		PreviewLabs.PlayerPrefs.Flush();
		
		MapR map;
		if(zombieModeLevel >= 10){
			map = GameR.mapManager.GetMapByIndex(1);
			if (!map.active) {
				map.setActive(true);				
			}
		}
		if(zombieModeLevel >= 20){
			map = GameR.mapManager.GetMapByIndex(2);
			if (!map.active) {
				map.setActive(true);				
			}
		}
		if(zombieModeLevel >= 30){
			map = GameR.mapManager.GetMapByIndex(3);
			if (!map.active) {
				map.setActive(true);				
			}
		}
		if(zombieModeLevel >= 40){
			map = GameR.mapManager.GetMapByIndex(4);
			if (!map.active) {
				map.setActive(true);				
			}
		}
	}
	
	/// <summary>
	/// Stars are keyed by ZombieModeStars plus the level number, e.g. "ZombieModeStars3"; getStars
	/// returns 0 for an unsaved level.
	/// </summary>
	public void setStars(int level, int stars){
		PreviewLabs.PlayerPrefs.SetInt(ZombieModeStars + level, stars);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public int getStars(int level){
		return PreviewLabs.PlayerPrefs.GetInt(ZombieModeStars + level, 0);
	}
	
	/// <summary>
	/// Loads both unlock flags with a default of false and the zombie level with a default of 1,
	/// then copies that level into ZombieQModeManager.curSelectLevel.
	/// </summary>
	public void initMode(){
		this.knifeModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeActive + GameMode.KnifeMode, false);
		this.sniperModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeActive + GameMode.SniperMode, false);
		zombieModeLevel = PreviewLabs.PlayerPrefs.GetInt(ZombieModeLevel, 1);
		ZombieQModeManager.curSelectLevel = zombieModeLevel;
	}
	
	/// <summary>
	/// SniperMode and KnifeMode first switch the player's gun to the weapon manager's selected sub
	/// gun, then create gangsters; a mode without a case creates nothing.
	/// </summary>
	public void CreateModeRoles(){
		switch (curMode) 
		{
		case GameMode.ZombieMode:
			ZombieQModeManager.zombieQModeManager.CreateQZombies();
			return;
		case GameMode.CompetitiveMode:
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			return;
		case GameMode.SniperMode:
			PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			return;
		case GameMode.KnifeMode:
			PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			return;
		case GameMode.EliteMode:
			EliteQModeManager.eliteQModeManager.CreateQGAndZ();
			return;
		}
	}
}
