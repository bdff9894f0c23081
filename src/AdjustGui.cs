/// <summary>
/// The HUD's scale against its reference screen width.
/// </summary>
public class AdjustGui {
	public static float xScale = 1f;
}
