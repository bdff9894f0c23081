/*
 * Spawns one zombie-mode round from curSelectLevel and refills the crystal. The counts and
 * crystalBlood are static, so TargetCamera and other scripts read them without the instance.
 */
using UnityEngine;

/// <summary>
/// Zombie mode: a round of zombies and bosses by level, against the crystal's blood.
/// </summary>
public class ZombieQModeManager : MonoBehaviour {
	public const float maxCrystalBlood = 1000f;

	public static ZombieQModeManager zombieQModeManager;
	public static int curSelectLevel = 1;
	public static float crystalBlood = maxCrystalBlood;
	public static int zombiesCount;
	public static int bossCount;
	public static int mediumBossCount;
	public static int killedCount;

	public GameObject zombiePref;
	public GameObject mediumBossPref;
	public GameObject bossPref;
	public Transform[] spawnPoints;

	void Awake () {
		zombieQModeManager = this;
	}

	/// <summary>
	/// Level 10 spawns 15 zombies, 2 medium bosses and 1 boss. Level 7 spawns 12, 1 and 0.
	/// </summary>
	public void CreateQZombies() {
		zombiesCount = NumericalZombieModeManager.getEnemyCountUnBoss(curSelectLevel);
		mediumBossCount = NumericalZombieModeManager.getEnemyCountMediumBoss(curSelectLevel);
		bossCount = NumericalZombieModeManager.getEnemyCountBoss(curSelectLevel);
		killedCount = 0;
		// Each round starts the crystal full again, so TargetCamera's fraction returns to 1.
		crystalBlood = maxCrystalBlood;
		ToolsR.Spawn(zombiePref, zombiesCount, spawnPoints);
		ToolsR.Spawn(mediumBossPref, mediumBossCount, spawnPoints);
		ToolsR.Spawn(bossPref, bossCount, spawnPoints);
	}
}
