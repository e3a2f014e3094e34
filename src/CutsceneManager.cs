using UnityEngine; using System.Collections; using TMPro; using DG.Tweening;

/// <summary>
/// Plays the wicket walk-off and walk-in: reparents both batsmen under one object, moves the camera
/// and banners, then restores everything and resumes play.
/// </summary>
public class CutsceneManager : MonoBehaviour
{

	public static CutsceneManager instance;
	public GameObject batsman;
	public GameObject nonStriker;
	public GameObject outgoingIncomingObject;
	public GameObject characterControllersParent;
	public TextMeshProUGUI batsmanName;
	public TextMeshProUGUI battingStyle;
	public bool cutsceneEndPlayed;
	public bool isInterstitalClosed;
	public int cutsceneShownCount;

	[Header("Ad Variables")]
	public int numberOfWicketsBeforeAd = 3;

	void Awake(){
		instance = this;
		cutsceneShownCount = 0;
        getWicketIntervalFromGameConfig();
	}

	void Update(){
		if (isInterstitalClosed) {
			isInterstitalClosed = false;
			// Resume the game
			Time.timeScale = 1f;
		}
	}

	/// <summary>
	/// Ad check runs only in career mode or when no mode is set.
	/// </summary>
	public void playBatsmanOutCutscene(){
        if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE
            || SuperGameManager.instance.currentGame == SuperGameManager.GameModes.NONE)
        {
            checkAndShowInterstitalAd();
        }

		//Reset Incoming Object position
		completeResetPosition(outgoingIncomingObject.transform);

		// Parenting both figures under one object lets a single transform place the outgoing and
		// incoming pair.
		batsman.transform.parent = outgoingIncomingObject.transform;
		nonStriker.transform.parent = outgoingIncomingObject.transform;
		nonStriker.transform.localPosition = new Vector3(-0.330f,0,-2.65f);
		nonStriker.transform.localEulerAngles = new Vector3(0f,180f,0f);

		//Set correct position for Outgoing Object
		outgoingIncomingObject.transform.position = new Vector3(0,0f,4.7f);
		outgoingIncomingObject.transform.localEulerAngles = new Vector3(0,180f,0);

		//Usually Camera goes on cutscene, so VFX never worked. We then change its postion so its visible.
		Camera.main.GetComponent<CameraController>().cameraSnapTo(new Vector3(-1f,0.3f,7.4f), new Vector3(5,60,0), 60);
		//Usually CameraFacing goes on cutscene, so VFX never worked. We then invert camera scale so its visible.
		Camera.main.GetComponent<InvertCamera>().switchCamera(true);
		Camera.main.GetComponent<CameraController>().playerOutAnimation();

		//Invert banners
		StadiumManager.instance.invertBanners (true);
		
		FullGameUI.instance.showCutsceneUI(true);
		cutsceneEndPlayed = false;

		batsman.GetComponent<BatsmanController>().playOutgoingCutscene();
		nonStriker.GetComponent<NonStrikerController>().playIncomingCutscene();
		// Ends the cutscene after 4 seconds; skipCutscene cancels this call, so it cannot end the
		// cutscene of a later wicket.
		this.Invoke ("endCutscene", 4.0f);
	}

	public void changeBatsmanAppearance(TeamPlayer player){
		KitColor.instance.setBatsmanFeatures (player);
	}

	public void changeNonStrikerAppearance(TeamPlayer player){
		KitColor.instance.setNonStrikerFeatures (player);
		// Banner shows the incoming batsman, so the non-striker's name and hand are used here.
		batsmanName.text = player.GetFullName ().ToUpper();
		battingStyle.text = player.isBattingRightHanded ? "RIGHT HANDED BATSMAN" : "LEFT HANDED BATSMAN";
     }

	public void skipCutscene(){
		CancelInvoke ("endCutscene");
		endCutscene ();
	}

	/// <summary>
	/// Guarded by cutsceneEndPlayed so the timed Invoke and a manual skip together resume the game
	/// only once.
	/// </summary>
	public void endCutscene(){

		if (!cutsceneEndPlayed) {
			
			cutsceneEndPlayed = true;
			// Stops tweens tagged "cutsceneCam" before resetting positions so they cannot move the
			// camera afterwards.
			DOTween.Kill ("cutsceneCam",false);

			//Old Images back in place.
			completeResetPosition(outgoingIncomingObject.transform);

			//Reset to the character controller as the parent
			batsman.transform.parent = characterControllersParent.transform;
			nonStriker.transform.parent = characterControllersParent.transform;

			//Reset position of character controller
			completeResetPosition(batsman.transform);
			completeResetPosition(nonStriker.transform);

			//Hide outgoing incoming like banner
			FullGameUI.instance.showCutsceneUI(false);

			//Call manager to continue game.
			FullGameManager.instance.resumeFromNewBatsmanCutscene();
		}
	}

	/**
	 * For some random reason VfxManager is not showing after short cut scene effect. So, to diaplay it we then set its container object to camera.
	 * This function is to reset all strange changes made to get around it.
	 */
	void completeResetPosition(Transform t){
		// Sets world position and local rotation to zero; scale is left unchanged.
		t.position = Vector3.zero;
		t.localEulerAngles = Vector3.zero;
	}

    void getWicketIntervalFromGameConfig()
    {
        numberOfWicketsBeforeAd = 3;
    }

    /// <summary>
    /// Every numberOfWicketsBeforeAd-th cutscene pauses the game and shows an interstitial; Update
    /// resumes the game once it is closed.
    /// </summary>
    void checkAndShowInterstitalAd()
    {
        cutsceneShownCount++;
        if (cutsceneShownCount % numberOfWicketsBeforeAd == 0)
        {
            Time.timeScale = 0f;
            Ads.Interstitial.Show(() => isInterstitalClosed = true);
        }
    }

}
