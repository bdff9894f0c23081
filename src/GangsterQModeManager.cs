using UnityEngine;

/// <summary>
/// Competitive, sniper and knife modes: a round of gangsters, as many as ModeManagerR sets.
/// </summary>
public class GangsterQModeManager : MonoBehaviour {
	public static GangsterQModeManager gangsterQModeManager;
	public static int gangstersCount;
	public static int killedCount;

	public GameObject gangsterPref;
	public Transform[] spawnPoints;

	void Awake () {
		gangsterQModeManager = this;
	}

	public void CreateQGangsters() {
		gangstersCount = GameR.modeManager.GetEnemyCount();
		killedCount = 0;
		ToolsR.Spawn(gangsterPref, gangstersCount, spawnPoints);
	}
}
