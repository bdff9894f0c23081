/*
 * Builds the seven props in a fixed order whose indexes the getters hard-code: 0 is medical, 1
 * decoy, 2 to 4 the grenades, 5 armor and 6 gloves. Each PropR loads its saved count as it is
 * added.
 */
using UnityEngine;
using System.Collections;

public class PropManagerR {

	public ArrayList props = new ArrayList();
	// 0..2: which of the three grenades is thrown.
	public int curSelectedGrenade;

	public PropManagerR () {
		InitProps ();
	}

	public void InitProps() {
		AddProp("medical", 200, 40);
		AddProp("decoy", 300, 60);
		AddProp("Grenade1", 200, 10);
		AddProp("Grenade2", 300, 12);
		AddProp("Grenade3", 400, 15);
		AddProp("armor", 500, 50);
		AddProp("gloves", 500, 30);
	}

	private void AddProp(string spriteName, int price, int power) {
		PropR prop = new PropR();
		prop.setSpriteName(spriteName);
		prop.setPrice(price);
		prop.setPower(power);
		// Runs after setSpriteName because the saved count's key ends with the sprite name.
		prop.initProp();
		props.Add(prop);
	}

	public PropR getMedical() {
		return (PropR)props[0];
	}

	public PropR getDecoy() {
		return (PropR)props[1];
	}

	public PropR getCurSelectedGrenades() {
		// With curSelectedGrenade 1, for example, this reads props[3], Grenade2.
		return (PropR)props[2 + curSelectedGrenade];
	}

	public PropR getCurSelectedArmor() {
		return (PropR)props[5];
	}

	public int getCurSelectedArmorCount() {
		return getCurSelectedArmor().getCount();
	}

	public PropR getCurSelectedGloves() {
		return (PropR)props[6];
	}

	public int getCurSelectedGlovesCount() {
		return getCurSelectedGloves().getCount();
	}
}
