// The start: does the engine's part for the play scene. Build() makes the objects, HUD and prefabs
// that the scripts look up (art is blank placeholders); Main loads the scene as the engine would.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class PlayScene
{
	/// <summary>
	/// Index i names both the sprite and the gun prefab of weapon i, in the same order as
	/// WeaponManagerR.InitWeapons. Gun keys its clip lengths and sound controllers on these
	/// indexes, so the entries must not be reordered.
	/// </summary>
	public static readonly string[] gunSprites = { "ak47_normal", "ak47_gold", "m4a1", "an94", "mp5", "p90", "m4_silver", "m16", "hk23", "hk23_gold",
		"mg3", "qilin", "deagle", "anaconda", "awp", "as50", "barrett", "xingji", "m3", "knife", "grenade" };
	/// <summary>
	/// Parent of every HUD button that Build makes: the fourteen BtnClick buttons and Fire.
	/// </summary>
	public static Transform buttons;
	/// <summary>
	/// Shared by every UISprite that Wire creates. Build sets it before its first Wire call.
	/// </summary>
	private static UIAtlas atlas;

	public static void Main()
	{
		// Build runs before Scene.Load so that the objects and prefabs the scripts look up already
		// exist when the scene loads.
		Build();
		Console.WriteLine("Loading the play scene: " + Scene.objects.Count + " objects");
		Scene.Load();
		if (GameR.mapManager == null)
		{
			Console.WriteLine("GameR.Awake stopped at the package check: this machine is not the game's installed app, so no match runs.");
		}
	}

	public static void Build()
	{
		// Each gun sprite is 128 by 64, the same size Wire gives UISprite widgets.
		atlas = Make("Atlas", "Untagged", null).AddComponent<UIAtlas>();
		foreach (string sprite in gunSprites) atlas.spriteList.Add(new UISpriteData { name = sprite, width = 128, height = 64 });

		// GameR, the sound scripts, GamePlayR and GameResR share one object tagged Games because
		// GamePlayR.Awake fetches GameResR and GameSoundResPlayR with GetComponent on its own
		// object.
		GameObject games = Make("Games", "Games", null);
		games.AddComponent<GameR>();
		Wire(games.AddComponent<GameSoundResR>());
		games.AddComponent<GamePlayR>();
		GameResR res = games.AddComponent<GameResR>();
		// These clips are set by hand, since GameSoundResPlayR is not passed to Wire and Wire
		// matches no array field type anyway.
		games.AddComponent<GameSoundResPlayR>().drinkMedkit = Clip("drinkMedkit");
		games.GetComponent<GameSoundResPlayR>().surroundings = new AudioClip[] { Clip("zombie1"), Clip("zombie2") };
		games.GetComponent<GameSoundResPlayR>().surroundings2 = new AudioClip[] { Clip("battle1"), Clip("battle2") };
		games.AddComponent<GameSoundManagerPlay>();
		// Android.Activity.openPay finds this object by the AndroidToU3d tag and sends PayItem to
		// Purchase.
		Make("AndroidToU3d", "AndroidToU3d", null).AddComponent<Purchase>();

		GameObject playerObj = Make("PlayerObj", "PlayerObj", null);
		// PlayerRManager.Jump finds PlayerObj by its tag and pushes this Rigidbody up.
		playerObj.AddComponent<Rigidbody>();
		Transform controller = Make("PlayerController", "PlayerController", playerObj.transform).transform;
		Make("Player", "Player", controller).AddComponent<PlayerRManager>();
		// The camera hangs under PlayerController, which DoHide and DoNoHide move by half a unit,
		// so crouching lowers the camera with it.
		Make("MainCamera", "MainCamera", controller).AddComponent<Camera>();
		Transform positions = Make("PlayerPosition", "PlayerPosition", null).transform;
		for (int i = 1; i <= 15; i++)
		{
			Transform pos = Make("PlayerPos" + i, "Untagged", positions).transform;
			// PlayerPos3, for example, sits at (30, 0, -3), turned 60 degrees about the vertical
			// axis.
			pos.position = new Vector3(i * 10, 0, -i);
			pos.eulerAngles = new Vector3(0, i * 20, 0);
		}

		Transform hud = Make("UI Root", "Untagged", null).transform;
		GameObject playUI = Make("PlayUI", "Untagged", hud);
		// Each panel is wired on its own object, so its placeholder widgets land under that panel.
		Wire(playUI.AddComponent<PlayUI>());
		GameObject tjWpUI = Make("TJWpUI", "Untagged", hud);
		Wire(tjWpUI.AddComponent<TJWpUI>());
		Wire(Make("ShowMessage", "Untagged", hud).AddComponent<ShowMessage>());
		Wire(Make("PauseUI", "Untagged", hud).AddComponent<PauseUI>());
		Wire(Make("NewPGiftUI", "Untagged", hud).AddComponent<NewPGiftUI>());
		buttons = Make("Buttons", "Untagged", hud).transform;
		foreach (string name in new string[] { "Reload", "Sniper", "Pause", "Jump", "Crouch", "SwitchGun", "Clips", "Medical", "Grenade", "Decoy", "RecommandWP", "NewGift", "OK", "Unlock" })
		{
			BtnClick button = Make(name, "Untagged", buttons).AddComponent<BtnClick>();
			// BtnClick stores this object name in btnname before sending, so the receiver tells
			// buttons apart by these names. OK and Unlock go to TJWpUI's TJWpBtnResponse, and all
			// the others go to PlayUI's PlayBtnResponse.
			button.target = name == "OK" || name == "Unlock" ? tjWpUI : playUI;
			button.functionName = name == "OK" || name == "Unlock" ? "TJWpBtnResponse" : "PlayBtnResponse";
		}
		// Fire reports press and release through FireBtnClick instead of sending a message.
		Make("Fire", "Untagged", buttons).AddComponent<FireBtnClick>();

		ZombieQModeManager zombies = Make("ZombieQModeManager", "Untagged", null).AddComponent<ZombieQModeManager>();
		zombies.zombiePref = Prefab("Zombie", "Zombie");
		zombies.mediumBossPref = Prefab("MediumBoss", "Zombie");
		zombies.bossPref = Prefab("Boss", "Zombie");
		// Each manager gets three spawn points under its own object.
		zombies.spawnPoints = SpawnPoints(zombies.transform);
		GangsterQModeManager gangsters = Make("GangsterQModeManager", "Untagged", null).AddComponent<GangsterQModeManager>();
		gangsters.gangsterPref = Prefab("Gangster", "Gangsters");
		gangsters.spawnPoints = SpawnPoints(gangsters.transform);
		EliteQModeManager elite = Make("EliteQModeManager", "Untagged", null).AddComponent<EliteQModeManager>();
		// Elite mode reuses the same prefab objects and spawn array as the other two managers
		// rather than building its own.
		elite.gangsterPref = gangsters.gangsterPref;
		elite.zombiePref = zombies.zombiePref;
		elite.spawnPoints = gangsters.spawnPoints;
		GameObject billboard = Make("BBFull", "Untagged", null);
		billboard.transform.position = new Vector3(0, 5, 20);
		billboard.AddComponent<BBFull>()._RotSpeed = 90;

		res.maps = new GameObject[15];
		// Map names are 1-based: index 0 holds Map1 and index 14 holds Map15.
		for (int i = 0; i < 15; i++) res.maps[i] = Prefab("Map" + (i + 1), "MAP");
		res.weapons = new GameObject[gunSprites.Length];
		// GameResR.Start hands weapons[i] to WeaponManagerR's gun i, so this array must follow
		// gunSprites.
		for (int i = 0; i < gunSprites.Length; i++) res.weapons[i] = Gun(i);
		res.decoy = Prefab("Decoy", "Egg");
		res.decoy.AddComponent<Egg>();
		res.decoy.AddComponent<Rigidbody>();
		// Wired last: maps, weapons and decoy are already set and skipped, so only the null skybox
		// materials get placeholders.
		Wire(res);
	}

	private static GameObject Make(string name, string tag, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		// A null parent leaves the object at the root of the scene.
		go.transform.parent = parent;
		return go;
	}

	private static GameObject Prefab(string name, string tag)
	{
		GameObject go = Make(name, tag, null);
		Scene.Asset(go);
		return go;
	}

	private static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		clip.length = 1;
		return clip;
	}

	private static Transform[] SpawnPoints(Transform parent)
	{
		Transform[] points = new Transform[3];
		for (int i = 0; i < points.Length; i++)
		{
			points[i] = Make("SpawnPoint" + i, "Untagged", parent).transform;
			// The three points stand at (0, 0, 30), (5, 0, 30) and (10, 0, 30).
			points[i].position = new Vector3(i * 5, 0, 30);
		}
		return points;
	}

	// A gun's model: its animation clips, WeaponAnimR and the sound controller of its kind.
	private static GameObject Gun(int index)
	{
		GameObject gun = Prefab(gunSprites[index], "Untagged");
		Animation animation = gun.AddComponent<Animation>();
		string[] clips = { "idle", "draw", "shoot1", "shootfast", "reload", "pullpin", "throw", "deploy" };
		// There is one length per clip name above. Only index 18, the M3, gets the longer 1.4
		// reload.
		float[] lengths = { 1, 0.5f, 0.3f, 0.3f, index == 18 ? 1.4f : 1.2f, 0.5f, 0.4f, 0.5f };
		for (int i = 0; i < clips.Length; i++)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = clips[i];
			clip.length = lengths[i];
			animation.AddClip(clip, clips[i]);
		}
		gun.AddComponent<WeaponAnimR>();
		// Indexes 14 to 16 are the three sniper rifles. The grenade, index 20, gets no sound
		// controller, and PlayerRManager sends its sound messages with DontRequireReceiver.
		if (index == 3) Wire(gun.AddComponent<An94SoundController>());
		else if (index == 13) Wire(gun.AddComponent<AnacondaSoundController>());
		else if (index >= 14 && index <= 16) Wire(gun.AddComponent<As50gSoundController>());
		else if (index == 18) Wire(gun.AddComponent<M3SoundController>());
		else if (index != 20) Wire(gun.AddComponent<AK47SoundController1>());
		return gun;
	}

	// Fills a script's empty public fields as the scene's editor would: a widget or panel of that
	// name under its own holder object, a placeholder clip or material.
	private static void Wire(Component script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A field that already holds a value, such as a clip set by hand, is left alone.
			if (field.GetValue(script) != null) continue;
			Type type = field.FieldType;
			if (type == typeof(AudioClip)) field.SetValue(script, Clip(field.Name));
			else if (type == typeof(Material)) field.SetValue(script, new Material { name = field.Name });
			else if (type == typeof(GameObject)) field.SetValue(script, Make(field.Name, "Untagged", script.transform));
			else if (typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				// The widget sits on a child of a holder, so a script that hides the widget's own
				// object, as ShowMessage does with its label, leaves the holder active.
				GameObject holder = Make(field.Name + "Holder", "Untagged", script.transform);
				Component widget = Make(field.Name, "Untagged", holder.transform).AddComponent(type);
				if (widget is UISprite)
				{
					((UISprite)widget).atlas = atlas;
					((UISprite)widget).width = 128;
					((UISprite)widget).height = 64;
				}
				field.SetValue(script, widget);
			}
		}
	}
}
