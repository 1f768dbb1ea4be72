using UnityEngine;

public class LightningBolt : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// renderer.material returns this object's own instance, so each bolt gets an independent
		// _StartSeed between 0 and 1000.
		Material mat = renderer.material;
		mat.SetFloat("_StartSeed", Random.value * 1000);
		renderer.material = mat;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
