using UnityEngine;

public class guiControl : MonoBehaviour
{
		/*******************************************************************
		* Public Variables which can be tweaked in every scene according to*
		*  GUI elements position and size are public after the function is  *
		                            Called.
		*******************************************************************/

		public static float zval;
		public static float xval;//width/height
		public static float xdashval;// buttonwidth*minscreen/page res
		public static float ydashval;// minscreen/xdashval
		public static float buttonwidth;
		public static float buttonheight;
		public static float pageres;
		public static float minscreen;

		/// <summary>
		/// These are float divisions, so a zero height or width gives infinity or NaN rather than
		/// an exception.
		/// </summary>
		public static void xfun(float buttonwidth,float buttonheight)
		                      {
			xval=buttonwidth / buttonheight;
		}
		public static void xdashfun(float buttonwidth,float pageres, float minscreen){
			xdashval =buttonwidth*minscreen/ pageres;
		}

		public static void ydashfun(float minscreen, float xdashval)
		{
		ydashval = minscreen / xdashval;
		}
		
		public static void zfun()
		{
		zval = xval * ydashval;
		}
		/// <summary>
		/// The order matters because each step reads results stored by the steps before it.
		/// Example: width 200, height 100, pageres 1000, minscreen 500 gives xval 2, xdashval 100,
		/// ydashval 5, zval 10.
		/// </summary>
		public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres, float minscreen)
		{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen, xdashval);	
		zfun();
		} 

		// Use this for initialization
		void Start ()
		{        
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
}
