/// <summary>
/// The zombie mode's numbers by level.
/// </summary>
public class NumericalZombieModeManager {

	public static int getEnemyCountUnBoss(int zombieLevel) {
		return 5 + zombieLevel;
	}

	// One medium boss more every fifth level.
	public static int getEnemyCountMediumBoss(int zombieLevel) {
		return zombieLevel / 5;
	}

	// A final boss on every tenth level.
	public static int getEnemyCountBoss(int zombieLevel) {
		return zombieLevel % 10 == 0 ? 1 : 0;
	}

	// Extra blood for a player whose level is above a fifth of the zombies' level.
	public static float getPlayerDefense(int playerLevel, int zombieLevel) {
		int defense = (playerLevel - zombieLevel / 5) * 10;
		return defense > 0 ? defense : 0;
	}
}
