using UnityEngine;

/// <summary>
/// Elite (survival) mode: gangsters and zombies together; the score is the kill count.
/// </summary>
public class EliteQModeManager : MonoBehaviour {
	public static EliteQModeManager eliteQModeManager;
	public static int killedCount;

	public GameObject gangsterPref;
	public GameObject zombiePref;
	public Transform[] spawnPoints;

	void Awake () {
		eliteQModeManager = this;
	}

	public void CreateQGAndZ() {
		killedCount = 0;
		ToolsR.Spawn(gangsterPref, GameR.modeManager.GetEnemyCount(), spawnPoints);
		ToolsR.Spawn(zombiePref, GameR.modeManager.GetEnemyCount(), spawnPoints);
	}
}
