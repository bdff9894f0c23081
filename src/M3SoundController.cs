using UnityEngine;

/// <summary>
/// The M3 shotgun's sounds: it reloads shell by shell, so it has an insert sound instead of clip
/// out and in. One runtime AudioSource serves every clip.
/// </summary>
public class M3SoundController : MonoBehaviour
{
	public AudioClip Shoot;

	private AudioSource audio;

	public AudioClip insertshell;

	public AudioClip boltpull;

	private void Awake()
	{
		this.audio = (base.gameObject.AddComponent("AudioSource") as AudioSource);
		this.audio.loop = false;
		this.audio.playOnAwake = false;
		this.audio.clip = this.Shoot;
		this.audio.volume = 1f;
	}

	public void ShootSound()
	{
		this.PlaySound(this.Shoot);
	}

	public void InsertshellSound()
	{
		this.PlaySound(this.insertshell);
	}

	public void BoltpullSound()
	{
		this.PlaySound(this.boltpull);
	}

	private void PlaySound(AudioClip clip)
	{
		if (!GameR.bSound)
		{
			return;
		}
		this.audio.clip = clip;
		this.audio.Play();
	}
}
