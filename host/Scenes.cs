// The host's scenes: each is a short builder of the objects that its scripts look up, by name,
// with the fields they read set and blank placeholder art. GUITextures are 80x40 px, centred.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Registering again, as each Host.Start does, only swaps in the same builders: Engine.Scene
	/// adds a name to its list once and overwrites the builder. Menu and menu_test share MenuTest.
	/// </summary>
	public static void Register ()
	{
		Engine.Scene ("menu_test", MenuTest);
		Engine.Scene ("Menu", MenuTest);
		Engine.Scene ("SelectLevel", SelectLevel);
		Engine.Scene ("SelectLevelNew", SelectLevelNew);
		Engine.Scene ("Help", Help);
		// Level1 to Level40 inclusive all build the one Level layout; a name such as Level41 is
		// not registered, so Build logs it as an unknown scene and keeps the current objects.
		for (int n = 1; n <= 40; n++)
			Engine.Scene ("Level" + n, Level);
		Engine.Scene ("LevelComplete", LevelComplete);
	}

	/// <summary>
	/// Coordinates are world ones even with a parent: the stub Transform stores the difference from
	/// the parent, so a child made at (3, 0, 0) under a parent at x 3 has local offset zero and
	/// moves with it.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	static GUITexture Gui (string name, float x, float y, Transform parent = null)
	{
		// At a 960x640 screen a texture at (0.5, 0.5) gets the screen rect x 440, y 300, 80 by 40,
		// since GetScreenRect adds the inset to the position times the screen size.
		GUITexture tex = Obj (name, x, y, 1, parent).AddComponent<GUITexture> ();
		tex.pixelInset = new Rect (-40, -20, 80, 40);
		return tex;
	}

	static BoxCollider Box (string name, float x, float y, float z, bool trigger = false, Transform parent = null)
	{
		BoxCollider box = Obj (name, x, y, z, parent).AddComponent<BoxCollider> ();
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>Orthographic, 64 px a world unit at 960x640, looking along +z from z -10.</summary>
	static GameObject MainCamera (float x)
	{
		GameObject cam = Obj ("Main Camera", x, 0, -10);
		// Camera.main finds the camera by this tag, so clicks in Engine.Step reach OnMouseDown
		// only while this object is tagged, active and enabled.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		return cam;
	}

	static GameObject[] Objs (params string[] names) { return System.Array.ConvertAll (names, name => Obj (name)); }

	static AudioClip Clip (string name, float length) { return new AudioClip { name = name, length = length }; }

	static void MenuTest ()
	{
		GameObject train = Obj ("Train");
		train.AddComponent<MenuAddForce> ();
		train.AddComponent<BoxCollider> ();
		Obj ("frontdir", 0, 0, -0.5f, train.transform);
		Obj ("backdir", 0, 0, 0.5f, train.transform);
		// Both boxes are unit cubes, so Finish at z -5 starts touching the train's box once the
		// train's z drops below -4.
		Box ("Finish", 0, 0, -5);
		Obj ("ChangeTrack").AddComponent<ChangeTrack> ();
		MainCamera (0);
	}

	/// <summary>A page's level k sits at column (k-1)%5 from x 0.15 by 0.17 and row ((k-1)/5)%2 from y 0.6 down by 0.2.</summary>
	static void SelectLevel ()
	{
		Obj ("SelectLevel").AddComponent<SelectLevel> ();
		Gui ("Home", 0.9f, 0.9f);
		Gui ("BlackScreen", 0, 0);
		Gui ("Levelselect", 0.3f, 1.2f);
		Gui ("NextBt", 0.9f, 0.1f);
		Gui ("BackBt", 0.1f, 0.1f);
		for (int i = 1; i <= 3; i++)
			Gui ("Map" + i, 1, -0.02f);
		for (int i = 1; i <= 30; i++)
			Gui ("Level" + i, 0.15f + (i - 1) % 5 * 0.17f, 0.6f - (i - 1) / 5 % 2 * 0.2f);
	}

	/// <summary>Lv1..Lv30 spread along x over the camera's clamp, 0.166 to 15.78; Home rides with the camera.</summary>
	static void SelectLevelNew ()
	{
		GameObject cam = MainCamera (0.166f);
		// Effect can be set after AddComponent because Awake runs only once the whole scene is
		// built, so SelectLevelNew already has it then.
		cam.AddComponent<SelectLevelNew> ().Effect = Obj ("Effect");
		Obj ("MAP");
		for (int i = 1; i <= 30; i++)
			Box ("Lv" + i, 0.166f + (i - 1) * (15.78f - 0.166f) / 29, 0, 0).size = new Vector3 (0.4f, 0.4f, 0.4f);
		// Given in world terms, Home is 6 left of, 4 above and 5 in front of the camera at (0.166,
		// 0, -10), and as its child keeps that offset.
		Box ("Home", 0.166f - 6, 4, -5, false, cam.transform);
	}

	/// <summary>Slides in from x 3; buy1..buy6 end at y 0.6, x 0.1 to 0.85, and Back at (0.1, 0.9).</summary>
	static GameObject StorePage ()
	{
		GameObject page = Obj ("StorePage", 3);
		page.AddComponent<Store> ();
		Obj ("storepage", 3, 0, 0, page.transform);
		for (int i = 1; i <= 6; i++)
			Gui ("buy" + i, 2.95f + 0.15f * i, 0.6f, page.transform);
		Gui ("storelist", 3.5f, 0.4f, page.transform);
		Gui ("boardstore", 3.5f, 0.5f, page.transform);
		Gui ("StoreBlack", 3, 0, page.transform);
		Gui ("Back", 3.1f, 0.9f, page.transform);
		return page;
	}

	/// <summary>
	/// The train runs along -z from the origin through a Checktrack (z -2), Backcheck1 (-4), a
	/// Camtrigger zone (-6), the Buffer (-8) while the arrow at (3, 2) is not switched, and Finish (-10).
	/// </summary>
	static void Level ()
	{
		// Build wakes objects in creation order, so this Awake, which sets
		// OBMENOAdsManager.Instance, runs before that of any object made after it.
		Obj ("AdsManager").AddComponent<OBMENOAdsManager> ();
		GameObject page = StorePage ();
		GameObject manager = Obj ("SoundManger");
		manager.AddComponent<AudioSource> ();
		sounds cues = manager.AddComponent<sounds> ();
		cues.arrowtrack = Clip ("arrowtrack", 0.3f);
		cues.timer = Clip ("timer", 0.2f);
		cues.horn = Clip ("horn", 1.5f);
		cues.trainengine = Clip ("trainengine", 1);
		cues.trainstop = Clip ("trainstop", 0.5f);
		cues.trainstart = Clip ("trainstart", 1);
		Obj ("StartGame").AddComponent<StartGame> ();
		Gui ("StartTxt", 0.5f, 0.1f);
		Transform digits = Obj ("123").transform;
		foreach (string name in new [] { "one", "two", "three" })
			Gui (name, 0.5f, 1.2f, digits);
		GameObject cam = MainCamera (0);
		cam.AddComponent<camMove> ();
		cam.AddComponent<camfollow> ();
		GameObject light = Obj ("Point light", 0, 3, -2);
		light.AddComponent<Light> ();
		light.AddComponent<focuslight> ();

		// No box overlaps the train's at the start; its unit box reaches Checktrack at z -2 once
		// the train's z is below -1.
		GameObject train = Box ("Train", 0, 0, 0).gameObject;
		train.tag = "Player";
		train.AddComponent<AddForce> ();
		train.AddComponent<Move> ();
		train.AddComponent<crashcheck> ();
		train.AddComponent<Backcheck> ();
		train.AddComponent<Camcheck> ();
		GameObject wagon = Obj ("Goods", 0, 0.5f, 1, train.transform);
		wagon.AddComponent<MeshRenderer> ();
		Obj ("Goods", 0, 0.8f, 1, wagon.transform).AddComponent<MeshRenderer> ();
		Goods goods = wagon.AddComponent<Goods> ();
		goods.ymax = 2;
		goods.xmax = 3;
		goods.finalypos = 1;
		Goodstransfer transfer = Obj ("Goodstransfer", 0, 0.5f, 2, train.transform).AddComponent<Goodstransfer> ();
		transfer.xpos = -3;
		transfer.ypos = 2;
		transfer.finalypos = 1;
		Obj ("Wagon", 0, 0, 3).AddComponent<Follwobject> ().Train = train;

		Checktrack passed = Box ("Checktrack", 0, 0, -2).gameObject.AddComponent<Checktrack> ();
		passed.arrows = new GameObject[0];
		passed.tracks = Objs ("Track1", "Track2");
		Box ("Backcheck1", 0, 0, -4, true);
		// A trigger, so a train passing through, between z -5 and -7, gets OnTriggerEnter and then
		// OnTriggerExit rather than a collision.
		Box ("CamZone", 0, 0, -6, true).tag = "Camtrigger";
		Box ("Finish", 0, 0, -10);

		Checktrack arrow = Box ("Arrow", 3, 2, 0).gameObject.AddComponent<Checktrack> ();
		arrow.tag = "Arrow";
		arrow.gameObject.AddComponent<MeshRenderer> ();
		// Prefab takes both arrows out of the scene: they get no messages and Find cannot see them
		// until Instantiate makes woken copies.
		arrow.arrows = new [] { Engine.Prefab (Obj ("ArrowStraight")), Engine.Prefab (Obj ("ArrowTurn")) };
		arrow.tracks = Objs ("StraightTrack", "TurnTrack");
		// Buffer's z -8 is a world position; as a child of StraightTrack it drops out of contacts
		// whenever that track is inactive, since Colliders counts only active objects.
		Box ("Buffer", 0, 0, -8, false, arrow.tracks [0].transform);
		Box ("Backcheck2", -3, -3, 0, true);
		RotateArrow rotate = Box ("RotateArrow", -3, 2, 0).gameObject.AddComponent<RotateArrow> ();
		rotate.tracks = Objs ("RotateTrack1", "RotateTrack2", "RotateTrack3");
		rotate.Textures = Objs ("RotateTexture1", "RotateTexture2", "RotateTexture3");
		Obj ("Fan", 5, -3, 0).AddComponent<fanRotatScript> ();
		Obj ("Mover", 11, 4, 0).AddComponent<MovingObjScript> ();

		Obj ("LevelFail").AddComponent<LevelFail> ().StorePage = page;
		Transform fail = Obj ("Tryagain").transform;
		Gui ("Lvlfail", 0.25f, 1.5f, fail);
		Gui ("Tryagainbtn", 0.47f, -0.5f, fail);
		Gui ("MoreGamesBT", 0.62f, -0.5f, fail);
		Gui ("HomeBT", 0.33f, -0.5f, fail);
		Gui ("StoreBT", 0.9f, 0.9f, fail);
		Gui ("BlackScreen", 0, 0, fail);
	}

	/// <summary>The buttons slide in to y 0.15: Share at x 0.3, Play 0.4, Home 0.5, More games 0.6.</summary>
	static void LevelComplete ()
	{
		Obj ("AdsManager").AddComponent<OBMENOAdsManager> ();
		GameObject page = StorePage ();
		Obj ("Levelcomplete").AddComponent<Levelcomplete> ().StorePage = page;
		Objs ("Board", "Effectposi", "Effectstar1", "Effectstar2", "Effectstar3", "LevelComplete", "raysbig");
		Gui ("cup1", 0.5f, 0.5f);
		Gui ("HomeBTN", -1, 0.15f);
		Gui ("MoreGamesBTN", -1, -0.5f);
		Gui ("PlayBTN", -1, 0.15f);
		Gui ("LevelcomTxt", 0.286f, 1.5f);
		Gui ("LevelStars", 0.15f, -0.5f);
		Gui ("LB", 0.9f, 0.5f);
		Gui ("Share", -1, 0.15f);
		Gui ("Facebook", 0.9f, 0.3f);
		for (int i = 1; i <= 3; i++)
			Gui ("Star" + i, 0.3f + 0.1f * i, 0.7f);
		Firework ("Fireworks", 0.3f);
		Firework ("Fireworks2", 2);
	}

	static void Firework (string name, float duration)
	{
		GameObject fx = Obj (name);
		// No ParticleSystem is added here, so fx.particleSystem is set only if
		// CFX_AutoDestructShuriken brings one in through RequireComponent, which AddComponent adds
		// first.
		fx.AddComponent<CFX_AutoDestructShuriken> ();
		// The stub reports IsAlive for duration seconds from Awake, so a woken Fireworks copy is
		// alive for 0.3 s and a Fireworks2 copy for 2 s.
		fx.particleSystem.duration = duration;
		Engine.Resource (name, fx);
	}

	static void Help ()
	{
		Obj ("Help").AddComponent<Help> ();
		Gui ("Elephant", 0.07f, -1.33f);
		Gui ("DirectionArrow", 0.47f, 0.8f);
		Gui ("DirectionArrow1", 0, 0.75f);
		Gui ("DirectionArrow2", 0.86f, 0.39f);
		Gui ("Go", 0.68f, 0.1f);
		Gui ("Timer", 0.5f, 0.95f);
		Gui ("HomeBTS", 0.05f, 0.95f);
		Gui ("StartTxt", 0.5f, 0.05f);
		Gui ("Board1", 2, 0.25f);
		Gui ("Board2", 2, 0.25f);
		Gui ("Board3", 2, 0.25f);
		Gui ("NextBt", 0.68f, -0.5f);
		Gui ("BoyChar", 0.07f, -1.33f);
	}
}
