/*
 * Ends the run on contact with a Player-tagged collider by setting PathChanger.crashNow and
 * loading levelFailed.
 */
using UnityEngine;

public class CrsheCar_dallelix : MonoBehaviour
{
	void Start()
	{
	}
	
	void Update()
	{
	}
		
	void OnCollisionEnter(Collision obj)
	{
		print(obj.gameObject.tag +"aaaaaaaaaaaa"+ name);
		if(obj.gameObject.tag == "Player")
		{
			PathChanger.crashNow = true;
			Application.LoadLevel("levelFailed");
		}
	}
}
