/*
 * Draws the race HUD with two skins: speed, elapsed time, distance travelled and coin count. Start
 * resets shared static state for a new race and caches Race_Manager and RaceUIMobileSample from
 * the same GameObject. Update finds the player's Racer_Detail. OnGUI reads the speed, passes it to
 * cameraView.vehSpeed, and adds up distance, which other code can read through the static
 * roundedDistance.
 */
using UnityEngine;
using RacingGameKit;
using System.Collections.Generic;
using System;

public class _hudUI : MonoBehaviour {

	public GUISkin hudGUI;
    public GUISkin hudGUI1;
    public GUISkin hudGUI2;
    public float btnXpos = 10;
	public float btnYpos = 10;
	public float hieght = 100;
	public float width = 100;
	public string name = string.Empty;
    Race_Manager _RaceManager;

    List<Racer_Detail> RacerList;
    Racer_Detail PlayerDetails;
    bool PlayerChecked;

    RaceUIMobileSample _instance;
    public float PlayerSpeed;

    double distance;
    public static bool ShowWrongWay;
    public static float Timer_dallelix;
    public static bool ShowAir;
    
	public _hudUI(float x, float y, float w, float h, string names){
		x = btnXpos;
		y = btnYpos;
		w = width;
		h = hieght;
		names = name;
	}
    public static int roundedDistance=0;
    void Start()
    {
        CarCollider.openGates = true;
        ShowAir = false;
        ShowWrongWay = false;
        distance = 0;
        currencyPickUp.coins = 0;
        PlayerChecked = false;
        // Both components must be on this same GameObject, because OnGUI uses them on every call.
        _RaceManager = this.transform.GetComponent(typeof(Race_Manager)) as Race_Manager;
        _instance = transform.GetComponent("RaceUIMobileSample") as RaceUIMobileSample;
        RacerList = _RaceManager.RegisteredRacers;

    }
    void Update()
    {
        if (!PlayerChecked)
        {

            // Repeats every frame until a player is registered; the loop does not stop at the
            // first match, so with several players the last one found is kept.
            for (int i = 0; i < RacerList.Count; i++)
            {
                if (RacerList[i].IsPlayer == true)
                {
                    PlayerDetails = RacerList[i];
                    PlayerChecked = true;

                }
            }
        }


       
    }
	void OnGUI(){

        GUI.skin = hudGUI;
        // Font size scales with screen width, for example 700 pixels gives 20 through integer
        // division.
        GUI.skin.label.fontSize = Screen.width / 35;
       GUI.Label (new Rect (((Screen.width / (1.74f))), ((Screen.height / 250)), 199.98f, 36.19f), "" + string.Format("{0:0}", _instance.PlayerSpeed));
         
		cameraView.vehSpeed = _instance.PlayerSpeed;
            GUI.Label(new Rect(((Screen.width / (1.41f))), ((Screen.height / 250)), 199.98f, 36.19f), "" + _instance.FormatTime(_RaceManager.TimeTotal, false, 2));

        // Total time divided by 70 and rounded to two places, for example 140 seconds gives 2.00.
        Timer_dallelix = (float)Math.Round(_RaceManager.TimeTotal / 70, 2);
        // OnGUI runs once per GUI event, so counting only Repaint adds distance once per frame.
        // Wrong-way display or a timeScale of 0 pauses it. Dividing by 3.6 treats speed as km/h,
        // so 72 over a 0.02 s frame adds 0.4.
        if(!ShowWrongWay && Time.timeScale!=0 && Event.current.type == EventType.Repaint)
        distance=distance + (_instance.PlayerSpeed * Time.deltaTime) / 3.6f;
        roundedDistance = (int)System.Math.Round(distance, 0);
        
		GUI.Label (new Rect (((Screen.width / 3)), ((Screen.height / 250)), 199.98f, 36.19f), ": " + roundedDistance);
        // The second skin's label is resized too, because each GUISkin has its own label style.
        GUI.skin = hudGUI2;
       
        GUI.skin.label.fontSize = Screen.width / 35;
        GUI.Label(new Rect(((Screen.width / (2.2f))), ((Screen.height / 14)), 199.98f, 36.19f), " : " + currencyPickUp.coins);
		
	}
}
