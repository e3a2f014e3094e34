/*
 * Builds both scenes in code. Register makes the shared manager prefabs once and gives Engine one
 * build action per scene index. When a scene loads, its action creates that scene's objects: the
 * first scene gets only the data manager and the prefab loader, while the match scene also gets
 * the whole match rig, with buildMatch setting every CricketSimStarter reference by hand.
 * Components made during a load are woken only after the whole action has run, so every field set
 * here is in place before any Awake.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// The game's two scenes as the Unity editor would hold them: their objects, components, inspector
/// values and tags. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These are the build indexes passed to SceneManager.LoadScene, and each must match the index
	/// given to Engine.RegisterScene below.
	/// </summary>
	public const int FirstScene = 0, MatchScene = 1;

	/// <summary>Makes the manager prefabs and registers both scenes with the player loop.</summary>
	public static void Register()
	{
		// Engine.Prefab keeps these objects out of the scene object list, so their components get
		// no messages until ObtariaPrefabLoader instantiates copies of them.
		GameObject store = Engine.Prefab("StoreManager");
		store.AddComponent<StoreManager>();
		GameObject screens = Engine.Prefab("ScreenManager");
		screens.AddComponent<ScreenManager>();
		GameObject superGame = Engine.Prefab("SuperGameManager");
		superGame.AddComponent<SuperGameManager>();
		GameObject sound = Engine.Prefab("SoundManager");
		sound.AddComponent<AudioSource>();
		// Three empty clips named Stump1 to Stump3; SoundManager.PlaySFX looks a clip up by
		// exactly this name.
		sound.AddComponent<SoundManager>().clips = new[] { "Stump1", "Stump2", "Stump3" }.Select(n => new AudioClip { name = n }).ToList();
		// Both scenes' loaders share this one list, but its static flag means the loader
		// instantiates it only on the first scene load of the run.
		List<GameObject> managerPrefabs = new List<GameObject> { store, screens, superGame, sound };

		// Registering only stores the actions. Nothing is built until SceneManager.LoadScene runs
		// one, and it first destroys every object that is not kept across loads.
		Engine.RegisterScene(FirstScene, () => buildLoaders(managerPrefabs));
		Engine.RegisterScene(MatchScene, () => {
			// The match scene makes the loaders again, so it also comes up when it is loaded
			// directly without the first scene.
			buildLoaders(managerPrefabs);
			buildMatch();
		});
	}

	static void buildLoaders(List<GameObject> managerPrefabs)
	{
		// Each load of either scene creates a fresh data manager and a fresh loader.
		new GameObject("PlayerDataManager") { tag = "PlayerDataManager" }.AddComponent<PlayerDataManager>();
		new GameObject("PrefabLoader").AddComponent<ObtariaPrefabLoader>().managerPrefabs = managerPrefabs;
	}

	static void buildMatch()
	{
		// Every match object is reached through this starter's fields, and any field not set here
		// stays null for whatever reads it.
		CricketSimStarter s = add<CricketSimStarter>("CricketSimStarter");

		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		s.cameraController = cam.AddComponent<CameraController>();
		s.invertCameraScript = cam.AddComponent<InvertCamera>();

		GameObject characters = new GameObject("CharacterControllers");
		GameObject batsman = child("Batsman", characters);
		s.batsmanController = batsman.AddComponent<BatsmanController>();
		s.batsmanController.anim = batsman.AddComponent<Animator>();
		GameObject nonStriker = child("NonStriker", characters);
		s.nonStrikerController = nonStriker.AddComponent<NonStrikerController>();
		s.nonStrikerController.anim = nonStriker.AddComponent<Animator>();
		s.nonStrikerController.animPauseSpeed = 1f;
		s.bowlerController = add<BowlerController>("Bowler", characters);
		s.wicketkeeperController = add<WicketkeeperController>("Wicketkeeper", characters);
		s.wicketkeeperController.throwBall = child("ThrowBall", s.wicketkeeperController.gameObject);
		// The thrown ball starts hidden; WicketkeeperController.showThrowBallMethod shows it
		// during the throw animation.
		s.wicketkeeperController.throwBall.SetActive(false);
		// The animation-event relay sits on the keeper's own object and points back at that same
		// keeper controller.
		s.wicketkeeperController.gameObject.AddComponent<WicketkeeperAnimEvent>().wkController = s.wicketkeeperController;
		s.fieldersController = add<Fielders3Controller>("Fielders", characters);

		s.stumps = add<Stump1>("Stumps");
		s.stumps.anim = s.stumps.gameObject.AddComponent<Animator>();
		s.stumps.animPauseSpeed = 1f;
		s.stumps.insideEdgeTime = 0.4f;
		s.ball3 = add<Ball3>("Ball");
		s.ballColliderDetect = add<BallColliderDetect>("BallColliderDetect");
		s.bodyHit = add<BodyHit1>("BodyHit");

		s.fullGameManager = add<FullGameManager>("FullGameManager");
		s.deliveries = add<DeliveryController>("Deliveries");
		s.deliverySets = add<DeliverySets>("DeliverySets");
		s.livesManager = add<LivesManager>("LivesManager");
		s.tutorialManager = add<TutorialManager>("TutorialManager");

		s.stadiumManager = add<StadiumManager>("Stadium");
		// Four banner children, Banner0 to Banner3, which StadiumManager.invertBanners turns as a
		// group.
		s.stadiumManager.banners = parts("Banner", 4, s.stadiumManager.gameObject);

		GameObject canvas = new GameObject("Canvas");
		s.fullGameUI = add<FullGameUI>("FullGameUI", canvas);
		s.fullGameUI.darkScreen = child("DarkScreen", canvas);
		s.fullGameUI.cutsceneUI = child("CutsceneBanner", canvas);
		s.fullGameUI.inMatchPanel = child("InMatchPanel", canvas);
		// Both panels start hidden. The host waits for inMatchPanel to become active, which
		// FullGameUI.StartSimulation does, as its sign that the simulation has begun.
		s.fullGameUI.cutsceneUI.SetActive(false);
		s.fullGameUI.inMatchPanel.SetActive(false);
		s.overChange_UI = add<OverChange_UI>("OverChange", canvas);
		s.pauseMenu_UI = add<PauseMenu_UI>("PauseMenu", canvas);
		s.gameOver_UI = add<GameOver_UI>("GameOver", canvas);
		s.saveMe_UI = add<SaveMe_UI>("SaveMe", canvas);
		s.outOfResource_C = add<OutOfResource_C>("OutOfResource", canvas);

		s.cutsceneManager = add<CutsceneManager>("CutsceneManager");
		s.cutsceneManager.batsman = batsman;
		s.cutsceneManager.nonStriker = nonStriker;
		s.cutsceneManager.outgoingIncomingObject = new GameObject("OutgoingIncoming");
		s.cutsceneManager.characterControllersParent = characters;
		// The cutscene name labels are children of the cutscene banner, so they sit in its
		// hierarchy.
		s.cutsceneManager.batsmanName = add<TextMeshProUGUI>("BatsmanName", s.fullGameUI.cutsceneUI);
		s.cutsceneManager.battingStyle = add<TextMeshProUGUI>("BattingStyle", s.fullGameUI.cutsceneUI);

		KitColor k = s.kitColor = add<KitColor>("KitColor");
		// The number is how many shared materials the renderer gets, each named after it: here
		// PlayerTeamKit0 to PlayerTeamKit2.
		k.playerTeam = renderer<SkinnedMeshRenderer>("PlayerTeamKit", 3);
		k.opponentTeam = renderer<SkinnedMeshRenderer>("OpponentTeamKit", 2);
		k.capColor_Batsman = renderer<SkinnedMeshRenderer>("BatsmanCap", 5);
		k.capColor_Fielder = renderer<SkinnedMeshRenderer>("FielderCap", 1);
		// Eight textures for each batting hand, KitRighty0 to KitRighty7 and KitLefty0 to
		// KitLefty7.
		k.teamKitsRighty = Enumerable.Range(0, 8).Select(i => new Texture { name = "KitRighty" + i }).ToArray();
		k.teamKitsLefty = Enumerable.Range(0, 8).Select(i => new Texture { name = "KitLefty" + i }).ToArray();
		k.crowd = renderer<MeshRenderer>("Crowd", 1);
		// Look parts are children of each character, so the same names such as Head0 and Hair0 to
		// Hair5 appear under the batsman, the non-striker and the bowler; the bowler gets no
		// heads.
		k.heads_Striker = parts("Head", 2, batsman);
		k.hairSyleObjects_Batsman = parts("Hair", 6, batsman);
		k.moustacheObjects_Batsman = parts("Moustache", 1, batsman);
		k.beardObjects_Batsman = parts("Beard", 1, batsman);
		k.hairColor_Batsman = renderer<SkinnedMeshRenderer>("BatsmanHair", 1);
		k.skinColor_Batsman = renderer<SkinnedMeshRenderer>("BatsmanSkin", 1);
		k.heads_NonStriker = parts("Head", 2, nonStriker);
		k.hairSyleObjects_NonStriker = parts("Hair", 6, nonStriker);
		k.moustacheObjects_NonStriker = parts("Moustache", 1, nonStriker);
		k.beardObjects_NonStriker = parts("Beard", 1, nonStriker);
		k.hairColor_NonStriker = renderer<SkinnedMeshRenderer>("NonStrikerHair", 1);
		k.skinColor_NonStriker = renderer<SkinnedMeshRenderer>("NonStrikerSkin", 1);
		k.hairSyleObjects_Bowler = parts("Hair", 6, s.bowlerController.gameObject);
		k.moustacheObjects_Bowler = parts("Moustache", 1, s.bowlerController.gameObject);
		k.beardObjects_Bowler = parts("Beard", 1, s.bowlerController.gameObject);
		k.hairColor_Bowler = renderer<SkinnedMeshRenderer>("BowlerHair", 1);
		k.skinColor_Bowler = renderer<SkinnedMeshRenderer>("BowlerSkin", 1);
	}

	/// <summary>
	/// Makes a named object and puts it under parent by setting its transform's parent.
	/// </summary>
	static GameObject child(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Puts a new T on a fresh object, at root level when parent is null and as a child of parent
	/// otherwise; callers reach the object through the returned component's gameObject.
	/// </summary>
	static T add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return (parent == null ? new GameObject(name) : child(name, parent)).AddComponent<T>();
	}

	/// <summary>
	/// Makes count children named with an index from 0, so parts("Hair", 6, batsman) gives Hair0 to
	/// Hair5.
	/// </summary>
	static List<GameObject> parts(string name, int count, GameObject parent)
	{
		return Enumerable.Range(0, count).Select(i => child(name + i, parent)).ToList();
	}

	/// <summary>
	/// Makes a root-level renderer whose shared materials are new blank ones; renderer("Crowd", 1)
	/// gives one material named Crowd0.
	/// </summary>
	static T renderer<T>(string name, int materials) where T : Renderer, new()
	{
		T r = add<T>(name);
		r.sharedMaterials = Enumerable.Range(0, materials).Select(i => new Material { name = name + i }).ToArray();
		return r;
	}
}
