/*
 * Drives a GUITexture health bar: each frame its width is 200 pixels times
 * RGKCar_health.HealthLeftInstance and its alpha pulses.
 */
using UnityEngine;

public class health_bar : MonoBehaviour {
	public float FadeTime = 2f;
	private float FadeMax;
	private bool fadein ;
	private bool fadeout;

	void Start () {
		
				FadeMax = FadeTime;
		fadein = true;
	}
	
	// Update is called once per frame
	void Update () {
		this.guiTexture.pixelInset = new Rect (this.guiTexture.transform.position.x, this.guiTexture.transform.position.y,200* RGKCar_health.HealthLeftInstance, 30);
				fadeIn ();
	
	}
	void fadeIn ()
	{
		Color textureColor = guiTexture.color;
		// With the default FadeMax of 2, FadeTime swinging between 1 and 4.9 gives alpha from 0.5
		// up to 1, clamped at 1 above FadeTime 2.
		float lerper = Mathf.InverseLerp(0,1, FadeTime/FadeMax);
		textureColor.a = lerper;
		guiTexture.color = textureColor;
		if (fadein) {
						FadeTime -= Time.deltaTime * 10;
						if (FadeTime <= 1) {
								fadein = false;
						}
				}
		else
		{
			FadeTime += Time.deltaTime * 10;
			if (FadeTime >= 4.9f) {
				fadein= true;
			}
		}
	}
}
