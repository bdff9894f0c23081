using UnityEngine;

/// <summary>
/// Publishes the play scene's resources, which sit on the same object (tagged Games).
/// </summary>
public class GamePlayR : MonoBehaviour {
	public static GameResR gameRes;
	public static GameSoundResPlayR gameSoundResPlay;

	void Awake () {
		gameRes = GetComponent<GameResR>();
		gameSoundResPlay = GetComponent<GameSoundResPlayR>();
	}
}
