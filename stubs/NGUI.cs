// Stand-in for the NGUI widgets that the HUD uses: labels, sprites, an atlas, sliders and an alpha
// tween, holding their values as the widgets do, with nothing drawn.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(s => s.name == name);
	}
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
	public string spriteName;
	public UIAtlas atlas;
	public float fillAmount = 1;
	public int width;
	public int height;

	public Vector2 localSize { get { return new Vector2(width, height); } }
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class TweenAlpha : MonoBehaviour
{
	public float from = 1;
	public float to = 0;
	public float duration = 1;
	public float value = 1;
	private float factor = 1;

	public void ResetToBeginning()
	{
		factor = 0;
		value = from;
	}

	public void Play()
	{
		factor = 0;
	}

	private void Update()
	{
		if (factor < 1)
		{
			factor = System.Math.Min(1, factor + Time.deltaTime / duration);
			value = from + (to - from) * factor;
		}
	}
}
