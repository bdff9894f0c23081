using UnityEngine;

/// <summary>
/// The pause panel shown over the match.
/// </summary>
public class PauseUI : MonoBehaviour {
	public static PauseUI pauseUIScript;

	public GameObject pauseUI;

	void Awake () {
		pauseUIScript = this;
		pauseUI.SetActive(false);
	}

	public void ShowQPause() {
		pauseUI.SetActive(true);
		PlayUI.playUIScript.ShowPlay(false);
	}
}
