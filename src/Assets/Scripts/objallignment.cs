/*
 * Scales the footerMain GUITexture so it fills the same share of the screen width that its inset
 * width fills of 1280, with height following its original aspect ratio.
 */
using UnityEngine;

public class objallignment : MonoBehaviour
{
		float xval, xdashval, ydashval, zval;
		GUITexture footerMain;
		// Use this for initialization
		void Start ()
		{
				print ("this is executed");
				footerMain = GameObject.Find ("footerMain").guiTexture;
				buttoncalculations (footerMain.gameObject.guiTexture.pixelInset.width, footerMain.gameObject.guiTexture.pixelInset.height, 1280, 480);
				footerMain.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}

		void xfun (float buttonwidth, float buttonheight)
		{
	
				xval = buttonwidth / buttonheight;
		}

		void xdashfun (float buttonwidth, float pageres, float minscreen)
		{
				xdashval = (buttonwidth * minscreen) / pageres;
		}

		void ydashfun (float minscreen, float xdashval)
		{
				ydashval = minscreen / xdashval;
		}

		void zfun ()
		{
				zval = xval * ydashval;
		}

		/// <summary>
		/// Example: a 640x60 texture gives xval about 10.67, xdashval 240, ydashval 2 and zval
		/// about 21.33, so on a 1280-wide screen the footer stays 640 by 60.
		/// </summary>
		void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
		{
				xfun (buttonwidth, buttonheight);
				xdashfun (buttonwidth, pageres, minscreen);
				ydashfun (minscreen, xdashval);
				zfun ();
		}
}
