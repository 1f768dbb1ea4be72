/*
 * Draws a pulsing nitro bar: each frame the GUITexture is 20 pixels wide per unit of
 * RGKCar_Nitro.NitroleftInstance, and fadeIn moves FadeTime between 1 and 4.9 at ten units per
 * second.
 */
using UnityEngine;

public class _boost : MonoBehaviour {
	
	 public float FadeTime = 2;
     private float FadeMax ;
     private bool fadein;
     private bool fadeout;
	
	void Start () {

        FadeMax = FadeTime;
        fadein=true;

	}
	
	
	void Update () {

        guiTexture.pixelInset = new Rect(this.transform.position.x, this.transform.position.y, 20 * RGKCar_Nitro.NitroleftInstance, 30);
		fadeIn();
      
	}

    void fadeIn()
    {
        Color temp = guiTexture.color;
       // InverseLerp clamps to 0..1, so with the default FadeMax of 2, alpha is 1 from FadeTime 2
       // up to 4.9 and drops to 0.5 at 1.
       float   alpha = Mathf.InverseLerp(0, 1, (FadeTime / FadeMax));
        temp.a = alpha;

        guiTexture.color = temp;

        if (fadein)
        {
            FadeTime = FadeTime - (Time.deltaTime * 10);
            if (FadeTime <= 1)
            {
                fadein = false;
            }
        }
        else
        {
            FadeTime = FadeTime + (Time.deltaTime * 10);
            if (FadeTime >= 4.9f)
            {
                fadein = true;
            }
        }
    }
}
