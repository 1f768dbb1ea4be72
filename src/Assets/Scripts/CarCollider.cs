/*
 * Reacts to the triggers the car enters. Obstacles cost health and push the car back, camera
 * triggers swap the race camera to a wider view and back, and named gate triggers animate gate
 * objects with iTween and play a sound. All coordination goes through static fields, which every
 * instance shares and which outlive scene loads. An open trigger acts only while openGates is true
 * and then clears it, and its close trigger sets it again, so only one gate sequence runs at a
 * time.
 */
using UnityEngine;
using System.Collections;

public 
class CarCollider : MonoBehaviour
{
	public static bool openGates=true;
	/// <summary>
	/// These hold the gate moved by the last single-gate open trigger and its position before the
	/// move; gateTriggerClose0 snaps movedGate back to CorrectPos.
	/// </summary>
	public static Transform movedGate;
	public static Vector3 CorrectPos;
	/// <summary>
	/// Holds the open trigger entered last; gateTriggerClose0 reactivates it after the single-gate
	/// branches have deactivated it.
	/// </summary>
	public static GameObject openTrigger; 
	/// <summary>
	/// True while the normal camera settings are active; CamTrigger clears it and CamTriggerReset
	/// sets it, so each fires once per pair.
	/// </summary>
	public static bool changeCameraPos=true;
	public static float prevDist;
	public static float prevHeight;
	public static float prevGlbDist;
	public AudioClip collisionSound;
	public AudioClip doorsopen;
	public AudioClip pillars;
	/// <summary>
	/// Blocks repeated obstacle damage until enableHitting clears it 2 s after a hit.
	/// </summary>
	public static bool hittingObstacle;
	public AudioClip circlesRotating;
	GameObject Gate1;
	GameObject Gate2;

	RaceUIMobileSample _instance ;
	// Use this for initialization
	void Start ()
	{
		hittingObstacle=false;
		_instance = FindObjectOfType(typeof(RaceUIMobileSample)) as RaceUIMobileSample;
		Gate1 = GameObject.Find("Sgate1");
		Gate2 = GameObject.Find("Sgate2");
	}

	void Update()
	{
	}
		
