public enum GameState {
	MODE,
	START_GAME,
	// The HUD's state while a match runs is the state the music waits for.
	GAMEPLAY = START_GAME,
	WPTJ
}
