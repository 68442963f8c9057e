/*
 * Swings an object back and forth forever with iTween. Depending on ismoveto, it either rotates or
 * moves it along one named axis between movefrom and moveto. Each tween's OnComplete names the
 * callback that starts the next leg, so onComp1 and onComp2 alternate rotations and onComp3 and
 * onComp4 alternate moves.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {
	/// <summary>
	/// Used as the iTween hash key for rotation, such as "z"; moveaxis plays the same role for
	/// movement.
	/// </summary>
	public string axis;
	 public bool ismoveto;
	 public string moveaxis;
	 public float movefrom;
	public float moveto;
	 public float movetime;
	 public float delay;
	public float time = 1f;
	void Start () {
		if (ismoveto==false) {
			// The first leg goes to movefrom, then the cycle heads to moveto. Every leg waits
			// delay and then runs movetime, so with movetime 1 and delay 0.5 a full round trip
			// takes 3 seconds.
			iTween.RotateTo (this.transform.gameObject, iTween.Hash (axis, movefrom, "time", movetime, "delay", delay, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
		} else {
			iTween.MoveTo (this.transform.gameObject, iTween.Hash (moveaxis, movefrom, "time", movetime, "delay", delay, "easeType", "easeInOutQuad", "OnComplete", "onComp3"));
		}
	}
	void onComp1(){
		iTween.RotateTo (this.transform.gameObject, iTween.Hash (axis, moveto, "time",movetime, "delay", delay, "easeType", "easeInOutQuad", "OnComplete","onComp2"));	
	}

	void onComp2(){
		iTween.RotateTo (this.transform.gameObject, iTween.Hash (axis, movefrom, "time",movetime, "delay", delay, "easeType", "easeInOutQuad", "OnComplete","onComp1"));	
	}


	void onComp3(){
		iTween.MoveTo (this.transform.gameObject, iTween.Hash (moveaxis, moveto, "time",movetime, "delay", delay, "easeType", "easeInOutQuad", "OnComplete","onComp4"));
	}

	void onComp4(){
		
		iTween.MoveTo (this.transform.gameObject, iTween.Hash (moveaxis, movefrom, "time",movetime, "delay", delay, "easeType", "easeInOutQuad", "OnComplete","onComp3"));		
	}
}
