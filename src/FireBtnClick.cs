using UnityEngine;

/// <summary>
/// The fire button: held while pressed.
/// </summary>
public class FireBtnClick : MonoBehaviour {
	public static bool bPressedFireBtn;

	void OnPress (bool isPressed) {
		bPressedFireBtn = isPressed;
	}
}
