/*
 * Plays first-person weapon animations and blocks shooting while one runs. Methods that start a
 * blocking clip clear bShoot, and Update waits for the clip to end before restoring it and sending
 * setShoot(true) up the hierarchy. Gun 20 chains pullpin, throw and deploy through timed Invoke
 * calls. Gun 18 reloads with timed shell-insert messages, and draw also sets the current weapon's
 * shooting interval.
 */
using UnityEngine;
public class WeaponAnimR : MonoBehaviour
{

    private float preShootTime;
    /// <summary>
    /// False while a blocking animation runs; Update sets it back to true once that clip has
    /// finished.
    /// </summary>
    private bool bShoot=true;
	// Use this for initialization
	void Awake ()
	{
	    // Stops any clip that played on awake, so nothing runs until one of the methods below
	    // starts a clip.
	    animation.Stop();
	}
	
	void Start ()
	{
	}
    
	void Update () {
		// bShoot is set true right away, so setShoot is sent once per blocking animation, not
		// every frame.
		if(!bShoot && !animation.isPlaying)
		{
			bShoot = true;
			gameObject.SendMessageUpwards("setShoot", true);   
		} 
	}
	
	// idle
	// 空闲
	public void idle()
	{
		animation.CrossFade("idle");
	}
	
	// reload
	// 压弹
	public void reload()
	{
	
	    // Gun 20 plays no reload clip, so on the next frame Update finds nothing playing and
	    // re-enables shooting at once.
	    if (PlayerRManager.player.curSelectedGun == 20)
	    {
	        bShoot = false;
	        return;
	    }
        // For gun 18, bShoot stays true through the reload, so Update sends nothing until m3draw
        // clears it at 1.5 s. Shell sounds are requested at 0.1 s and 0.6 s.
        if (PlayerRManager.player.curSelectedGun == 18) {
	    bShoot = true;
			Invoke("m3Insert",0.1f);
			Invoke("m3Insert",0.6f);
			animation.Play ("reload");
			Invoke("m3draw", 1.5f);
			
		}else
            {
		    bShoot = false;
		    animation.Play("reload");
		    
		}
      
	}
	
	// draw
	// 取枪
	public void draw()
	{

	    if (PlayerRManager.player.curSelectedGun == 20)
	    {
	        DeployBomb();

 
	    }
	    else {
	        WeaponR weapon = GameR.weaponManager.GetCurSelectWeapon();
	        if(PlayerRManager.player.curSelectedGun == 4 || PlayerRManager.player.curSelectedGun==5)
	        {
	            weapon.SetShootingInterval(0.067F);
	        }
	        else if(PlayerRManager.player.curSelectedGun == 3)
	        {
	            // The interval is a fraction of the shoot1 clip length: with a 1.0 s clip, gun 3
	            // gets 0.11 s and the default branch gets 0.22 s.
	            weapon.SetShootingInterval((animation["shoot1"].clip.length) * 0.11f);
	        }else if(PlayerRManager.player.curSelectedGun == 18)
	        {
	            weapon.SetShootingInterval(1.23F);
	        }
	        else
	        {
	            weapon.SetShootingInterval((animation["shoot1"].clip.length) * 0.22f);
	            Debug.Log("ShootingInterval:" + (animation["shoot1"].clip.length) * 0.22f);
	        }
        
	        bShoot = false;
	        animation.Play("draw");
	    }

	}
    
	// shoot1
	// 射击
	public void shoot1()
	{
	    // Gun 20 fires by pulling the pin, throwing after 0.6 s and deploying 0.5 s later. Only
	    // DeployBomb clears bShoot, so setShoot is sent after the deploy clip ends.
	    if (PlayerRManager.player.curSelectedGun == 20)
	    {
	        PullinBomb();
	        return;
	    }
	    bShoot = false;
		// Stop rewinds all clips, so shoot1 starts from its beginning even when it is already
		// running.
		animation.Stop();
		animation["shoot1"].speed = 1.0f;
		animation.Play("shoot1");
		
 
	}
	
	// shoot1Loop
	// 连续射击
	public void shoot1Loop()
	{
	}
	
	// shootFast
	// 狂射
	public void shootFast()
	{
		// Repeated calls leave the running loop alone. shootfast never clears bShoot, so Update
		// does not react when it ends.
		if(animation.IsPlaying("shootfast"))
		{
			return;
		}
		animation["shootfast"].wrapMode = WrapMode.Loop;
		animation["shootfast"].speed = 2.5f;
		animation.Play("shootfast");
 
	}
	
	
	public void shootEmpty()
	{
		
 
	}
	
    private void PullinBomb() {

        animation["pullpin"].speed = 1.0f;
        animation.Play("pullpin");

        Invoke ("throwBomb",0.6F);
    }

    private void throwBomb()
    {
           animation["throw"].speed = 1.0f;
           animation.Play("throw");
 
           Invoke("DeployBomb",0.5F);
 
    }

    private void DeployBomb()
    {
        bShoot = false;
        animation.Play("deploy");
    }

	public void BoltpullSound()
	{
		
	}

    public void m3draw()
    {
        SendMessageUpwards("BoltpullSound", SendMessageOptions.DontRequireReceiver);
        bShoot = false;
    }

	public void m3Insert()
	{
		SendMessageUpwards("InsertshellSound");
	}
}
