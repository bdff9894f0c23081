/*
 * Holds the player's profile: coins, defense, selected guns, level, name and ids, gift flags, and
 * win, loss, kill and headshot counts kept in separate C, E, S and K groups. Each setter updates
 * its field, writes the same value under its key in PreviewLabs.PlayerPrefs, and flushes. The
 * constructor calls initPlayer, which loads every saved field and supplies defaults. The ...TJ
 * methods fold one match result into a group's totals. Coins and defense are held offset in
 * memory, but storage always receives their true values. Blood and playerManager exist only in
 * memory.
 */
using UnityEngine;

public class PlayerR {
	public const string PlayerRCWin = "P.CWin";
	public const string PlayerRCLost = "P.CLost";
	public const string PlayerRCKills = "P.CKills";
	public const string PlayerRCHeadShots = "P.CHeadShots";
	public const string PlayerRGift1 = "P.Gift1";
	public const string PlayerRGift2 = "P.Gift2";
	public const string PlayerRGift3 = "P.Gift3";
	
	public const string PlayerREWin = "P.EWin";
	public const string PlayerRELost = "P.ELost";
	public const string PlayerREKills = "P.EKills";
	public const string PlayerREHeadShots = "P.EHeadShots";
	
	public const string PlayerRSWin = "P.SWin";
	public const string PlayerRSLost = "P.SLost";
	public const string PlayerRSKills = "P.SKills";
	public const string PlayerRSHeadShots = "P.SHeadShots";
	
	public const string PlayerRKWin = "P.KWin";
	public const string PlayerRKLost = "P.KLost";
	public const string PlayerRKKills = "P.KKills";
	public const string PlayerRKHeadShots = "P.KHeadShots";
	
	public const string PlayerRCoins = "P.coins";
	public const string PlayerRDefense = "P.defense";
	public const string PlayerRCurSelectedGun = "P.curSelectedGun";
	public const string PlayerRCurSelectedMainGun = "P.curSelectedMainGun";
	public const string PlayerRCurSelectedSubGun = "P.curSelectedSubGun";
	public const string PlayerRLevel = "P.level";
	public const string PlayerRLevelUpgrade = "P.levelUpgrade";
	public const string PlayerRHead = "P.head";
	public const string PlayerRName = "P.name";
	public const string PlayerRPid = "P.pid";
	public const string PlayerRDevn = "P.devn";
	
	
	public const string DATA = "p.bdata";
	
	/// <summary>
	/// Holds coins minus coinsjm; writing it directly skips that offset, so go through coins.
	/// </summary>
	public int coinssj;
	private int coinsjm = 1234;
	/// <summary>
	/// Holds defense minus 3568; use the defense property for the real value.
	/// </summary>
	public float defensetmp;
	/// <summary>
	/// Kept only in memory; no method in this class saves it.
	/// </summary>
	public float blood;
	public int curSelectedGun;
	public int curSelectedMainGun;
	public int curSelectedSubGun;
	public int shootCount;
	public int shoothited;
	public float moveSpeed;
	public int level;
	public float levelUpgrade;
	public int head;
	public string name;
	public string pid;
	public string devn;
	public int CWin;
	public int CLost;
	public int CKills;
	public int CHeadShots;
	public bool bGift1;
	public bool bGift2;
	public bool bGift3;
	
	public int EWin;
	public int ELost;
	public int EKills;
	public int EHeadShots;
	
	public int SWin;
	public int SLost;
	public int SKills;
	public int SHeadShots;
	
	public int KWin;
	public int KLost;
	public int KKills;
	public int KHeadShots;
	
	public GameObject playerController;
	public PlayerRManager playerManager;
	public bool data = true;
	
	public PlayerR(){
		initPlayer();
	}
	
	/// <summary>
	/// Adds 3568 on read and subtracts it on write; a defense of 10 is held as -3558 in defensetmp.
	/// </summary>
	public float defense {
		get {
			return defensetmp + 3568;
		}
		
		set {
			defensetmp = value - 3568;
		}
	}
	
	/// <summary>
	/// Adds coinsjm (1234) on read and subtracts it on write; 1000 coins are held as -234 in
	/// coinssj.
	/// </summary>
	public int coins {
		get {
			return this.coinssj + this.coinsjm;
		}
		
		set {
			this.coinssj = value - this.coinsjm;
		}
	}
	
