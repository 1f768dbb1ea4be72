using UnityEngine;

public class opengate : MonoBehaviour {
		public AudioClip GateSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj){
		print("soundddd"+obj.gameObject.name);
		// Plays only for a collider named exactly "side". It needs an AudioSource on this object.
		if(obj.gameObject.name=="side")
		{
			GetComponent<AudioSource>().clip = GateSound;
			GetComponent<AudioSource>().Play();		
		}

			
	}
}
