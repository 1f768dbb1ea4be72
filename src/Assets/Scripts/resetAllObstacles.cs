/*
 * Trigger on a track piece: when the car's ChasisCollider enters, it re-enables the obstacles of
 * the current curve, then advances the current curve to PathChanger.newCurve. Curve numbers come
 * from object names, so TurnN pairs with groups ObstaclesN_1 to ObstaclesN_4.
 */
using UnityEngine;

public class resetAllObstacles : MonoBehaviour {
		/// <summary>
		/// Static, so shared by every instance; starts as Turn0 and is replaced on each trigger.
		/// </summary>
		public static GameObject RunningCurve;
		public  static int RunningCurveNumber;
		// Use this for initialization
	void Start () {
				RunningCurve = GameObject.Find ("Turn0");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj)
	{	
		if (obj.name == "ChasisCollider") {
			print( "Now curve updated :: "+RunningCurve.name);
			// Strips the four-character prefix, so Turn12 gives 12; a name not in that form makes
			// int.Parse throw.
			RunningCurveNumber = int.Parse( (RunningCurve.name.Substring(4,RunningCurve.name.Length-4)));
			  print ("curve name substring :: " + RunningCurveNumber);
			 GameObject one = GameObject.Find ("Obstacles"+RunningCurveNumber+"_1");
			 GameObject two= GameObject.Find ("Obstacles"+RunningCurveNumber+"_2");
			 GameObject three = GameObject.Find ("Obstacles"+RunningCurveNumber+"_3");
			 GameObject four = GameObject.Find ("Obstacles"+RunningCurveNumber+"_4");
		// Missing groups are skipped; in a found group index 0 is the group itself, so entries 1
		// to 3 follow it, and fewer than three throws.
		if( one )
			{
				 Transform[] childlist = one.GetComponentsInChildren<Transform>(); 
				print (childlist.Length + " :: length");
					childlist [1].gameObject.SetActive (true);
					childlist [2].gameObject.SetActive (true);
					childlist [3].gameObject.SetActive (true);
			}
			if( two )
			{
				 Transform[] childlist = two.GetComponentsInChildren<Transform>(); 
				print (childlist.Length + " :: 2length");
					childlist [1].gameObject.SetActive (true);
					childlist [2].gameObject.SetActive (true);
					childlist [3].gameObject.SetActive (true);
			}
			if( three)
			{
				 Transform[] childlist = three.GetComponentsInChildren<Transform>(); 
				print (childlist.Length + " :: 3length");
					childlist [1].gameObject.SetActive (true);
					childlist [2].gameObject.SetActive (true);
					childlist [3].gameObject.SetActive (true);
			}
			if(four)
			{
				 Transform[] childlist = four.GetComponentsInChildren<Transform>(); 
				print (childlist.Length + " :: 4length");
					childlist [1].gameObject.SetActive (true);
					childlist [2].gameObject.SetActive (true);
					childlist [3].gameObject.SetActive (true);
			}
		
			// Advancing after reactivation means the next trigger restores the following curve's
			// obstacles.
			RunningCurve = PathChanger.newCurve;
				print (PathChanger.newCurve + "  Now curve updated  "+RunningCurve);
						
		}
	}
}
