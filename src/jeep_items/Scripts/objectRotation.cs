using UnityEngine;

public class objectRotation : MonoBehaviour {
	public float X_axsis;
		public	float Y_axsis;
		public	float Z_axsis=2;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
				// Rotates by these degrees every frame, so turn speed varies with frame rate.
				transform.Rotate(X_axsis,Y_axsis,Z_axsis);
		}
}
