/*
 * Holds one weapon's stats and its saved state. Bullets, clips, active and level are stored in
 * PreviewLabs PlayerPrefs under a prefix constant joined with spriteName. Each persistent setter
 * with binit true only seeds a value whose key is absent, while binit false overwrites it and
 * flushes. initWeapon reads the stored values back into the fields.
 */
using System;
using PreviewLabs;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;




public class WeaponR : UnityEngine.Object
{
    /// <summary>
    /// Keys are prefix plus spriteName, so spriteName must be set before any persistent setter or
    /// initWeapon runs. Two weapons sharing a spriteName share saved data.
    /// </summary>
    public  const string WeaponBullet = "W.bullet";
    public  const string WeaponAttackPower = "W.attackPower";
    public  const string WeaponActive = "W.active";
    public  const string WeaponClips = "W.clips";
    public  const string WeaponLV = "W.LV";
    public  float FRATES;
    public  float RELOAD;
    public  int LV;

    /// <summary>
    /// This hides Object.name; getName and setName use this field only.
    /// </summary>
    public  new string name;
    public  string spriteName;
    public float initAttackPower;
    
    public  int bulletsPerClip;
    public  int clipPrice;

    public  int priceTmp;
    

	
    public int price
    {
        // The setter stores value minus 6789 and the getter adds it back. Setting 1000 stores
        // -5789 in priceTmp and reads back as 1000.
        get{return priceTmp + 6789; }
        set { priceTmp = value - 6789; }
    } 
    public  int rmb;
	
	
    public float shootingInterval;
	public int bullets;
    private float baseAttackPower ;

	public float attackPower
	{
		get
		{
			// Scales the base by 1 + LV/5: base 10 at LV 2 gives 14, and LV 5 doubles it. The
			// setter writes the base, so reading right after a write returns the scaled value.
			return baseAttackPower + (LV/5.0f)*baseAttackPower;
		}
		
		set
		{
			baseAttackPower = value;
		}
	}
    public  bool active;
    public  int clips;
	
	public GameObject pref;

    public  string getName()
    {
        return name;
    }

    public void setName(string name)
    {
        this.name = name;
    }

    public  string getSpriteName()
    {
        return spriteName;
    }

    public void setSpriteName(string spriteName)
    {
        this.spriteName = spriteName;
    }

    public int getBullets()
    {
        return bullets;
    }

    public void setBullets(int bullets, bool binit)
    {
        if(binit)
        {
            // When the key already exists, the field is left untouched too, so initWeapon must run
            // to load the saved count.
            if(!PlayerPrefs.HasKey(WeaponBullet + spriteName))
            {
                this.bullets = bullets;
                PlayerPrefs.SetInt(WeaponBullet + spriteName, bullets);
                // Flushing after every write keeps the stored value current if the app quits.
                PlayerPrefs.Flush();
            }
        }
        else
        {
            this.bullets = bullets;
            PlayerPrefs.SetInt(WeaponBullet + spriteName, bullets);
            PlayerPrefs.Flush();
        }
    }

    public int getBulletsPerClip()
    {
        return bulletsPerClip;
    }

    public void setBulletsPerClip(int bulletsPerClip)
    {
        this.bulletsPerClip = bulletsPerClip;
    }

    public  float getInitAttackPower()
    {
        return initAttackPower;
    }

    public void setInitAttackPower(float initAttackPower)
    {
        this.initAttackPower = initAttackPower;
    }

    public  int getClipPrice()
    {
        return clipPrice;
    }

    public void setClipPrice(int clipPrice)
    {
        this.clipPrice = clipPrice;
    }

    public int getPrice()
    {
        return price;
    }

    public void setPrice(int price)
    {
        this.price = price;
    }

    public  bool isActive()
    {
        return active;
    }

    public void setActive(bool active, bool binit)
    {
        if (binit)
        {
            if (!PlayerPrefs.HasKey(WeaponActive + spriteName))
            {
                this.active = active;
                PlayerPrefs.SetBool(WeaponActive + spriteName, active);
                PlayerPrefs.Flush();
            }
        }
        else
        {
        	// Only the overwrite path logs the key and value.
        	Debug.Log(WeaponActive + spriteName + active);
            this.active = active;
            PlayerPrefs.SetBool(WeaponActive + spriteName, active);
            PlayerPrefs.Flush();
        }
    }

    public  int getClips()
    {
        return clips;
    }

    public void setClips(int clips, bool binit)
    {
        if (binit)
        {
            if(!PlayerPrefs.HasKey(WeaponClips + spriteName))
            {
                this.clips = clips;
                PlayerPrefs.SetInt(WeaponClips + spriteName, clips);
                PlayerPrefs.Flush();
            }
        }
        else
        {
            this.clips = clips;
            PlayerPrefs.SetInt(WeaponClips + spriteName, clips);
            PlayerPrefs.Flush();
        }
    }

    public float  getFRATES()
    {
        return FRATES;
    }

    public void setFRATES(float fRATES)
    {
        FRATES = fRATES;
    }

    public float getRELOAD()
    {
        return RELOAD;
    }

    public void setRELOAD(float rELOAD)
    {
        RELOAD = rELOAD;
    }

    public int getLV()
    {
        return LV;
    }

    public void setLV(int lV, bool binit)
    {
        if (binit)
        {
            if(!PlayerPrefs.HasKey(WeaponLV + spriteName))
            {
                LV = lV;
                PlayerPrefs.SetInt(WeaponLV + spriteName, lV);
                PlayerPrefs.Flush();
            }
        }
        else
        {
            LV = lV;
            PlayerPrefs.SetInt(WeaponLV + spriteName, lV);
            PlayerPrefs.Flush();
        }
    }

    public  GameObject getPref()
    {
        return pref;
    }

    public void setPref(GameObject go)
    {
        pref = go;
    }

    public void SetShootingInterval(float si) {
        shootingInterval = si;
        
    }
    
    public void SetRmb(int rb)
    {
        rmb = rb;
    }


	
	public int UpgradeToLvNeedCoins()
	{	
		// The result is 20% of price, truncated: 1000 gives 200, and 999 gives 199 because 199.8
		// is cut down.
		return (int)(price * 0.2f);	
	}

	/// <summary>
	/// Missing keys give 0 or false, so a weapon never seeded starts with no bullets, no clips,
	/// inactive and at LV 0.
	/// </summary>
	public void initWeapon()
	{
		bullets = PlayerPrefs.GetInt(WeaponBullet + spriteName, 0);
		baseAttackPower = PlayerPrefs.GetFloat(WeaponAttackPower + spriteName, 0);
		// A missing or non-positive stored power falls back to initAttackPower, which must be set
		// before this call.
		if(baseAttackPower <= 0)
		{
			baseAttackPower = initAttackPower;
		}
		active = PlayerPrefs.GetBool(WeaponActive + spriteName,false);
		clips = PlayerPrefs.GetInt(WeaponClips + spriteName,0);
		// The loaded LV feeds straight into the attackPower getter.
		LV = PlayerPrefs.GetInt(WeaponLV + spriteName,0);
	}
    
} //class WeaponR
