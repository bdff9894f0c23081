using UnityEngine;

/// <summary>
/// The new player's gift panel.
/// </summary>
public class NewPGiftUI : MonoBehaviour {
	public static NewPGiftUI newpGiftUIScript;

	public GameObject newpGiftUI;

	void Awake () {
		newpGiftUIScript = this;
		newpGiftUI.SetActive(false);
	}

	public void ShowNewPGiftUI(bool bShow) {
		newpGiftUI.SetActive(bShow);
	}
}
