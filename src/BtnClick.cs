using UnityEngine;

/// <summary>
/// A HUD button: a click records the button's name and sends functionName to target.
/// </summary>
public class BtnClick : MonoBehaviour {
	public static string btnname;

	public GameObject target;
	public string functionName;

	void OnClick () {
		btnname = gameObject.name;
		target.SendMessage(functionName);
	}
}
