/*
 * Plays shot, magazine and bolt clips through a single AudioSource created in Awake, and stays
 * silent whenever GameR.bSound is false.
 */
using UnityEngine;

public class An94SoundController : MonoBehaviour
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
		// Reusing one source means each new clip stops the one playing before it.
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
		// The by-name Invoke runs ClipInSound 0.9 seconds later, and that call checks GameR.bSound
		// again when it fires.
		base.Invoke("ClipInSound", 0.9f);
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
