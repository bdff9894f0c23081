/*
 * Plays a looping ambient clip only while the game is in START_GAME with sound enabled, and stops
 * it in every other case. Whenever nothing is playing under those conditions, it picks a random
 * clip from surroundings in ZombieMode or from surroundings2 otherwise. It reads the shared GameR
 * state and the GamePlayR sound resources each frame.
 */
using UnityEngine;

public class GameSoundManagerPlay : MonoBehaviour {
	private AudioSource gameAudio;
	private int sRandow= -1;
	// Use this for initialization
	void Start () {
		gameAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		gameAudio.loop = true;
		gameAudio.playOnAwake = false;
		gameAudio.volume= 1.0f;
		gameAudio.minDistance = 0.0f;
        gameAudio.maxDistance = 0.0f;
        gameAudio.rolloffMode = AudioRolloffMode.Linear; 
	}
	
	// Update is called once per frame
	void Update () {
	
		// Outside START_GAME both branches stop playback, whatever bSound holds.
		if(GameR.gameState != GameState.START_GAME)
		{
			if(!GameR.bSound)
			{
				if (gameAudio.isPlaying)
				{
					gameAudio.Stop();
				}
				
			}else if (gameAudio.isPlaying)
			{
				gameAudio.Stop();		
			}
		
		}else if(!GameR.bSound )
		{

			if (gameAudio.isPlaying)
			{
				gameAudio.Stop();
			}
			
		}
		else if( !gameAudio.isPlaying)
		{
			if(GameR.modeManager.curMode == GameMode.ZombieMode)
			{
					gameAudio.clip = GamePlayR.gameSoundResPlay.surroundings[Random.Range(0,GamePlayR.gameSoundResPlay.surroundings.Length)];
			}
			else
			{
				gameAudio.clip = GamePlayR.gameSoundResPlay.surroundings2[Random.Range(0, GamePlayR.gameSoundResPlay.surroundings2.Length)];
				Debug.Log ("cccccccccccccccccccc");
			}
			
			gameAudio.Play();
			Debug.Log("gameAudio.clip.name" + gameAudio.clip.name);
		}
	}
}
