using UnityEngine;

/// <summary>
/// The HUD's message line: shows a text for showTime seconds.
/// </summary>
public class ShowMessage : MonoBehaviour {
	public static ShowMessage msg;

	public UILabel label;
	public float showTime = 2f;
	private float startTime;

	void Awake () {
		msg = this;
		label.gameObject.SetActive(false);
	}

	void Update () {
		if (label.gameObject.activeSelf && Time.time - startTime > showTime) {
			label.gameObject.SetActive(false);
		}
	}

	public void showMsg(string text) {
		Debug.Log(text);
		label.text = text;
		label.gameObject.SetActive(true);
		startTime = Time.time;
	}
}
