/*
 * Drives the main menu. On each left click it casts a ray from the main camera and acts on the
 * name of the transform hit: loading scenes, opening Play Games screens, sharing, resetting
 * progress, or sliding the Options and Settings panels with iTween. openOptions and openSettings
 * are true while each panel sits at its starting x and false once it has slid across. Sliding one
 * panel across slides the other one back.
 */
using UnityEngine;

public class Menu_pg : MonoBehaviour
{
	public GameObject Options;
	public GameObject Settings;
	public static bool openOptions=true;
	public static bool openSettings=true;
	public static int levelNumberAddSetup;
	public AudioClip buttonSound;
	public AudioClip a3dambience;
	public static int showedtimes;
	public static int TotalCoins_dallelix;
	// Use this for initialization
	void Start ()
	{
		// levelNumberAddSetup is reset to 1 and passed to runActions. openSettings is not reset
		// here, so it keeps its value from an earlier menu visit.
		levelNumberAddSetup = 1;
		openOptions = true;
		// Static, so it counts menu loads for the whole session.
		showedtimes++;
		gameConfigs.mee.runActions(LoadXML.MENU_page,levelNumberAddSetup);
	}
	public bool inRange;
	public Plane groundPlane;
	public Transform markerObject;
	RaycastHit hit	= new RaycastHit();
	Ray ray	= new Ray();
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{ 
			// Clicks are ignored while the more-games view is showing.
			if(WebViewTest.ismoreGamesShowing)
				return;
			ray		= Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		if(hit.transform.name == "StartGame")
		{
			// Loads the upgarde scene directly, whereas upgarde_text goes through the Loading
			// scene with Loading.levelName set.
			Application.LoadLevel("upgarde");
		}	
		if(hit.transform.name == "google sign in")
		{
		Loading.loadNow=false;		Loading.levelName = "levelFailed";		Application.LoadLevel("Loading");
		}		
		if(hit.transform.name == "store_btn")
		{
			Application.LoadLevel("Store");
		}	
		if(hit.transform.name == "upgarde_text")
		{
		Loading.loadNow=false;		Loading.levelName = "upgarde";		Application.LoadLevel("Loading");
		}	
		print( hit.transform.name + " page name");
		if(hit.transform.name == "leader board" )
		{
		
			// When the player is not signed in, the click only starts authentication, and the
			// leaderboard opens on a later click.
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showLeaderboard( GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime );
			}
		}			
		if(hit.transform.name == "achievment" )
		{
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
			PlayGameServices.showAchievements();
			}
		}			
		if(hit.transform.name == "fb_btn" )
		{	
		  gameConfigs.postOnFacebook();
		}			
		if(hit.transform.name == "mg_btn" )
		{	
		  gameConfigs.moreGames();
		}			
		if(hit.transform.name == "rate_btn" )
		{	
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.futureracing3d");
		}			
		if(hit.transform.name == "reset_btn" )			
		{			
			// Zeroes best distance and score and marks vehicles 2 to 9 as Locked; vehicle 1 and
			// the other GameEnums keys are left as they are.
			PlayerPrefs.SetInt(GameEnums.BestDistance , 0);	
			PlayerPrefs.SetInt(GameEnums.totalScore , 0);	
			PlayerPrefs.SetString(GameEnums.Vehicles2Unlockedd,"Locked");
			PlayerPrefs.SetString(GameEnums.Vehicles3Unlockedd,"Locked");
			PlayerPrefs.SetString(GameEnums.Vehicles4Unlockedd,"Locked");	
			PlayerPrefs.SetString(GameEnums.Vehicles5Unlockedd,"Locked");	
			PlayerPrefs.SetString(GameEnums.Vehicles6Unlockedd,"Locked");	
			PlayerPrefs.SetString(GameEnums.Vehicles7Unlockedd,"Locked");	
			PlayerPrefs.SetString(GameEnums.Vehicles8Unlockedd,"Locked");	
			PlayerPrefs.SetString(GameEnums.Vehicles9Unlockedd,"Locked");			
		}			
		if(hit.transform.name == "options_page" &&openOptions)			
		{
			audio.PlayOneShot(buttonSound);
			openOptions=false;			
		iTween.MoveTo( Options, iTween.Hash("x", (-1f),"time",1.5,"delay",0,"easetype","easeInStrong"));	
		if(!openSettings)
		{	  openSettings = true;
			// Settings returns to x -1.642515 here but to -1.742515 when closed from its own
			// button.
			iTween.MoveTo( Settings, iTween.Hash("x", (-1.642515f),"time",1.5,"delay",0,"easetype","easeInStrong"));
		}
		}
		else if(hit.transform.name == "options_page" )		
		{
			audio.PlayOneShot(buttonSound);
			openOptions=true;	
		iTween.MoveTo( Options, iTween.Hash("x", (2.451012f),"time",1.5,"delay",0,"easetype","easeInStrong"));		
		}			
		if(hit.transform.name == "setting_bg" &&openSettings	)	
		{audio.PlayOneShot(buttonSound);
					print(" options position "+Settings.transform.position.x);
			openSettings=false;	
			iTween.MoveTo( Settings, iTween.Hash("x", (2f),"time",1.5,"delay",0,"easetype","easeInStrong"));	
			if(!openOptions)
			{	  openOptions = true;
				iTween.MoveTo( Options, iTween.Hash("x", (2.451012f),"time",1.5,"delay",0,"easetype","easeInStrong"));
			}
		}
		else if(hit.transform.name == "setting_bg" )		
		{
			audio.PlayOneShot(buttonSound);
			print(" options position ww "+Settings.transform.position.x);
			openSettings=true;	
			iTween.MoveTo( Settings, iTween.Hash("x", (-1.742515f),"time",1.5,"delay",0,"easetype","easeInStrong"));
		}			
		
		}
		
	}
	}
}
