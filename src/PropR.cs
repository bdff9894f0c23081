using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// A prop the player carries; its count is saved under "Prop.count" plus spriteName. Power is the
/// prop's effect: cooldown seconds, extra blood or reach.
/// </summary>
public class PropR : Object {
	public const string PropCount = "Prop.count";

	public string spriteName;
	public int count;
	public int price;
	public int power;
	public GameObject pref;

	public void setSpriteName(string spriteName) {
		this.spriteName = spriteName;
	}

	public int getCount() {
		return count;
	}

	/// <summary>
	/// With binit true the count is written only when no saved key exists yet, as WeaponR.setClips.
	/// </summary>
	public void setCount(int count, bool binit) {
		if (binit && PlayerPrefs.HasKey(PropCount + spriteName)) {
			return;
		}
		this.count = count;
		PlayerPrefs.SetInt(PropCount + spriteName, count);
		PlayerPrefs.Flush();
	}

	public int getPrice() {
		return price;
	}

	public void setPrice(int price) {
		this.price = price;
	}

	public int getPower() {
		return power;
	}

	public void setPower(int power) {
		this.power = power;
	}

	public void setPref(GameObject go) {
		pref = go;
	}

	public void initProp() {
		count = PlayerPrefs.GetInt(PropCount + spriteName, 0);
	}
}
