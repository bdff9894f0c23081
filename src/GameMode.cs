// The member names are part of saved keys (ModeManagerR.ModeActive).
public enum GameMode {
	ZombieMode,
	CompetitiveMode,
	EliteMode,
	SniperMode,
	KnifeMode
}
