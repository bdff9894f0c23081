/// <summary>
/// Buys with the player's coins: count items at price each, or nothing when the coins fall short.
/// </summary>
public class Shop {

	// Returns how many were bought: count, or 0.
	public static int Buy(int count, int price) {
		PlayerR player = PlayerRManager.player;
		int cost = count * price;
		if (player.getCoins() < cost) {
			ShowMessage.msg.showMsg(GameStringR.noCoins);
			return 0;
		}
		player.setCoins(player.getCoins() - cost);
		ShowMessage.msg.showMsg(GameStringR.buySuccess.Replace("$", "" + cost));
		return count;
	}
}
