/*
 * Plays this weapon's shot, magazine and bolt clips on one AudioSource added in Awake; nothing
 * plays while GameR.bSound is false.
 */
using UnityEngine;

public class As50gSoundController : MonoBehaviour
{
	public AudioClip Shoot;

	private AudioSource audio;

	public AudioClip clipin;

	public AudioClip clipout;

	public AudioClip boltpull;

	private void Awake()
	{
		this.audio = (base.gameObject.AddComponent("AudioSource") as AudioSource);
		this.audio.loop = false;
		this.audio.playOnAwake = false;
		this.audio.clip = this.Shoot;
		this.audio.volume = 1f;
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
		// The single source is reused, so starting this clip stops any earlier one.
		this.audio.clip = this.Shoot;
		this.audio.Play();
	}

	public void ClipSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.audio.clip = this.clipout;
		this.audio.Play();
		// The magazine-in sound is scheduled 1.9 seconds after magazine-out, and it rechecks
		// GameR.bSound when it runs.
		base.Invoke("ClipInSound", 1.9f);
	}

	public void ClipInSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.audio.clip = this.clipin;
		this.audio.Play();
	}

	public void BoltpullSound()
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.audio.clip = this.boltpull;
		this.audio.Play();
	}
}