	void OnCollisionEnter(Collision obj)
	{
		if(obj.gameObject.tag == "Dallelix_crash")
		{
		}
	}
	void OnTriggerEnter(Collider obj)
	{
		if(obj.gameObject.tag == "OBSTACLE"&&!hittingObstacle)
		{
			hittingObstacle=true;
			if(_instance)
			{
				print("Obstacleee  "+_instance.PlayerSpeed);
				// At 160 or more the health is set to zero, and the subtraction below still runs,
				// taking it below zero.
				if(_instance.PlayerSpeed>=160)
				{
					RGKCar_health.HealthLeftInstance=0;
				}
			}
			// The damage is deltaTime × 12 × HealthBalance clamped to 0..1. At 60 fps with a
			// HealthBalance of 1, that is about 0.2.
			RGKCar_health.HealthLeftInstance -= Time.deltaTime / .5f * Mathf.Clamp01(RGKCar_health.HealthBalance) * 6;
			
			StartCoroutine("enableHitting");
		}
		if(obj.gameObject.tag == "tracker" )
		{
			PathChanger.Main_pathChanger.SetActive(true);
		}
		// Runs for any trigger entered while the lock is set, including this obstacle itself, and
		// adds a one-off backward acceleration of 50 along the car's forward axis.
		if(hittingObstacle)
		{
			rigidbody.AddForce(rigidbody.transform.forward * -50, ForceMode.Acceleration);
		}

		if(obj.gameObject.name == "CamTrigger"&&changeCameraPos)
		{
			changeCameraPos=false;
			// Saves the current camera values so CamTriggerReset can restore them.
			prevDist =  cameraView._racecam.GameCameraSettings.Distance;
			prevHeight = cameraView._racecam.GameCameraSettings.Height;
			prevGlbDist = Globalvar.camDist;
			print(cameraView._racecam.GameCameraSettings.Distance+" : d  "+cameraView._racecam.GameCameraSettings.Height+" : h"+Globalvar.camDist);
			cameraView._racecam.GameCameraSettings.Distance = 20;
			cameraView._racecam.GameCameraSettings.Height = 8;
			Globalvar.camDist = 1000.5f;
		}

		if(obj.gameObject.name == "CamTriggerReset"&&!changeCameraPos)
		{
			changeCameraPos=true;
			cameraView._racecam.GameCameraSettings.Distance = prevDist;
			cameraView._racecam.GameCameraSettings.Height = prevHeight;
			Globalvar.camDist = prevGlbDist;
		}
		if( obj.gameObject.name == "gateTriggerOpen0"&&openGates)
		{
			openGates = false;
			// Integer Random.Range excludes the maximum and so gives 1..3. Index 0 of
			// GetComponentsInChildren is the parent itself, so one of the next three transforms in
			// hierarchy order is chosen.
			int gateIndex = Random.Range(1,4);
			Transform[] ts = obj.gameObject.transform.parent.GetComponentsInChildren<Transform>();
			print(ts.Length+" :: ts "+gateIndex+" :: "+ts[gateIndex]);
			movedGate = ts[gateIndex];
			// With bounds 1 and 2 this always yields 1, so the y case runs: for example, a gate at
			// y 2 moves to y 7.
			int randomPick = Random.Range(1,2);
			int[] axisDistances = new int[3]{7,5,25};

			string[] axes = new string[3]{"x","y","z"};
			float animDist = 1;
			print(randomPick+":: randomPick");
			CorrectPos = movedGate.gameObject.transform.position;
			switch(randomPick)
			{
			case 0 : animDist = movedGate.gameObject.transform.position.x + axisDistances[0];break;
			case 1 : animDist = movedGate.gameObject.transform.position.y + axisDistances[1];break;
			case 2 : animDist = movedGate.gameObject.transform.position.z + axisDistances[2];break;
			}
			// axes[randomPick] names the one coordinate that iTween animates over 1.5 s; the other
			// coordinates stay where they are.
			iTween.MoveTo( movedGate.gameObject, iTween.Hash(axes[randomPick],animDist,"time",1.5,"delay",0,"easetype","easeInStrong"));
			// Deactivating the trigger stops it from firing again until gateTriggerClose0
			// reactivates it.
			obj.gameObject.SetActive(false);
			openTrigger = obj.gameObject;
    
			GetComponent<AudioSource>().clip = doorsopen;
			GetComponent<AudioSource>().Play();
		}
		else if(obj.gameObject.name == "gateTriggerClose0")
		{
			if(movedGate)
			{
				movedGate.gameObject.transform.position = CorrectPos;
			}
			if(PathChanger.pathHidden)
			{
				PathChanger.pathHidden.gameObject.SetActive(true);
			}
			
			openTrigger.SetActive(true);
			openGates = true;
		}
		// 2 Gates			Left  Right
		if( obj.gameObject.name == "gateTriggerOpen2LR"&&openGates)
		{	
			openGates = false;
			
			// Gate1 and Gate2, found by name in Start, slide 12 units apart on x; the close
			// trigger moves them back by the same offsets from wherever they are.
			iTween.MoveTo( Gate1, iTween.Hash("x", (Gate1.transform.position.x+12),"time",1.5,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo( Gate2, iTween.Hash("x", (Gate2.transform.position.x-12),"time",1.5,"delay",0,"easetype","easeInStrong"));
			
			GetComponent<AudioSource>().clip = doorsopen;
			GetComponent<AudioSource>().Play();
		}
		else if(obj.gameObject.name == "gateTriggerClose0LR")
		{	
			openGates = true;
			
			iTween.MoveTo( Gate1, iTween.Hash("x", (Gate1.transform.position.x-12),"time",1.5,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo( Gate2, iTween.Hash("x", (Gate2.transform.position.x+12),"time",1.5,"delay",0,"easetype","easeInStrong"));
		}
		//2 gates L
		if( obj.gameObject.name == "gateTriggerOpen2L"&&openGates)
		{
			openGates = false;
			Transform[] ts = obj.gameObject.transform.parent.GetComponentsInChildren<Transform>();
			// ts[1] is the first transform after the parent in hierarchy order. The L and R
			// branches differ only in the sign of the 12-unit slide, and gateTriggerClose0 undoes
			// both through movedGate and CorrectPos.
			movedGate =  ts[1];
			CorrectPos = movedGate.gameObject.transform.position;
			iTween.MoveTo( movedGate.gameObject, iTween.Hash("x", (movedGate.gameObject.transform.position.x+12),"time",1.5,"delay",0,"easetype","easeInStrong"));
			obj.gameObject.SetActive(false);
			openTrigger = obj.gameObject;
			GetComponent<AudioSource>().clip = doorsopen;
			GetComponent<AudioSource>().Play();
		}
		// 2 gates R
		if( obj.gameObject.name == "gateTriggerOpen2R"&&openGates)
		{
			openGates = false;
			Transform[] ts = obj.gameObject.transform.parent.GetComponentsInChildren<Transform>();
			movedGate = ts[1];
			CorrectPos = movedGate.gameObject.transform.position;
			iTween.MoveTo( movedGate.gameObject, iTween.Hash("x", (movedGate.gameObject.transform.position.x-12),"time",1.5,"delay",0,"easetype","easeInStrong"));
			obj.gameObject.SetActive(false);
			openTrigger = obj.gameObject;
			GetComponent<AudioSource>().clip = doorsopen;
			GetComponent<AudioSource>().Play();
		}
		// 4 Gates UP
		if(obj.gameObject.name == "gateTriggerOpen4UP"&&openGates)
		{
			openGates = false;
			Transform[] ts = obj.gameObject.transform.parent.GetComponentsInChildren<Transform>();
			movedGate = ts[1];
			CorrectPos = movedGate.gameObject.transform.position;
			print(ts[4]+" :  ts4");
			// The first pillar rises 8 units at once and the others follow after 1, 1.8 and 1.9 s.
			// The parent needs at least four descendants, or ts[4] is out of range; this trigger
			// stays active.
			iTween.MoveTo( movedGate.gameObject, iTween.Hash("y", (movedGate.gameObject.transform.position.y+8),"time",1.5,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[2].gameObject, iTween.Hash("y", (ts[2].gameObject.transform.position.y+8),"time",2,"delay",1,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[3].gameObject, iTween.Hash("y", (ts[3].gameObject.transform.position.y+8),"time",2,"delay",1.8,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[4].gameObject, iTween.Hash("y", (ts[4].gameObject.transform.position.y+8),"time",2,"delay",1.9,"easetype","easeInStrong"));
			openTrigger = obj.gameObject;
			GetComponent<AudioSource>().clip = pillars;
			GetComponent<AudioSource>().Play();
		}
		else if(obj.gameObject.name == "gateTriggerClose4Up")
		{
			openGates = true;
			// Lowers the same four transforms by 8 units with no delay, measured from their
			// current heights.
			Transform[] ts = obj.gameObject.transform.parent.GetComponentsInChildren<Transform>();
			iTween.MoveTo( ts[1].gameObject, iTween.Hash("y", (ts[1].gameObject.transform.position.y-8),"time",1.5,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[2].gameObject, iTween.Hash("y", (ts[2].gameObject.transform.position.y-8),"time",2,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[3].gameObject, iTween.Hash("y", (ts[3].gameObject.transform.position.y-8),"time",2,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[4].gameObject, iTween.Hash("y", (ts[4].gameObject.transform.position.y-8),"time",2,"delay",0,"easetype","easeInStrong"));
		}
		// 4 Gates Down
		if(obj.gameObject.name == "gateTriggerOpen4Down"&&openGates)
		{
			openGates = false;
			Transform[] ts = obj.gameObject.transform.parent.GetComponentsInChildren<Transform>();
			movedGate =  ts[1];
			// Sinks the four transforms by 18 units with staggered starts; keepObjectsInPlace
			// lifts them back after 9 s, and gateTriggerClose4Down only allows the next gate
			// sequence.
			iTween.MoveTo( ts[1].gameObject, iTween.Hash("y", (ts[1].gameObject.transform.position.y-18),"time",1.5,"delay",0,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[2].gameObject, iTween.Hash("y", (ts[2].gameObject.transform.position.y-18),"time",2,"delay",.6,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[3].gameObject, iTween.Hash("y", (ts[3].gameObject.transform.position.y-18),"time",2,"delay",.8,"easetype","easeInStrong"));
			iTween.MoveTo(  ts[4].gameObject, iTween.Hash("y", (ts[4].gameObject.transform.position.y-18),"time",2,"delay",1.1,"easetype","easeInStrong"));
			StartCoroutine(keepObjectsInPlace(ts[1],ts[2],ts[3],ts[4]));
			openTrigger = obj.gameObject;
			GetComponent<AudioSource>().clip = pillars;
			GetComponent<AudioSource>().Play();
		}
		else if(obj.gameObject.name == "gateTriggerClose4Down")
		{
			openGates = true;
		}
	}
	/// <summary>
	/// Ends the obstacle lock 2 s after a hit; OnTriggerEnter starts it by name.
	/// </summary>
	IEnumerator enableHitting()
	{
	 	yield return new WaitForSeconds(2.0f);
		hittingObstacle=false;
	}
	IEnumerator Maketrue()
	{
		yield return new WaitForSeconds(.2f);
		openGates = true;
	}
	/// <summary>
	/// Waits 9 s, which outlasts the lowering tweens (at most 1.1 + 2 s), then raises each
	/// transform by 18 from its current height. A pillar at y 0 therefore goes to -18 and back to
	/// 0.
	/// </summary>
	IEnumerator keepObjectsInPlace(Transform obj1,Transform obj2,Transform obj3,Transform obj4)
	{
	 	yield return new WaitForSeconds(9.0f);
		iTween.MoveTo( obj1.gameObject, iTween.Hash("y", (obj1.gameObject.transform.position.y+18),"time",1.5,"delay",0,"easetype","easeInStrong"));
		iTween.MoveTo(  obj2.gameObject, iTween.Hash("y", (obj2.gameObject.transform.position.y+18),"time",2,"delay",.3,"easetype","easeInStrong"));
		iTween.MoveTo(  obj3.gameObject, iTween.Hash("y", (obj3.gameObject.transform.position.y+18),"time",2,"delay",.6,"easetype","easeInStrong"));
		iTween.MoveTo(  obj4.gameObject, iTween.Hash("y", (obj4.gameObject.transform.position.y+18),"time",2,"delay",.9,"easetype","easeInStrong"));
	}

}
