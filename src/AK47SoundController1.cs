/*
 * Plays shot, magazine and bolt clips through one AudioSource added in Awake. Each public method
 * does nothing while GameR.bSound is false.
 */
using UnityEngine;

public class AK47SoundController1 : MonoBehaviour
{
	public AudioClip Shoot;

	private AudioSource ak47Audio;

	public AudioClip clipin;

	public AudioClip clipout;

	public AudioClip boltpull;

	private void Awake()
	{
		this.ak47Audio = (base.gameObject.AddComponent("AudioSource") as AudioSource);
		this.ak47Audio.loop = false;
		this.ak47Audio.playOnAwake = false;
		this.ak47Audio.clip = this.Shoot;
		this.ak47Audio.volume = 1f;
	}

	private void Update()
	{
	}

	public void ShootSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		// Every method swaps the clip and then calls Play, so a new sound cuts off anything this
		// single source is still playing.
		this.ak47Audio.clip = this.Shoot;
		this.ak47Audio.Play();
	}

	public void ClipSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.ak47Audio.clip = this.clipout;
		this.ak47Audio.Play();
		// ClipInSound is called by name 1.6 seconds later, so renaming it breaks the reload sound
		// sequence.
		base.Invoke("ClipInSound", 1.6f);
	}

	public void ClipInSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.ak47Audio.clip = this.clipin;
		this.ak47Audio.Play();
	}

	public void BoltpullSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.ak47Audio.clip = this.boltpull;
		this.ak47Audio.Play();
	}
}
