/*
 * Shows a popup for one recommended weapon. ShowRecommandWp opens it and switches the game state
 * to WPTJ. Unlock either starts an Android payment that calls back UnlockWeaponCallback2 by name,
 * or buys the weapon with coins. Every close reopens the play HUD through PlayUI.
 */
using System;
using UnityEngine;

public class TJWpUI : MonoBehaviour
{
	public GameObject tJWpUI;

	public UILabel gunName;

	public UISprite gunSprite;

	public UILabel price;

	private int curTjWeapon;

	private float wpScaleX;

	private float wpScaleY;

	private GameState preState;

	public static TJWpUI tJWpUIScript;

	private void Start()
	{
		TJWpUI.tJWpUIScript = this;
		this.tJWpUI.SetActive(false);
		// Sizes are scaled relative to the ak47_gold atlas sprite, so each weapon sprite keeps the
		// same scale in the layout.
		this.wpScaleX = this.gunSprite.localSize.x / this.gunSprite.atlas.GetSprite("ak47_gold").width;
		this.wpScaleY = this.gunSprite.localSize.y / this.gunSprite.atlas.GetSprite("ak47_gold").height;
	}

	private void Update()
	{
	}

	public void TJWpBtnResponse()
	{
		string btnName = BtnClick.btnname;
		if ("OK".Equals(btnName))
		{
			this.CloseRecommandUI();
		}
		else if ("Unlock".Equals(btnName))
		{
			string payItemName = GameR.weaponManager.getPayItemName((GUNS)this.curTjWeapon);
			if (payItemName != null)
			{
				// The payment result comes back by name to UnlockWeaponCallback2 on this object,
				// so renaming that method breaks the unlock.
				U3dCallAndroid.openPay(payItemName, base.gameObject, "UnlockWeaponCallback2");
			}
			else
			{
				WeaponR weapon = GameR.weaponManager.GetWeapon(this.curTjWeapon);
				// On a successful coin purchase the weapon is activated, equipped and the popup
				// closed; a failed purchase leaves the popup open.
				if (Shop.Buy(1, weapon.price) > 0)
				{
					weapon.setActive(true, false);
					GameR.weaponManager.SwitchWeapon(this.curTjWeapon);
					this.CloseRecommandUI();
				}
			}
		}
	}

	public void ShowRecommandWp(int twp)
	{
		this.tJWpUI.SetActive(true);
		this.preState = GameR.gameState;
		GameR.SetGameState(GameState.WPTJ);
		this.curTjWeapon = twp;
		WeaponR weapon = GameR.weaponManager.GetWeapon(this.curTjWeapon);
		this.gunName.text = weapon.name;
		this.gunSprite.spriteName = weapon.spriteName;
		this.gunName.transform.parent.gameObject.SetActive(true);
		string payItemName = GameR.weaponManager.getPayItemName((GUNS)this.curTjWeapon);
		this.gunSprite.width = (int)(this.wpScaleX * this.gunSprite.atlas.GetSprite(this.gunSprite.spriteName).width);
		this.gunSprite.height = (int)(this.wpScaleY * this.gunSprite.atlas.GetSprite(this.gunSprite.spriteName).height);
		// Weapons with no pay item are priced in coins; the others show their rmb value with the
		// yuan label.
		if (payItemName == null)
		{
			this.price.text = weapon.price + GameStringR.coins;
		}
		else
		{
			this.price.text = weapon.rmb + GameStringR.yuan;
		}
	}

	public void UnlockWeaponCallback2()
	{
		GameR.weaponManager.SwitchWeapon(this.curTjWeapon);
		this.CloseRecommandUI();
	}

	private void CloseRecommandUI()
	{
		this.tJWpUI.SetActive(false);
		// Reopening the HUD through ShowPlay(true) also sets the game state back to GAMEPLAY.
		PlayUI.playUIScript.ShowPlay(true);
	}
}
