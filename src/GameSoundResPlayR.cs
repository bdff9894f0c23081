using UnityEngine;

/// <summary>
/// The match's sounds: music lists for the zombie mode (surroundings) and the others
/// (surroundings2), and the medkit.
/// </summary>
public class GameSoundResPlayR : MonoBehaviour {
	public AudioClip[] surroundings;
	public AudioClip[] surroundings2;
	public AudioClip drinkMedkit;

	public static GameSoundResPlayR gameSoundResPlayR;
	private AudioSource playAudio;

	void Awake () {
		gameSoundResPlayR = this;
		playAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		playAudio.loop = false;
		playAudio.playOnAwake = false;
	}

	public void DrinkMedkitSound() {
		if (!GameR.bSound)
			return;
		playAudio.clip = drinkMedkit;
		playAudio.Play ();
	}
}
