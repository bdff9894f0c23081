/*
 * Collects the game's user-facing Chinese text as constants and static strings. Many carry
 * placeholders that callers replace before display. $ stands for a single number or name, as
 * GameManagerR.StartGame does with needKill. Some strings use letters instead, such as a, b, c and
 * d in TJResult or h, m and s in the share countdowns. The const members are fixed at compile
 * time, while the static fields can be reassigned at run time.
 */
using UnityEngine;

public class GameStringR {
	public const string unlock="解锁";

	public static string gCooling = "手雷正在冷却中...";
	public static string eCooling = "诱导弹正在冷却中...";
	/// <summary>
	/// StartGame replaces $ with the total enemy count. For example, 12 enemies puts 12 in place of
	/// $.
	/// </summary>
	public static string needKill = "保护水晶,击杀 $ 僵尸.";
	public const string zombieMode = "僵尸模式";
	public const string competitiveMode = "竞技模式";
	public const string eliteMode = "生存模式";
	public const string sniperMode = "狙击模式";
	public const string knifeMode = "刀战模式";

	public const string LCoins = "金币";
	public const string LDecoy = "诱导弹";
	public const string LBlood = "血包";
	public const string LGrenade = "手雷";
	public const string LGloves = "手套";
	public const string LArmor = "防弹衣";
	public const string LAKGold = "黄金AK";
	public const string LHK23Gold = "黄金HK23";

	public const string equip = "装备";
	public const string equiped = "已装备";
	/// <summary>
	/// Begins with a carriage return and line feed, so the word lands on its own line when appended
	/// to other text.
	/// </summary>
	public const string buy = "\r\n购买";

	public static string buySuccess = "购买成功, 花费 $ 金币.";
	public static string noCoins = "没有足够金币.";
	public static string upgradeLv = "升级到 LV$";
	public static string upgradeSuccess = "成功升级到$级.";
	/// <summary>
	/// Uses two placeholders, $ for the level and c for the coin amount. The letter c appears only
	/// once, so replacing it hits only that spot.
	/// </summary>
	public static string upgradeLevelNeedCoins = "升级到$级还需要c金币";
	public static string LvMax = "LV已满级";
	public static string QTY = "数量:";
	public static string RequestFriend = "$请求添加您为好友";
	public static string AgreeFriend = "$已同意添加为好友";
	/// <summary>
	/// The amount of 1000 is written into these two texts rather than filled in through a
	/// placeholder.
	/// </summary>
	public static string RequestCoins = "$请求赠送1000金币";
	public static string AgreeCoins = "$同意赠送1000金币";

	public static string ReqCoins = "索要金币";

	public static string sendingRequest = "发送中...";
	public static string sendedRequest = "已请求";
	public static string LoginSuccess = "登陆成功";
	public static string LoginFail = "登陆失败";
	public static string Agree= "同意";
	public static string Agreed= "已同意";
	public static string AddFriend ="加为好友";
	public static string Refuse="忽略";
	public static string fLevel = "等级";
	public static string fWin = "赢";

	public static string maxKills="杀敌最多数";
	public static string fPass="关卡";
	/// <summary>
	/// Each of a, b, c and d appears once, standing for wins, losses, kills and headshots; callers
	/// replace each letter separately.
	/// </summary>
	public static string TJResult="获胜:a 失败:b 击杀:c 爆头:d";

	public static string TJBestResult="最好成绩,杀敌最多数:";
	public static string unlockMapSuccess="成功解锁$场景";
	public static string unlockAllMaps="成功解锁所有场景";
	public static string getCoins = "获得$金币";
 	public static string unlockGunSuccess="成功解锁$武器";

	public static string unlockDescStr = "僵尸模式过$关自动解锁该场景";
	public static string invalidCode="无效兑换码";

	public static string wbText="火线突击3D @火线突击3D";
	public static string wbWebPageTitle=" 火线突击3D Q";
	public static string wbWebPageDesc="最酷最炫Q版射击游戏,小伙伴们一起来玩吧!";
	public static string wbDefaultText="最酷最炫Q版射击游戏,小伙伴们一起来玩吧!";
	public static string wxTitle="火线突击3D Q";
	public static string wxDesc="最酷最炫Q版射击游戏,小伙伴们一起来玩吧!";
	public static string curDefense="当前防御力等级:$";
	public static string upgradeToDefense="建议防御力等级升级到$级";

	public static string unlockSuccessGunAndEquiped="成功解锁$,并已装备";

	public static string fCoins = "金币";

		public static string getGift1Success="成功领取新手礼包,黄金AK47已装备,道具已赠送,将助君一臂之力";
		public static string getGift2Success="成功领取特惠礼包,星际重炮已装备,道具已赠送,将助君一臂之力";
		public static string getGift3Success="成功领取豪华礼包,火麒麟,毁灭者MG3,白银M4已解锁,将助君一臂之力";

		public static string receiveCoins="成功领取$金币";
		public static string sendCoinsSuccess="成功赠送$金币";
	
	/// <summary>
	/// The 30-friend limit appears here only as display text.
	/// </summary>
	public static string maxFriends="注:最多只能添加30好友";
	/// <summary>
	/// h, m and s are replaced with the hours, minutes and seconds left; the same pattern is used
	/// in the two strings below.
	/// </summary>
	public static string wbfxLeftTime="微博距下次分享还剩:h小时m分s秒";
	public static string wxfxLeftTime="微信距下次分享还剩:h小时m分s秒";
	public static string wxyqLeftTime="微信距下次邀请还剩:h小时m分s秒";
	public static string wxyqLetfFriends="今天还剩可分享好友数:$";
	public static string noBullets="没有子弹了,点击红色图标进行购买";
	public static string noBombs="没有手雷了,点击红色图标进行购买";
	public static string cantBuyBullet="武器还未解锁不能购买子弹";
	
	public static string maxedLevel="已经满级了,无法再升级";
	public static string pinputName="请输入用户名";
	public static string yuan="元";
	public static string coins="金币";
	
	/// <summary>
	/// $ takes the required count for each task: zombies, medium bosses and final bosses.
	/// </summary>
	public static string task1="击杀僵尸:$(个)";
	public static string task2="击杀中等Boss:$(个)";
	public static string task3="击杀终极Boss:$(个)";
	
	public static string tjUpgradeTo="建议防御力升级到";
	
}
