/// <summary>
/// Brings the saved data up to this version at start; this version adds nothing to adapt and only
/// records itself.
/// </summary>
public class VersionAdapter {
	public const string VERSION = "version";
	public const int curVersion = 1;

	public static void AdapteVersion() {
		if (PreviewLabs.PlayerPrefs.GetInt(VERSION, 0) < curVersion) {
			PreviewLabs.PlayerPrefs.SetInt(VERSION, curVersion);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
}