	/// <summary>
	/// Each gift setter changes the field and the stored flag together; initPlayer reads all three
	/// back with false as the default.
	/// </summary>
	public void setGift1(bool bG){
		this.bGift1 = bG;
		PreviewLabs.PlayerPrefs.SetBool(PlayerR.PlayerRGift1, bG);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setGift2(bool bG){
		this.bGift2 = bG;
		PreviewLabs.PlayerPrefs.SetBool(PlayerR.PlayerRGift2, bG);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setGift3(bool bG){
		this.bGift3 = bG;
		PreviewLabs.PlayerPrefs.SetBool(PlayerR.PlayerRGift3, bG);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// The single-value stat setters overwrite both the field and the stored value; they do not add
	/// to the old count.
	/// </summary>
	public void setCWin(int CWin){
		this.CWin = CWin;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCWin, CWin);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setCLost(int CLost){
		this.CLost = CLost;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCLost, CLost);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setCKills(int CKills){
		this.CKills = CKills;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCKills, CKills);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setCHeadShots(int CHeadShots){
		this.CHeadShots = CHeadShots;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCHeadShots, CHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Records one match: a win raises CWin, otherwise CLost, and the kills and headshots passed in
	/// are added to the totals. The parameters shadow the fields, so the totals are reached through
	/// this. All four values are then written with one flush; e.g. CWin 2 and CKills 10 plus a win
	/// with 3 kills become CWin 3 and CKills 13.
	/// </summary>
	public void setCTJ(bool bWin, int CKills, int CHeadShots){
		if (bWin) {
			 CWin++;
		}else{
			CLost++;
		}
		this.CKills += CKills;
		this.CHeadShots += CHeadShots;
		
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCWin, CWin);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCLost, CLost);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCKills, this.CKills);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCHeadShots, this.CHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setEWin(int EWin){
		this.EWin = EWin;
		PreviewLabs.PlayerPrefs.SetInt(PlayerREWin, EWin);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setELost(int ELost){
		this.ELost = ELost;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRELost, ELost);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setEKills(int EKills){
		this.EKills = EKills;
		PreviewLabs.PlayerPrefs.SetInt(PlayerREKills, EKills);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setEHeadShots(int EHeadShots){
		this.EHeadShots = EHeadShots;
		PreviewLabs.PlayerPrefs.SetInt(PlayerREHeadShots, EHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setETJ(bool bWin, int EKills, int EHeadShots){
		
		// Only a kill count larger than the best held in EKills is kept, in the field and in storage.
		// The win, loss and headshot counts are not touched here.
		if (EKills > this.EKills) {
			this.EKills = EKills;
			PreviewLabs.PlayerPrefs.SetInt(PlayerREKills, EKills);
		}
		
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setSWin(int SWin){
		this.SWin = SWin;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSWin, SWin);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setSLost(int SLost){
		this.SLost = SLost;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSLost, SLost);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setSKills(int SKills){
		this.SKills = SKills;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSKills, SKills);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setSHeadShots(int SHeadShots){
		this.SHeadShots = SHeadShots;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSHeadShots, SHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Same win-or-loss and additive update as setCTJ, applied to the S counters and their keys.
	/// </summary>
	public void setSTJ(bool bWin, int SKills, int SHeadShots){
		if (bWin) {
			 SWin++;
		}else{
			SLost++;
		}
		this.SKills += SKills;
		this.SHeadShots += SHeadShots;
		
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSWin, SWin);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSLost, SLost);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSKills, this.SKills);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRSHeadShots, this.SHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setKWin(int KWin){
		this.KWin = KWin;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKWin, KWin);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setKLost(int KLost){
		this.KLost = KLost;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKLost, KLost);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setKKills(int KKills){
		this.KKills = KKills;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKKills, KKills);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setKHeadShots(int KHeadShots){
		this.KHeadShots = KHeadShots;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKHeadShots, KHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Same win-or-loss and additive update as setCTJ, applied to the K counters and their keys.
	/// </summary>
	public void setKTJ(bool bWin, int KKills, int KHeadShots){
		if (bWin) {
			 KWin++;
		}else{
			KLost++;
		}
		this.KKills += KKills;
		this.KHeadShots += KHeadShots;
		
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKWin, KWin);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKLost, KLost);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKKills, this.KKills);
		PreviewLabs.PlayerPrefs.SetInt(PlayerRKHeadShots, this.KHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Level and levelUpgrade are only saved here; nothing in this class derives one from the
	/// other.
	/// </summary>
	public void setLevel(int level){
		this.level = level;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRLevel, level);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public int getCoins(){
		return this.coins;
	}
	
	/// <summary>
	/// Stores the true count passed in, not the offset value held in coinssj.
	/// </summary>
	public void setCoins(int coins){
		this.coins = coins;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCoins, coins);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Reads the true total through the getter, adds to it, and writes back through the setter.
	/// With 1000 coins and 50 added, coinssj becomes -184 and 1050 is stored. A negative amount
	/// lowers the balance the same way.
	/// </summary>
	public void addCoins(int coins){
		this.coins += coins;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCoins, this.coins);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public float getDefense(){
		return this.defense;
	}
	
	/// <summary>
	/// Storage receives the real defense, so initPlayer can pass it straight back through the
	/// property.
	/// </summary>
	public void setDefense(float defense){
		this.defense = defense;
		PreviewLabs.PlayerPrefs.SetFloat(PlayerRDefense, defense);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public int getCurSelectedGun(){
		return curSelectedGun;
	}
	
	public void setCurSelectedGun(int curSelectedGun){
		this.curSelectedGun = curSelectedGun;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedGun, curSelectedGun);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public int getCurSelectedMainGun(){
		return curSelectedMainGun;
	}
	
	public void setCurSelectedMainGun(int curSelectedMainGun){
		this.curSelectedMainGun = curSelectedMainGun;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedMainGun, curSelectedMainGun);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public int getCurSelectedSubGun(){
		return curSelectedSubGun;
	}
	
	public void setCurSelectedSubGun(int curSelectedSubGun){
		this.curSelectedSubGun = curSelectedSubGun;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedSubGun, curSelectedSubGun);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setLevelUpgrade(float lu){
		this.levelUpgrade = lu;
		PreviewLabs.PlayerPrefs.SetFloat(PlayerRLevelUpgrade, lu);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public float getBlood(){
		return this.blood;
	}
	
	public void setBlood(float blood){
		this.blood = blood;
	}
	
	/// <summary>
	/// Subtracts and returns the remainder; nothing bounds it, so the result can fall below zero.
	/// </summary>
	public float ReduceBlood(float rblood){
		this.blood -= rblood;
		return this.blood;
	}
	
	/// <summary>
	/// No upper limit is applied, so repeated calls can raise blood past any starting value.
	/// </summary>
	public void AddBlood(float ablood){
		this.blood += ablood;
	}
	
	public void SetPlayerManager(PlayerRManager pm){
		this.playerManager = pm;
	}
	
	public void setHead(int head){
		this.head = head;
		PreviewLabs.PlayerPrefs.SetInt(PlayerRHead, head);	
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// initPlayer gives name and devn an empty default and pid the literal "pid".
	/// </summary>
	public void setName(string name){
		this.name = name;
		PreviewLabs.PlayerPrefs.SetString(PlayerRName, name);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setPid(string pid){
		this.pid = pid;	
		PreviewLabs.PlayerPrefs.SetString(PlayerRPid, pid);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public void setDevn(string devn){
		this.devn = devn;
		PreviewLabs.PlayerPrefs.SetString(PlayerRDevn, devn);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// When no value has been saved, initPlayer loads this flag as true.
	/// </summary>
	public void setData(bool bd){
		this.data = bd;
		PreviewLabs.PlayerPrefs.SetBool(DATA, bd);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Missing keys produce these defaults: 1000 coins, 0 defense, guns 7, 7 and 12, level 0, head
	/// 0, empty name and devn, "pid" as pid, every count 0 and every gift false. Coins and defense
	/// are assigned through their properties, so the offsets are applied as they load.
	/// </summary>
	public void initPlayer(){
		data = PreviewLabs.PlayerPrefs.GetBool(DATA, true);
		coins = PreviewLabs.PlayerPrefs.GetInt(PlayerRCoins, 1000);
		defense = PreviewLabs.PlayerPrefs.GetFloat(PlayerRDefense, 0);
		curSelectedGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedGun, 7);
		curSelectedMainGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedMainGun, 7);
		curSelectedSubGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedSubGun, 12);
		level = PreviewLabs.PlayerPrefs.GetInt(PlayerRLevel, 0);
		levelUpgrade = PreviewLabs.PlayerPrefs.GetFloat(PlayerRLevelUpgrade, 0f);
		CWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRCWin, 0);
		CLost = PreviewLabs.PlayerPrefs.GetInt(PlayerRCLost, 0);
		CKills = PreviewLabs.PlayerPrefs.GetInt(PlayerRCKills, 0);
		CHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerRCHeadShots, 0);
		EWin = PreviewLabs.PlayerPrefs.GetInt(PlayerREWin, 0);
		ELost = PreviewLabs.PlayerPrefs.GetInt(PlayerRELost, 0);
		EKills = PreviewLabs.PlayerPrefs.GetInt(PlayerREKills, 0);
		EHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerREHeadShots, 0);
		SWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRSWin, 0);
		SLost = PreviewLabs.PlayerPrefs.GetInt(PlayerRSLost, 0);
		SKills = PreviewLabs.PlayerPrefs.GetInt(PlayerRSKills, 0);
		SHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerRSHeadShots, 0);
		KWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRKWin, 0);
		KLost = PreviewLabs.PlayerPrefs.GetInt(PlayerRKLost, 0);
		KKills = PreviewLabs.PlayerPrefs.GetInt(PlayerRKKills, 0);
		KHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerRKHeadShots, 0);
		head = PreviewLabs.PlayerPrefs.GetInt(PlayerRHead, 0);
		name = PreviewLabs.PlayerPrefs.GetString(PlayerRName, string.Empty);
		devn = PreviewLabs.PlayerPrefs.GetString(PlayerRDevn, string.Empty);
		pid = PreviewLabs.PlayerPrefs.GetString(PlayerRPid, "pid"); 
		bGift1 = PreviewLabs.PlayerPrefs.GetBool(PlayerR.PlayerRGift1, false);
		bGift2 = PreviewLabs.PlayerPrefs.GetBool(PlayerR.PlayerRGift2, false);
		bGift3 = PreviewLabs.PlayerPrefs.GetBool(PlayerR.PlayerRGift3, false);
	}
	
}
