/*
 * Builds a list of fifteen maps at construction and tracks the current one by a 1-based index into
 * that 0-based list. InitMaps creates each MapR with a name, index, price and sprite, loads its
 * unlock flag from PlayerPrefs, and then sets the current index to the map count. Prefabs are
 * attached later by setMapsRref. CreateMap instantiates the current map's prefab, so setMapsRref
 * must be called first.
 */
using UnityEngine;
using System.Collections;

public class MapManagerR {
	
	private GameResR gameRes;
	private int curMapIndex1 = 3;
	public MapR curUnlockMap;
	public ArrayList maps = new ArrayList();
	/// <summary>
	/// Ten entries give 0-based list positions for zombie levels, repeating every ten levels;
	/// getZombieModeMap adds 1 to turn them into current-map indices.
	/// </summary>
	public int[] mapMaping={9,10,7,8,5,6,11,12,13,14};

	public int curMapIndex{
		get{
			if(GameR.modeManager.curMode == GameMode.ZombieMode )
					return curMapIndex1;
			return curMapIndex1; 
		}
		set{
			curMapIndex1 = value;
		}
	}
	
	public MapManagerR () {
		InitMaps ();
	}

	public void SetCurMapIndex(int cmi) {
		curMapIndex=cmi;
	}
	
	public int GetCurMapIndex() {
		return curMapIndex;
	}
	
	/// <summary>
	/// Subtracts 1 because curMapIndex is 1-based. For example, index 1 returns maps[0], while 0 or
	/// anything above the count throws.
	/// </summary>
	public MapR GetCurMap() {
		return (MapR)maps[curMapIndex-1 ];
	}
	
	/// <summary>
	/// Takes a 0-based list position, unlike GetCurMap.
	/// </summary>
	public MapR GetMapByIndex(int index) {
		return (MapR)maps[index];
	}

	public void InitMaps(){
		//bing xue cheng bao
		MapR curMap = new MapR();
		curMap.setName("冰雪城堡");
		curMap.setIndex(0);
		curMap.setPrice(6);
		curMap.setSpriteName("map1t");
		// Writing true here on every construction keeps the first map unlocked. initMap then reads
		// that true back.
		curMap.setActive (true);

		curMap.initMap ();
		maps.Add(curMap);
		//keji
		curMap = new MapR();
		curMap.setName("科技大厦");
		curMap.setIndex(1);
		curMap.setPrice(6);
		curMap.setSpriteName("map2t");
		curMap.initMap ();
		maps.Add(curMap);
		//matou
		curMap = new MapR();
		curMap.setName("码头");
		curMap.setIndex(2);
		curMap.setPrice(6);
		curMap.setSpriteName("map5t");

		curMap.initMap ();
		maps.Add(curMap);
		//shamo
		curMap = new MapR();
		curMap.setName("沙漠2");
		curMap.setIndex(3);
		curMap.setPrice(5);
		curMap.setSpriteName("map4t");
		curMap.initMap ();
		maps.Add(curMap);
		//haitan
		curMap = new MapR();
		curMap.setName("海滩");
		curMap.setIndex(4);
		curMap.setPrice(5);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);



		//diXia
		curMap = new MapR();
		curMap.setName("地下室");
		curMap.setIndex(5);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);


		curMap = new MapR();
		curMap.setName("更衣室");
		curMap.setIndex(6);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);


		curMap = new MapR();
		curMap.setName("军工厂");
		curMap.setIndex(7);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);


		curMap = new MapR();
		curMap.setName("恐怖密室");
		curMap.setIndex(8);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);


		curMap = new MapR();
		curMap.setName("仓库");
		curMap.setIndex(9);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);


		curMap = new MapR();
		curMap.setName("停车场");
		curMap.setIndex(10);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);


		
		curMap = new MapR();
		curMap.setName("生化库");
		curMap.setIndex(11);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);
		
		curMap = new MapR();
		curMap.setName("史官");
		curMap.setIndex(12);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);
		
		curMap = new MapR();
		curMap.setName("小镇");
		curMap.setIndex(13);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);
		
		curMap = new MapR();
		curMap.setName("邪教");
		curMap.setIndex(14);
		curMap.setPrice(15000);
		curMap.setSpriteName("map3t");
		curMap.initMap ();
		maps.Add(curMap);
		
		// Leaves the current index at 15, which selects the last map, at list position 14.
		curMapIndex = maps.Count;
	}

	public void CreateMap() {
		Object.Instantiate(((MapR)maps[curMapIndex - 1]).getPref());
	}
	
	public void ClearAllMaps() {
		GameObject[] gos = GameObject.FindGameObjectsWithTag("MAP");
		foreach (GameObject map in gos) {
			GameObject.Destroy(map.gameObject);
		}
	}
	
	public void SetCurUnlockMap(MapR map) {
		this.curUnlockMap = map;
	}
	
	public void UnlockAllMaps() {
		for (int i = 0; i < maps.Count; i++) {
			((MapR)maps[i]).setActive(true);
		}
	}
	
	/// <summary>
	/// Assigns prefabs by position. An array longer than the map list throws when ArrayList is
	/// indexed past its count.
	/// </summary>
	public void setMapsRref(GameObject[] mapsO) {
		for (int i = 0; i < mapsO.Length; i++) {
			((MapR)maps[i]).setPref(mapsO[i]);
		}
	}
	
	//get map based on the level
	public int getZombieModeMap(int level) {
		// For example, level 12 gives 11 % 10 = 1, then mapMaping[1] = 10, which returns 11. Level
		// 0 or below gives a negative remainder and an out-of-range array access.
		int curL=(level - 1) % 10;
		return mapMaping[curL] + 1;
	}




}
