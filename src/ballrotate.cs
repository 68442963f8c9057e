/*
 * Spins the object about its z axis while bobbing it up and down between miny and maxy.
 */
using UnityEngine;

public class ballrotate : MonoBehaviour {
	public float miny;
	public float maxy;
	public float ballspeed;
	private bool movingDown = false;
	private float minvalue= 0.02f;
	private float maxvalue = 0.05f;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Scaled by frame time, so 200 degrees per second.
		transform.Rotate (0, 0, 200 * Time.deltaTime);

		if (movingDown == false) {

			transform.position = new Vector3 (transform.position.x, transform.position.y + ballspeed, transform.position.z);
		} else {
			transform.position = new Vector3 (transform.position.x, transform.position.y - ballspeed, transform.position.z);


		}
		// Checked after the move, so the ball can pass a bound by one ballspeed step.
		if (transform.position.y <= miny) {
			movingDown = false;
		}
		if (transform.position.y > maxy) {
			movingDown = true;
		}

	}

}
