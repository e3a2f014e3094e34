/*
 * Sets up the match scene. It keeps the screen dark until prefabs and save data have loaded, then
 * builds six hard-coded team rosters and picks a player team, an opponent team and a level. Start
 * chooses between the level stored on the tagged PlayerDataManager and a built-in test level, then
 * passes control to StartNewGame. StartNewGame stores the choice in the public fields, initialises
 * every scene component in a fixed order, fades the screen in and starts the simulation after the
 * opening camera delay.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.SceneManagement; using DG.Tweening; using System.Linq;

public class CricketSimStarter : MonoBehaviour
{

	/// <summary>
	/// Singleton reference assigned in Awake; if more than one CricketSimStarter wakes, the last
	/// one overwrites it.
	/// </summary>
	public static CricketSimStarter instance;

	/// <summary>
	/// Any value set in the Inspector is replaced when StartNewGame runs, so these three fields
	/// hold the running match's choice only after that point.
	/// </summary>
	public TeamDef playerTeam;
	public TeamDef opponentTeam;
	public LevelDef simLevel;

	public FullGameManager fullGameManager;
	public FullGameUI fullGameUI;

	public BatsmanController batsmanController;
	public BowlerController bowlerController;
	public WicketkeeperController wicketkeeperController;
	public Fielders3Controller fieldersController;
	public CameraController cameraController;
	public NonStrikerController nonStrikerController;

	public DeliveryController deliveries;
	public DeliverySets deliverySets;

	public Ball3 ball3;

	public BallColliderDetect ballColliderDetect;
	public Stump1 stumps;
	public BodyHit1 bodyHit;

	public InvertCamera invertCameraScript;
	public StadiumManager stadiumManager;
	public KitColor kitColor;
	
	public TutorialManager tutorialManager;
	public LivesManager livesManager;
	public CutsceneManager cutsceneManager;
	public OverChange_UI overChange_UI;
	public PauseMenu_UI pauseMenu_UI;
	public GameOver_UI gameOver_UI;
	public SaveMe_UI saveMe_UI;
    public OutOfResource_C outOfResource_C;
    
	/// <summary>
	/// Filled in by SetupActualTeams, which Start calls only after the loading wait; until then
	/// these are null, and so are the results of getPlayerTeam and getOpponentTeam.
	/// </summary>
	TeamDef India_2016_2017;
	TeamDef India_2013_2015;
	TeamDef India_2010_2012;
	TeamDef Aus_2016_2017;
	TeamDef Aus_2013_2015;
	TeamDef Aus_2010_2012;

	/// <summary>
	/// Awake runs before any Start in the scene, so other components can already reach instance
	/// from their own Start.
	/// </summary>
	void Awake(){
		instance = this;
	}


	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the wait below does not block other
	/// objects' Start calls.
	/// </summary>
	IEnumerator Start(){

		// The screen stays dark while the scene is not yet set up; StartNewGame fades it out after
		// every Init has run.
		fullGameUI.ShowDarkScreen();

		// WaitUntil checks the predicate once per frame and needs both static flags to be true; if
		// either never becomes true, the scene stays on the dark screen.
		yield return new WaitUntil(() => {
			return ObtariaPrefabLoader.finishedLoadingPrefabs && PlayerDataManager.finishedLoadingSaveData;
		});

		ObtariaUtils.Log ("Finished Loading all Prefabs and Player Data");

        // The rosters must exist before a team is selected, because getPlayerTeam and
        // getOpponentTeam return these fields.
        SetupActualTeams();
        PlayerDataManager playerDataManager = null;

        // The data manager is found by tag; if no object has the tag or it lacks the component,
        // playerDataManager stays null and the built-in level is used.
        GameObject dataManager = GameObject.FindGameObjectWithTag("PlayerDataManager");

		if (dataManager != null) {
			playerDataManager = dataManager.GetComponent<PlayerDataManager>();
		}

		// The stored level is used only when the game started in a different scene from the active
		// one; opening this scene directly makes the indexes match and falls through to the
		// built-in level.
		if (playerDataManager != null && playerDataManager.startingSceneNumber != SceneManager.GetActiveScene ().buildIndex) {
			Debug.LogWarning ("Running with Selected Level");
			StartCoroutine(StartNewGame(getPlayerTeam(playerDataManager.selectedLevel),getOpponentTeam(playerDataManager.selectedLevel),playerDataManager.selectedLevel));
		} else {
			Debug.LogWarning ("Running with simulated Level");
			// This test level ignores the year bands and always pairs the newest India roster with
			// the oldest Australia roster.
			StartCoroutine(StartNewGame(India_2016_2017, Aus_2010_2012, new LevelDef(2, MatchCategory.TEST, ObjectiveType.RUN_TARGET, 366, ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT, 2, ObjectiveType.SCORE_WITH_OTHERS, -1, "Match 1","RCB", "MI", 20, 10, 0, 159, 10, 3, 2008, "Sunday 20th April 2008", true,"After a disastrous debut in the competition, RCB badly needs a victory to get the fans back on their side. Mumbai, led by the little master, have posted a fighting 166.", true)));
		}

		
	}

	/// <summary>
	/// Runs as a coroutine started from Start; the three arguments are copied into the public
	/// fields before any Init, because several Init calls take simLevel or the teams.
	/// </summary>
	IEnumerator StartNewGame(TeamDef playerTeam, TeamDef opponentTeam,LevelDef simLevel){

        this.playerTeam = playerTeam;
        this.opponentTeam = opponentTeam;
        this.simLevel = simLevel;
        
        // ScreenManager is given this scene's UI references before anything else, so it points at
        // the current scene's objects once the components start up.
        ScreenManager.instance.UpdateAllControllerReferences_Scene2 (fullGameUI, pauseMenu_UI, gameOver_UI, cutsceneManager, overChange_UI, saveMe_UI);

		//Init all components
		batsmanController.Init ();
		stadiumManager.Init (batsmanController);
		cameraController.Init (batsmanController);
		deliverySets.Init (fullGameManager);
		overChange_UI.Init (simLevel, fullGameManager);
		pauseMenu_UI.Init (simLevel);
		gameOver_UI.Init (simLevel,livesManager, outOfResource_C);
        outOfResource_C.Init(livesManager, gameOver_UI);
        kitColor.Init (playerTeam,opponentTeam,simLevel);
		tutorialManager.Init (pauseMenu_UI);
		fullGameManager.Init ();
		fullGameUI.Init ();

		// The fade starts first, and the simulation begins GAME_START_CAM_TIME seconds later;
		// WaitForSeconds counts scaled time, so a zero timeScale would hold this wait.
		fullGameUI.FadeOutScreen ();

		yield return new WaitForSeconds (ObtariaConfig.GAME_START_CAM_TIME);

		fullGameUI.StartSimulation ();

	}

	/// <summary>
	/// Builds all six TeamDef objects in one pass. Each India roster holds eleven players and each
	/// Australia roster holds six. Players listed in more than one roster are separate TeamPlayer
	/// instances, so a change to one roster's player does not affect the others.
	/// </summary>
	void SetupActualTeams(){

		//Team 1
		India_2016_2017 = new TeamDef("India", "IND");
		India_2013_2015 = new TeamDef("India", "IND");
		India_2010_2012 = new TeamDef("India", "IND");

		Aus_2016_2017 = new TeamDef("Australia", "AUS");
		Aus_2013_2015 = new TeamDef("Australia", "AUS");
		Aus_2010_2012 = new TeamDef("Australia", "AUS");

		//TEAM 1
		TeamDef team = India_2016_2017;
		List<TeamPlayer> teamPlayers;
		teamPlayers = new List<TeamPlayer>();
		teamPlayers.Add(new TeamPlayer("Virat", "Kohli", "India", "IND", 5, 1f, 0.5f, true, 1, 1, 5, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Rohith", "Sharmaa", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("KL", "Raahul", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 3, true, true, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Shikar", "Dhavan", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, true, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Mahindra", "Dhonni", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Hardick", "Pandyaa", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 3, false, false, false, true, BowlingStyle.OFF_SPIN));
		teamPlayers.Add(new TeamPlayer("Ravi", "Jaddeja", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, true, true, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Bhuvneshvar", "Kumaar", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Akshar", "Patel", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Jaspreet", "Bumraah", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 3, true, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Kuldip", "Yadav", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));

		team.teamPlayers = teamPlayers;

        //TEAM 2
        team = India_2013_2015;
        // A new list is needed for each team; adding to the previous list would make two TeamDefs
        // share, and keep growing, the same player list.
        teamPlayers = new List<TeamPlayer>();
		teamPlayers.Add(new TeamPlayer("Virat", "Kohli", "India", "IND", 5, 1f, 0.5f, true, 1, 1, 5, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Rohith", "Sharmaa", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Suresh", "Raaina", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Shikar", "Dhavan", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, true, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Mahindra", "Dhonni", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Ravichandrran", "Ashvin", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 3, false, false, false, true, BowlingStyle.OFF_SPIN));
		teamPlayers.Add(new TeamPlayer("Ravi", "Jaddeja", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, true, true, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Bhuvneshvar", "Kumaar", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Akshar", "Patel", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Jaspreet", "Bumraah", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 3, true, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Pragyan", "Ojha", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 3, 3, false, false, false, true, BowlingStyle.FAST));
		team.teamPlayers = teamPlayers;

        //TEAM 3
        team = India_2010_2012;
        teamPlayers = new List<TeamPlayer>();
		teamPlayers.Add(new TeamPlayer("Virat", "Kohli", "India", "IND", 5, 1f, 0.5f, true, 1, 1, 5, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Murali", "Vijay", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Suresh", "Raaina", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Shikar", "Dhavan", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, true, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Mahindra", "Dhonni", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Sachiin", "Tendulkarr", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 2, 4, false, false, false, true, BowlingStyle.OFF_SPIN));
		teamPlayers.Add(new TeamPlayer("Yuvraaj", "Singh", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 1, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Ravichanndran", "Ashvin", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Saurabh", "Tiwari", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 4, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Pravin", "Kumaar", "India", "IND", 4, 0.5f, 0.5f, true, 1, 1, 3, 3, false, false, false, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Aashish", "Nehraa", "India", "IND", 4, 0.5f, 0.5f, false, 1, 1, 2, 3, false, false, false, true, BowlingStyle.FAST));
		team.teamPlayers = teamPlayers;


		//Team 2
        team = Aus_2016_2017;
        teamPlayers = new List<TeamPlayer>();
		teamPlayers.Add(new TeamPlayer("James", "Patinson", "Australia", "AUS", 4, 0.5f, 0.5f, false, 2, 2, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Pat", "Cumins", "Australia", "AUS", 4, 0.5f, 0.5f, true, 1, 1, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Mitchell", "Stark", "Australia", "AUS", 4, 0.5f, 0.5f, false, 1, 1, 1, 4, false, false, true, false, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Josh", "Hazelwood", "Australia", "AUS", 4, 0.5f, 0.5f, false, 2, 2, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Adem", "Zampa", "Australia", "AUS", 4, 0.5f, 0.5f, true, 3, 3, 1, 4, false, false, true, true, BowlingStyle.LEG_SPIN));
		teamPlayers.Add(new TeamPlayer("Glen", "Maxwel", "Australia", "AUS", 4, 0.5f, 0.5f, true, 1, 1, 1, 3, false, false, true, true, BowlingStyle.OFF_SPIN));
		team.teamPlayers = teamPlayers;

        // This roster has the same values as Aus_2016_2017, but it is built as separate objects.
        team = Aus_2013_2015;
        teamPlayers = new List<TeamPlayer>();
		teamPlayers.Add(new TeamPlayer("James", "Patinson", "Australia", "AUS", 4, 0.5f, 0.5f, false, 2, 2, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Pat", "Cumins", "Australia", "AUS", 4, 0.5f, 0.5f, true, 1, 1, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Mitchell", "Stark", "Australia", "AUS", 4, 0.5f, 0.5f, false, 1, 1, 1, 4, false, false, true, false, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Josh", "Hazelwood", "Australia", "AUS", 4, 0.5f, 0.5f, false, 2, 2, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Adem", "Zampa", "Australia", "AUS", 4, 0.5f, 0.5f, true, 3, 3, 1, 4, false, false, true, true, BowlingStyle.LEG_SPIN));
		teamPlayers.Add(new TeamPlayer("Glen", "Maxwel", "Australia", "AUS", 4, 0.5f, 0.5f, true, 1, 1, 1, 3, false, false, true, true, BowlingStyle.OFF_SPIN));
		team.teamPlayers = teamPlayers;


        team = Aus_2010_2012;
        teamPlayers = new List<TeamPlayer>();
		teamPlayers.Add(new TeamPlayer("Clintt", "McKaay", "Australia", "AUS", 4, 0.5f, 0.5f, false, 2, 2, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Jon", "Hastings", "Australia", "AUS", 4, 0.5f, 0.5f, true, 1, 1, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Mitchell", "Stark", "Australia", "AUS", 4, 0.5f, 0.5f, false, 1, 1, 1, 4, false, false, true, false, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("James", "Hopes", "Australia", "AUS", 4, 0.5f, 0.5f, false, 2, 2, 1, 4, false, false, true, true, BowlingStyle.FAST));
		teamPlayers.Add(new TeamPlayer("Nathen", "Hauritz", "Australia", "AUS", 4, 0.5f, 0.5f, true, 3, 3, 1, 4, false, false, true, true, BowlingStyle.LEG_SPIN));
		teamPlayers.Add(new TeamPlayer("Steeve", "Smith", "Australia", "AUS", 4, 0.5f, 0.5f, true, 1, 1, 1, 3, false, false, true, true, BowlingStyle.OFF_SPIN));
		team.teamPlayers = teamPlayers;

    }

    /// <summary>
    /// Maps level.matchYear to a roster: 2010 to 2012 gives India_2010_2012, 2013 to 2015 gives
    /// India_2013_2015, and any other year gives India_2016_2017. For example, 2014 returns
    /// India_2013_2015, while 2008 or 2019 returns India_2016_2017.
    /// </summary>
    TeamDef getPlayerTeam(LevelDef level)
    {
        if (level.matchYear == 2010 || level.matchYear == 2011 || level.matchYear == 2012)
        {
            return India_2010_2012;
        }
        else if (level.matchYear == 2013 || level.matchYear == 2014 || level.matchYear == 2015)
        {
            return India_2013_2015;
        }
        return India_2016_2017;
    }

    /// <summary>
    /// Uses the same year bands as getPlayerTeam and reads the same level, so both sides always
    /// come from the same band; for example, 2011 pairs India_2010_2012 with Aus_2010_2012.
    /// </summary>
    TeamDef getOpponentTeam(LevelDef level)
    {
        if (level.matchYear == 2010 || level.matchYear == 2011 || level.matchYear == 2012)
        {
            return Aus_2010_2012;
        }
        else if (level.matchYear == 2013 || level.matchYear == 2014 || level.matchYear == 2015)
        {
            return Aus_2013_2015;
        }
        return Aus_2016_2017;
    }


}
