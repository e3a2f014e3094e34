/*
 * Builds, loads and saves the persistent player state and the built-in level tables. A single
 * PlayerDataManager survives scene loads, and on Start it either creates fresh data with starting
 * coins or reads PlayerData.dat. It then merges the level definitions coded here into the player's
 * level list, rebuilds the reward table, and writes everything back to disk. Saved data is a
 * PlayerData, serialized to a string, kept inside PlayerDataSaveWrapperV1, and stored through
 * MySerializer. The store inventory moves between StoreManager's static StoreInventory and
 * PlayerData on every save and load. Other scripts read the static instance and wait for
 * finishedLoadingSaveData before touching playerData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs as a scene component that persists across scenes. Its Start performs the whole load, merge
/// and save sequence once for the surviving instance.
/// </summary>
public class PlayerDataManager : MonoBehaviour
{
    /// <summary>
    /// Holds the surviving manager. It is set only in Awake, by the first instance to wake, and it
    /// is never cleared here.
    /// </summary>
    public static PlayerDataManager instance;
    /// <summary>
    /// Becomes true only after Start has loaded or created playerData, merged the level definitions
    /// and saved. Until then playerData may be null or may lack its level list.
    /// </summary>
    public static bool finishedLoadingSaveData;
    /// <summary>
    /// Records the build index of the scene that was active when Start ran, not the scene that is
    /// active later.
    /// </summary>
    public int startingSceneNumber;
    //Variable to save player data
    public PlayerData playerData;

    /// <summary>
    /// Maps a level number to its reward entry. The table is rebuilt in memory on each launch and
    /// is not part of PlayerData, so it is never written to the save file.
    /// </summary>
    public Dictionary<int, LevelCompletionResouceStruct> levelCompResourceDict = new Dictionary<int, LevelCompletionResouceStruct>();
    /// <summary>
    /// Nothing in this class assigns this field. It stays null until other code sets it.
    /// </summary>
    public LevelDef selectedLevel;

    /// <summary>
    /// Because the check uses the static instance, the first copy to wake becomes the singleton no
    /// matter which scene it was placed in.
    /// </summary>
    private void Awake()
    {
        //Lets others find this game manager in the scene in any script by using 'instance' to access its functions and variables
        Debug.LogWarning(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        // Only the first instance survives scene loads. Later copies are destroyed immediately, so
        // their Start never runs and the data is not reloaded. Only the surviving instance clears
        // the static loaded flag, so a duplicate leaves the loaded data marked as loaded.
        if (instance == null)
        {
            // Clears the flag before Start runs, so readers in the first scene do not see a stale
            // true value from a static that outlived an earlier play session.
            finishedLoadingSaveData = false;
            instance = this;
            // Keeps this GameObject alive through scene changes, so playerData stays in memory
            // across scenes.
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            // Uses DestroyImmediate instead of Destroy so that the duplicate is gone within this
            // same Awake call, before any of its other callbacks can run.
            DestroyImmediate(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Is read in Start, after Awake, so it reflects the scene that is active on the first
        // frame of the surviving instance.
        startingSceneNumber = SceneManager.GetActiveScene().buildIndex;
        // The first session always starts from fresh data, even when a save file exists, and an
        // existing file is overwritten by the SaveData call below. Every later session reads from
        // disk.
        if (SessionTracker.SessionNumber == 1)
        {
            // Creates empty collections before AddFirstStartData runs. The starting coins are
            // granted through StoreManager, not written to playerData directly, and they reach
            // playerData only through the SaveData call below.
            playerData = new PlayerData();
            // Runs only in the first session, so the starting coin grant happens once per fresh
            // profile and is not repeated on later launches.
            AddFirstStartData();
        }
        else
        {
            // If no save file exists, LoadData also falls back to an empty PlayerData, so in both
            // branches playerData is non-null before the merge below.
            LoadData();
        }

        // Must run after playerData exists because CheckAndUpdate reads playerData.gameLevels. It
        // also must run only once per instance, because the reward table uses Dictionary.Add,
        // which throws on keys that are already present.
        UpdateGameData();
        // Saves right away so that the merged level list, and on a first session the starting
        // coins, are on disk before play begins.
        SaveData();
        // Set last, so a reader that sees true is guaranteed that playerData is loaded, merged and
        // saved.
        finishedLoadingSaveData = true;
        Debug.LogWarning("Finished Loading player data - " + finishedLoadingSaveData);
    }
    

    //Saves player data to a file in their device
    public void SaveData()
    {
        // Logs the class and method name through reflection at each call.
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        //Add or update anything the manager needs to save
        Debug.LogWarning("Saving Player Data");
        // Copies StoreManager's static inventory into playerData before serializing, so the save
        // always reflects the store's current state and not whatever playerData held before.
        playerData.StoreInventory = StoreManager.StoreInventory;

        // PlayerData is serialized to a string first and then stored inside the versioned wrapper.
        // LoadData must unwrap it the same way.
        // The file name must match the one that LoadData checks for under persistentDataPath.
        MySerializer.Save("PlayerData.dat", new PlayerDataSaveWrapperV1(StringSerializationAPI.Serialize(typeof(PlayerData), playerData)));
    }
    //Loads player data from file
    public void LoadData()
    {
        Debug.Log(GetType().Name + "  " + System.Reflection.MethodBase.GetCurrentMethod().Name);
        // The existence check below builds the full path itself. MySerializer.Load is given only
        // the file name, so the two must resolve to the same location for the check to be
        // meaningful.
        string path = Application.persistentDataPath; //The directory wher game files are stored in your device

        // A missing file is treated as having no save, and no error is raised.
        if (System.IO.File.Exists(path + "/PlayerData.dat"))
        {//PlayerData.dat exists
            Debug.LogWarning("Save File found");

            // Reverses SaveData's steps in the opposite order: first load the wrapper, then take
            // its string, then deserialize that string as PlayerData.
            playerData = StringSerializationAPI.Deserialize(typeof(PlayerData), MySerializer.Load<PlayerDataSaveWrapperV1>("PlayerData.dat").playerDataString) as PlayerData;
            // Pushes the loaded inventory back into StoreManager's static field. From this point
            // the store works on the object that was read from disk.
            StoreManager.StoreInventory = playerData.StoreInventory;

        }
        else
        {//PlayerData.dat does not exist
            Debug.LogWarning("Save File does not exist");
            // Starts with empty levels and an empty inventory. StoreManager.StoreInventory is left
            // as it was, and the next SaveData copies it into this object.
            playerData = new PlayerData();

        }

    }
    /// <summary>
    /// Sets up the store and grants the starting coin balance. It is called only for session 1,
    /// before the first save.
    /// </summary>
    private void AddFirstStartData()
    {
        // Guards the InitializeStoreItems call below. Debug.Break only pauses play in the Unity
        // editor, and execution then continues to the next line.
        if (StoreManager.instance == null)
        {
            Debug.LogWarning("Store Manager not found");
            Debug.Break();
        }
        // Must run before Give so that the store's items exist when coins are credited.
        StoreManager.instance.InitializeStoreItems();

        // Credits the configured starting balance to the coins item through StoreManager, not to
        // playerData. SaveData copies it over later.
        StoreManager.Give(StoreManager.COINS_ITEM_ID, ObtariaConfig.STARTING_COIN_BALANCE);
        
    }

    #region Update Game Data
    /// <summary>
    /// Combines the two table builders. Both are safe to run against loaded data, but the reward
    /// builder cannot run twice on one instance because it uses Add.
    /// </summary>
    public void UpdateGameData()
    {
        // Fills levelCompResourceDict, which has no dependency on playerData.
        UpdateLevelCompletionResource();
        // Merges the level definitions into playerData.gameLevels, so playerData must already be
        // assigned.
        UpdateLevelDetails();
    }
    //Add or Update new game data here
    private void UpdateLevelCompletionResource()
    {
        // Each key equals the first constructor argument of its entry. To change a level's values,
        // edit the entry in place. Adding the same key a second time throws an ArgumentException.
        levelCompResourceDict.Add(1, new LevelCompletionResouceStruct(1, 50, 100, 150, 0));
        levelCompResourceDict.Add(2, new LevelCompletionResouceStruct(2, 50, 100, 150, 0));
        levelCompResourceDict.Add(3, new LevelCompletionResouceStruct(3, 50, 100, 150, 0));
        levelCompResourceDict.Add(4, new LevelCompletionResouceStruct(4, 50, 100, 150, 0));
        // Levels 5 to 10 share one set of values, 100, 150 and 200. Levels 1 to 4 use 50, 100 and
        // 150, and the last argument is 0 in every entry.
        levelCompResourceDict.Add(5, new LevelCompletionResouceStruct(5, 100, 150, 200, 0));
        levelCompResourceDict.Add(6, new LevelCompletionResouceStruct(6, 100, 150, 200, 0));
        levelCompResourceDict.Add(7, new LevelCompletionResouceStruct(7, 100, 150, 200, 0));
        levelCompResourceDict.Add(8, new LevelCompletionResouceStruct(8, 100, 150, 200, 0));
        levelCompResourceDict.Add(9, new LevelCompletionResouceStruct(9, 100, 150, 200, 0));
        levelCompResourceDict.Add(10, new LevelCompletionResouceStruct(10, 100, 150, 200, 0));
        // Levels 11 to 20 share 150, 200 and 300.
        levelCompResourceDict.Add(11, new LevelCompletionResouceStruct(11, 150, 200, 300, 0));
        levelCompResourceDict.Add(12, new LevelCompletionResouceStruct(12, 150, 200, 300, 0));
        levelCompResourceDict.Add(13, new LevelCompletionResouceStruct(13, 150, 200, 300, 0));
        levelCompResourceDict.Add(14, new LevelCompletionResouceStruct(14, 150, 200, 300, 0));
        levelCompResourceDict.Add(15, new LevelCompletionResouceStruct(15, 150, 200, 300, 0));
        levelCompResourceDict.Add(16, new LevelCompletionResouceStruct(16, 150, 200, 300, 0));
        levelCompResourceDict.Add(17, new LevelCompletionResouceStruct(17, 150, 200, 300, 0));
        levelCompResourceDict.Add(18, new LevelCompletionResouceStruct(18, 150, 200, 300, 0));
        levelCompResourceDict.Add(19, new LevelCompletionResouceStruct(19, 150, 200, 300, 0));
        levelCompResourceDict.Add(20, new LevelCompletionResouceStruct(20, 150, 200, 300, 0));
        // Levels 21 to 30 share 200, 250 and 400.
        levelCompResourceDict.Add(21, new LevelCompletionResouceStruct(21, 200, 250, 400, 0));
        levelCompResourceDict.Add(22, new LevelCompletionResouceStruct(22, 200, 250, 400, 0));
        levelCompResourceDict.Add(23, new LevelCompletionResouceStruct(23, 200, 250, 400, 0));
        levelCompResourceDict.Add(24, new LevelCompletionResouceStruct(24, 200, 250, 400, 0));
        levelCompResourceDict.Add(25, new LevelCompletionResouceStruct(25, 200, 250, 400, 0));
        levelCompResourceDict.Add(26, new LevelCompletionResouceStruct(26, 200, 250, 400, 0));
        levelCompResourceDict.Add(27, new LevelCompletionResouceStruct(27, 200, 250, 400, 0));
        levelCompResourceDict.Add(28, new LevelCompletionResouceStruct(28, 200, 250, 400, 0));
        levelCompResourceDict.Add(29, new LevelCompletionResouceStruct(29, 200, 250, 400, 0));
        levelCompResourceDict.Add(30, new LevelCompletionResouceStruct(30, 200, 250, 400, 0));
        // Levels 31 to 39 share 300, 500 and 1000.
        levelCompResourceDict.Add(31, new LevelCompletionResouceStruct(31, 300, 500, 1000, 0));
        levelCompResourceDict.Add(32, new LevelCompletionResouceStruct(32, 300, 500, 1000, 0));
        levelCompResourceDict.Add(33, new LevelCompletionResouceStruct(33, 300, 500, 1000, 0));
        levelCompResourceDict.Add(34, new LevelCompletionResouceStruct(34, 300, 500, 1000, 0));
        levelCompResourceDict.Add(35, new LevelCompletionResouceStruct(35, 300, 500, 1000, 0));
        levelCompResourceDict.Add(36, new LevelCompletionResouceStruct(36, 300, 500, 1000, 0));
        levelCompResourceDict.Add(37, new LevelCompletionResouceStruct(37, 300, 500, 1000, 0));
        levelCompResourceDict.Add(38, new LevelCompletionResouceStruct(38, 300, 500, 1000, 0));
        levelCompResourceDict.Add(39, new LevelCompletionResouceStruct(39, 300, 500, 1000, 0));
        // Levels 40 to 50 share 500, 1000 and 1500.
        levelCompResourceDict.Add(40, new LevelCompletionResouceStruct(40, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(41, new LevelCompletionResouceStruct(41, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(42, new LevelCompletionResouceStruct(42, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(43, new LevelCompletionResouceStruct(43, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(44, new LevelCompletionResouceStruct(44, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(45, new LevelCompletionResouceStruct(45, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(46, new LevelCompletionResouceStruct(46, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(47, new LevelCompletionResouceStruct(47, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(48, new LevelCompletionResouceStruct(48, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(49, new LevelCompletionResouceStruct(49, 500, 1000, 1500, 0));
        levelCompResourceDict.Add(50, new LevelCompletionResouceStruct(50, 500, 1000, 1500, 0));
        // Levels 51 to 61 share 700, 1200 and 1800. The table has 61 keys, while
        // UpdateLevelDetails defines levels 1 to 49.
        levelCompResourceDict.Add(51, new LevelCompletionResouceStruct(51, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(52, new LevelCompletionResouceStruct(52, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(53, new LevelCompletionResouceStruct(53, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(54, new LevelCompletionResouceStruct(54, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(55, new LevelCompletionResouceStruct(55, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(56, new LevelCompletionResouceStruct(56, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(57, new LevelCompletionResouceStruct(57, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(58, new LevelCompletionResouceStruct(58, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(59, new LevelCompletionResouceStruct(59, 700, 1200, 1800, 0));
        levelCompResourceDict.Add(60, new LevelCompletionResouceStruct(60, 700, 1200, 1800, 0));
        // This is the highest key. A lookup for a level above 61 would not find an entry in this
        // table.
        levelCompResourceDict.Add(61, new LevelCompletionResouceStruct(61, 700, 1200, 1800, 0));
    }

    /// <summary>
    /// Passes every built-in level to CheckAndUpdate in ascending order. Because CheckAndUpdate
    /// treats a level's number as its 1-based position in the list, the order of these calls and
    /// the continuity of their numbers determine where each definition lands.
    /// </summary>
    private void UpdateLevelDetails()
    {

        // The leading numbers in these calls run 1, 2, 3 up to 49 with no gaps. Any new level
        // should be appended at the end with the next number, so that it is added to existing
        // saves and does not overwrite another level's slot.
        CheckAndUpdate(new LevelDef(
            1,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            305,
            ObjectiveType.BOUNDARY_COUNT,
            1,
            ObjectiveType.SCORE_WITH_VIRAT,
            7,
            "Match 1",
            "IND",
            "AUS",
            50,
            34,
            0,
            280,
            10,
            4,
            2017,
            "Sep 17, 2017",
            true
            ));
        
        CheckAndUpdate(new LevelDef(
            2,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            317,
            ObjectiveType.MAX_DOTS,
            20,
            ObjectiveType.SCORE_AGAINST_SPINNERS,
            10,
            "Match 2",
            "IND",
            "AUS",
            50,
            34,
            0,
            290,
            10,
            3,
            2017,
            "Sep 21, 2017",
            true
            ));
        
        CheckAndUpdate(new LevelDef(
            3,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            298,
            ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT,
            2,
            ObjectiveType.SCORE_AGAINST_PACERS,
            10,
            "Match 3",
            "IND",
            "AUS",
            50,
            35,
            0,
            268,
            10,
            3,
            2017,
            "Sep 24, 2017",
            true
            ));
        
        CheckAndUpdate(new LevelDef(
            4,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            300,
            ObjectiveType.WIN_WITH_WICKETS_LEFT,
            2,
            ObjectiveType.SCORE_WITH_OTHERS,
            10,
            "Match 4",
            "IND",
            "AUS",
            50,
            32,
            0,
            263,
            10,
            4,
            2017,
            "Sep 28, 2017",
            true
            ));
        
        
        CheckAndUpdate(new LevelDef(
            5,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            321,
            ObjectiveType.SIX_COUNT,
            1,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            11,
            "Match 5",
            "IND",
            "AUS",
            50,
            37,
            0,
            290,
            10,
            4,
            2017,
            "Oct 1, 2017",
            true
            ));
        
        CheckAndUpdate(new LevelDef(
            6,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            96,
            ObjectiveType.NO_HIT_WICKETS,
            0,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER,
            10,
            "Match 6",
            "IND",
            "AUS",
            20,
            3,
            0,
            53,
            10,
            1,
            2017,
            "Oct 7, 2017",
            true
            ));
        
        CheckAndUpdate(new LevelDef(
            7,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            102,
            ObjectiveType.WIN_WITH_BALLS_LEFT,
            3,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            12,
            "Match 7",
            "IND",
            "AUS",
            20,
            3,
            0,
            58,
            10,
            1,
            2017,
            "Oct 10, 2017",
            true
            ));

        CheckAndUpdate(new LevelDef(
            8,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            101,
            ObjectiveType.NO_LBWS,
            0,
            ObjectiveType.SCORE_WITH_OTHERS,
            20,
            "Match 8",
            "IND",
            "AUS",
            20,
            2,
            0,
            51,
            10,
            1,
            2017,
            "Oct 13, 2017",
            true
            ));


        // The category changes here from T20 to TEST, and the label text starts again from "Match
        // 1". Labels are display strings only, and the list position comes from the leading
        // number.
        CheckAndUpdate(new LevelDef(
            9,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            441,
            ObjectiveType.BOUNDARY_COUNT,
            4,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER,
            15,
            "Match 1",
            "IND",
            "AUS",
            90,
            70,
            0,
            381,
            10,
            4,
            2017,
            "Feb 23-25, 2017",
            true
            ));
        
        CheckAndUpdate(new LevelDef(
            10,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            202,
            ObjectiveType.MAX_DOTS,
            13,
            ObjectiveType.SCORE_WITH_VIRAT,
            26,
            "Match 2",
            "IND",
            "AUS",
            90,
            72,
            0,
            143,
            10,
            4,
            2017,
            "Mar 4-7, 2017",
            true
            ));

        CheckAndUpdate(new LevelDef(
            11,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            153,
            ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT,
            3,
            ObjectiveType.SCORE_WITH_OTHERS,
            15,
            "Match 3",
            "IND",
            "AUS",
            90,
            81,
            0,
            123,
            10,
            5,
            2017,
            "Mar 16-20, 2017",
            true
            ));

        CheckAndUpdate(new LevelDef(
            12,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            291,
            ObjectiveType.NO_HIT_WICKETS,
            0,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER,
            14,
            "Match 4",
            "IND",
            "AUS",
            90,
            81,
            0,
            260,
            10,
            3,
            2017,
            "Mar 25-28, 2017",
            true
            ));

        // The final boolean switches to false from this call onward, and it switches back to true
        // at a later group. Its meaning is set inside LevelDef.
        CheckAndUpdate(new LevelDef(
            13,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            310,
            ObjectiveType.SIX_COUNT,
            3,
            ObjectiveType.SCORE_AGAINST_PACERS,
            20,
            "Match 1",
            "IND",
            "AUS",
            50,
            36,
            0,
            256,
            10,
            4,
            2016,
            "Jan 12, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            14,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            309,
            ObjectiveType.CONSECUTIVE_SIX_COUNT,
            3,
            ObjectiveType.SCORE_WITH_OTHERS,
            22,
            "Match 2",
            "IND",
            "AUS",
            50,
            39,
            0,
            266,
            10,
            4,
            2016,
            "Jan 15, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            15,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            296,
            ObjectiveType.WIN_WITH_WICKETS_LEFT,
            2,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            19,
            "Match 3",
            "IND",
            "AUS",
            50,
            39,
            0,
            252,
            10,
            4,
            2016,
            "Jan 17, 2016",
            false
            ));


        CheckAndUpdate(new LevelDef(
            16,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            349,
            ObjectiveType.MAX_DOTS,
            15,
            ObjectiveType.SCORE_WITH_VIRAT,
            30,
            "Match 4",
            "IND",
            "AUS",
            50,
            38,
            0,
            298,
            10,
            4,
            2016,
            "Jan 20, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            17,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            331,
            ObjectiveType.BOUNDARY_COUNT,
            5,
            ObjectiveType.SCORE_WITH_VIRAT,
            35,
            "Match 5",
            "IND",
            "AUS",
            50,
            37,
            0,
            270,
            10,
            6,
            2016,
            "Jan 23, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            18,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            129,
            ObjectiveType.SIX_COUNT,
            4,
            ObjectiveType.SCORE_WITH_OTHERS,
            38,
            "Match 6",
            "IND",
            "AUS",
            20,
            5,
            0,
            53,
            10,
            6,
            2016,
            "Jan 26, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            19,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            155,
            ObjectiveType.MAX_DOTS,
            18,
            ObjectiveType.SCORE_AGAINST_SPINNERS,
            20,
            "Match 7",
            "IND",
            "AUS",
            20,
            8,
            0,
            91,
            10,
            4,
            2016,
            "Jan 29, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            20,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            168,
            ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT,
            3,
            ObjectiveType.SCORE_AGAINST_PACERS,
            36,
            "Match 8",
            "IND",
            "AUS",
            20,
            8,
            0,
            100,
            10,
            6,
            2016,
            "Jan 31, 2016",
            false
            ));

        CheckAndUpdate(new LevelDef(
            21,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            364,
            ObjectiveType.CONSECUTIVE_SIX_COUNT,
            3,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            15,
            "Match 1",
            "IND",
            "AUS",
            90,
            78,
            0,
            298,
            10,
            6,
            2014,
            "Dec 9-13, 2014",
            false
            ));

        CheckAndUpdate(new LevelDef(
            22,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            348,
            ObjectiveType.WIN_WITH_BALLS_LEFT,
            4,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER,
            18,
            "Match 2",
            "IND",
            "AUS",
            90,
            81,
            0,
            296,
            10,
            6,
            2014,
            "Dec 17-20, 2014",
            false
            ));


        CheckAndUpdate(new LevelDef(
            23,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            384,
            ObjectiveType.WIN_WITH_WICKETS_LEFT,
            2,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER,
            18,
            "Match 3",
            "IND",
            "AUS",
            90,
            80,
            0,
            326,
            10,
            5,
            2014,
            "Dec 26-30, 2014",
            false
            ));


        CheckAndUpdate(new LevelDef(
            24,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            349,
            ObjectiveType.MAX_DOTS,
            14,
            ObjectiveType.SCORE_WITH_LEFTIES,
            30,
            "Match 4",
            "IND",
            "AUS",
            90,
            79,
            0,
            277,
            10,
            4,
            2015,
            "Jan 6-10, 2015",
            false
            ));


        CheckAndUpdate(new LevelDef(
            25,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            268,
            ObjectiveType.WIN_WITH_BALLS_LEFT,
            8,
            ObjectiveType.SCORE_AGAINST_SPINNERS,
            40,
            "Match 5",
            "IND",
            "AUS",
            50,
            39,
            0,
            193,
            10,
            4,
            2015,
            "Jan 18, 2015",
            false
            ));


        CheckAndUpdate(new LevelDef(
            26,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            256,
            ObjectiveType.BOUNDARY_COUNT,
            7,
            ObjectiveType.SCORE_WITH_VIRAT,
            50,
            "Match 6",
            "IND",
            "AUS",
            50,
            38,
            0,
            172,
            10,
            5,
            2015,
            "Jan 20, 2015",
            false
            ));


        CheckAndUpdate(new LevelDef(
            27,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            192,
            ObjectiveType.CONSECUTIVE_SIX_COUNT,
            4,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            20,
            "Match 1",
            "IND",
            "AUS",
            20,
            10,
            0,
            115,
            10,
            5,
            2013,
            "Oct 10, 2013",
            true
            ));

        CheckAndUpdate(new LevelDef(
            28,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            304,
            ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT,
            5,
            ObjectiveType.SCORE_WITH_OTHERS,
            46,
            "Match 2",
            "IND",
            "AUS",
            50,
            39,
            0,
            223,
            10,
            5,
            2013,
            "Oct 13, 2013",
            true
            ));


        CheckAndUpdate(new LevelDef(
            29,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            360,
            ObjectiveType.WIN_WITH_WICKETS_LEFT,
            3,
            ObjectiveType.SCORE_AGAINST_PACERS,
            42,
            "Match 3",
            "IND",
            "AUS",
            50,
            40,
            0,
            282,
            10,
            4,
            2013,
            "Oct 16, 2013",
            true
            ));

        CheckAndUpdate(new LevelDef(
            30,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            304,
            ObjectiveType.SIX_COUNT,
            7,
            ObjectiveType.SCORE_WITH_LEFTIES,
            40,
            "Match 4",
            "IND",
            "AUS",
            50,
            39,
            0,
            214,
            10,
            6,
            2013,
            "Oct 19, 2013",
            true
            ));


        CheckAndUpdate(new LevelDef(
            31,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            295,
            ObjectiveType.WIN_WITH_WICKETS_LEFT,
            1,
            ObjectiveType.SCORE_WITH_VIRAT,
            60,
            "Match 5",
            "IND",
            "AUS",
            50,
            37,
            0,
            187,
            10,
            6,
            2013,
            "Oct 23, 2013",
            true
            ));

        CheckAndUpdate(new LevelDef(
            32,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            300,
            ObjectiveType.CONSECUTIVE_BOUNDARY_COUNT,
            8,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER,
            20,
            "Match 6",
            "IND",
            "AUS",
            50,
            38,
            0,
            196,
            10,
            7,
            2013,
            "Oct 26, 2013",
            true
            ));


        CheckAndUpdate(new LevelDef(
            33,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            351,
            ObjectiveType.MAX_DOTS,
            10,
            ObjectiveType.SCORE_WITH_LEFTIES,
            50,
            "Match 7",
            "IND",
            "AUS",
            50,
            39,
            0,
            250,
            10,
            6,
            2013,
            "Oct 30, 2013",
            true
            ));


        CheckAndUpdate(new LevelDef(
            34,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            383,
            ObjectiveType.BOUNDARY_COUNT,
            9,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER,
            26,
            "Match 8",
            "IND",
            "AUS",
            50,
            40,
            0,
            285,
            10,
            6,
            2013,
            "Nov 2, 2013",
            true
            ));


        CheckAndUpdate(new LevelDef(
            35,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            292,
            ObjectiveType.CONSECUTIVE_SIX_COUNT,
            5,
            ObjectiveType.SCORE_WITH_OTHERS,
            65,
            "Match 1",
            "IND",
            "AUS",
            90,
            79,
            0,
            177,
            10,
            6,
            2011,
            "Dec 26-29, 2011",
            false
            ));

        CheckAndUpdate(new LevelDef(
            36,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            351,
            ObjectiveType.WIN_WITH_BALLS_LEFT,
            12,
            ObjectiveType.SCORE_AGAINST_SPINNERS,
            55,
            "Match 2",
            "IND",
            "AUS",
            90,
            79,
            0,
            240,
            10,
            7,
            2012,
            "Jan 3-6, 2012",
            false
            ));


        CheckAndUpdate(new LevelDef(
            37,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            369,
            ObjectiveType.WIN_WITHOUT_BOUNDARY,
            0,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_PACER,
            16,
            "Match 3",
            "IND",
            "AUS",
            90,
            79,
            0,
            252,
            10,
            5,
            2012,
            "Jan 13-15, 2012",
            false
            ));


        CheckAndUpdate(new LevelDef(
            38,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            300,
            ObjectiveType.SIX_COUNT,
            9,
            ObjectiveType.SCORE_AGAINST_PACERS,
            50,
            "Match 4",
            "IND",
            "AUS",
            90,
            77,
            0,
            159,
            10,
            5,
            2012,
            "Jan 24-28, 2012",
            false
            ));


        CheckAndUpdate(new LevelDef(
            39,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            172,
            ObjectiveType.WIN_ON_LAST_BALL,
            0,
            ObjectiveType.SCORE_WITH_OTHERS,
            90,
            "Match 5",
            "IND",
            "AUS",
            20,
            7,
            0,
            24,
            10,
            6,
            2012,
            "Feb 1, 2012",
            false
            ));

        CheckAndUpdate(new LevelDef(
            40,
            MatchCategory.T20,
            ObjectiveType.RUN_TARGET,
            162,
            ObjectiveType.MAX_DOTS,
            6,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER_SPINNER,
            26,
            "Match 6",
            "IND",
            "AUS",
            20,
            9,
            0,
            31,
            10,
            5,
            2012,
            "Feb 3, 2012",
            false
            ));

        CheckAndUpdate(new LevelDef(
            41,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            277,
            ObjectiveType.BOUNDARY_COUNT,
            12,
            ObjectiveType.SCORE_AGAINST_SPINNERS,
            75,
            "Match 7",
            "IND",
            "AUS",
            50,
            39,
            0,
            139,
            10,
            5,
            2012,
            "Feb 5, 2012",
            false
            ));

        CheckAndUpdate(new LevelDef(
            42,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            340,
            ObjectiveType.WIN_WITH_BALLS_LEFT,
            16,
            ObjectiveType.SCORE_AGAINST_PACERS,
            70,
            "Match 8",
            "IND",
            "AUS",
            50,
            35,
            0,
            144,
            10,
            7,
            2012,
            "Feb 8, 2012",
            false
            ));

        CheckAndUpdate(new LevelDef(
            43,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            289,
            ObjectiveType.MAX_DOTS,
            4,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            23,
            "Match 9",
            "IND",
            "AUS",
            50,
            38,
            0,
            137,
            10,
            8,
            2012,
            "Feb 12, 2012",
            false
            ));

        CheckAndUpdate(new LevelDef(
            44,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            253,
            ObjectiveType.WIN_WITH_WICKETS_LEFT,
            1,
            ObjectiveType.SCORE_WITH_VIRAT,
            100,
            "Match 10",
            "IND",
            "AUS",
            50,
            36,
            0,
            66,
            10,
            6,
            2012,
            "Feb 26, 2012",
            false
            ));

        // This call passes two arguments beyond where the other calls stop. LevelDef must
        // therefore offer either an overload or optional trailing parameters, and every other call
        // uses the shorter form.
        CheckAndUpdate(new LevelDef(
            45,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            290,
            ObjectiveType.SIX_COUNT,
            11,
            ObjectiveType.SCORE_AGAINST_SPINNERS,
            100,
            "Match 1",
            "IND",
            "AUS",
            50,
            37,
            0,
            100,
            10,
            7,
            2010,
            "Oct 17, 2010",
            true,
            string.Empty,
            true
            ));

        CheckAndUpdate(new LevelDef(
            46,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            283,
            ObjectiveType.WIN_ON_LAST_BALL,
            0,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            27,
            "Match 2",
            "IND",
            "AUS",
            50,
            38,
            0,
            112,
            10,
            6,
            2010,
            "Oct 20, 2010",
            true
            ));

        CheckAndUpdate(new LevelDef(
            47,
            MatchCategory.ODI,
            ObjectiveType.RUN_TARGET,
            317,
            ObjectiveType.CONSECUTIVE_SIX_COUNT,
            6,
            ObjectiveType.SCORE_WITH_LEFTIES,
            85,
            "Match 3",
            "IND",
            "AUS",
            50,
            39,
            0,
            148,
            10,
            6,
            2010,
            "Oct 24, 2010",
            true
            ));

        CheckAndUpdate(new LevelDef(
            48,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            331,
            ObjectiveType.BOUNDARY_COUNT,
            14,
            ObjectiveType.SCORE_OVER_X_IN_ANY_OVER,
            30,
            "Match 4",
            "IND",
            "AUS",
            90,
            78,
            0,
            140,
            10,
            7,
            2010,
            "Oct 1-5, 2010",
            true
            ));

        // This is the last definition. If a save holds more levels than are defined here,
        // CheckAndUpdate is never called for the extra ones, so they stay in the list unchanged
        // and are not removed.
        CheckAndUpdate(new LevelDef(
            49,
            MatchCategory.TEST,
            ObjectiveType.RUN_TARGET,
            339,
            ObjectiveType.NO_LBWS,
            0,
            ObjectiveType.SCORE_AGAINST_PACERS,
            100,
            "Match 5",
            "IND",
            "AUS",
            90,
            79,
            0,
            167,
            10,
            7,
            2010,
            "Oct 9-13, 2010",
            true
            ));
    }

    //This method checks if the level is present in existing data. If not present it adds it.
    // If present it doesn't lose previously earned data
    void CheckAndUpdate(LevelDef lvl)
    {
        // Example with a fresh list of Count 0: level 1 gives 1 > 0, so it is appended at index 0.
        // With a save of 30 levels, level 12 gives 12 > 30 false and updates index 11, and level
        // 31 gives 31 > 30 and is appended at index 30.
        if(lvl.levelNumber > playerData.gameLevels.Count)
        {
            // Stores the passed definition object itself in the list. Whatever this method does to
            // it afterwards affects the stored entry.
            playerData.gameLevels.Add(lvl);
            // Resets progress on the element just appended, which is lvl itself. A newly added
            // level therefore starts with no progress, whatever lvl carried in.
            playerData.gameLevels[playerData.gameLevels.Count - 1].ResetLevelProgress();
        }else
        {
            // Index levelNumber - 1 is within range here, because levelNumber is at most Count. A
            // levelNumber of 0 or less would produce a negative index and throw.
            playerData.gameLevels[lvl.levelNumber - 1].UpdateLevelDefinition(lvl);
        }
    }
    #endregion
}

//This class holds all the data you will save
[Serializable]
public class PlayerData
{
    //the file containing this player's Virtual coins and items
    public Dictionary<string, VirtualItem> StoreInventory;

    /// <summary>
    /// Its position in the list is the level number minus one. CheckAndUpdate both relies on this
    /// order and keeps it.
    /// </summary>
    public List<LevelDef> gameLevels;

    //Constructor, what to do when a new PlayerData instance is created
    public PlayerData()
    {
        Debug.LogWarning("Player Data Empty Constructor called");
        // Starts empty, so a fresh PlayerData is never null here. In the first session it is
        // replaced by StoreManager's inventory when SaveData runs.
        StoreInventory = new Dictionary<string, VirtualItem>();

        // Starts empty, so that the first CheckAndUpdate call appends level 1 at index 0.
        gameLevels = new List<LevelDef>();
    }
}

/// <summary>
/// Is the object that MySerializer actually writes and reads. It carries PlayerData only as the
/// string produced by StringSerializationAPI.
/// </summary>
[Serializable]
public class PlayerDataSaveWrapperV1
{
    /// <summary>
    /// Holds PlayerData already serialized by StringSerializationAPI.Serialize. LoadData passes it
    /// back to StringSerializationAPI.Deserialize with the same type.
    /// </summary>
    public string playerDataString;
    //Constructor
    public PlayerDataSaveWrapperV1(string playerDataString)
    {
        // Stores the given string unchanged. Any string is accepted, and the content is
        // interpreted only when LoadData deserializes it.
        this.playerDataString = playerDataString;
    }
}
