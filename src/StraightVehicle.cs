/*
 * Shuttles this object between two markers, easing toward the second until a Wp2-tagged trigger
 * sets GO, then back until a Wp1 trigger clears it.
 */
using UnityEngine;

public class StraightVehicle : MonoBehaviour {

  public GameObject initialPosition, finalPosition;

  public bool GO;

  void Start() {

    gameObject.transform.position = initialPosition.transform.position;

    GO = false;

  }

  void Update() {

    if(!GO) {

      transform.localRotation = Quaternion.Euler(270.0f, 180.0f, 0.0f);

      // Lerp covers a fixed fraction of the remaining gap, e.g. 0.035 × 0.0167 s ≈ 0.06% per frame
      // at 60 fps, so motion slows near the target.
      this.gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, finalPosition.transform.localPosition, Time.deltaTime * 0.035f);

    } else if(GO) {

      transform.localRotation = Quaternion.Euler(270.0f, 0.0f, 0.0f);

      this.gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, initialPosition.transform.localPosition, Time.deltaTime * 0.035f);

    }

  }

  void OnTriggerEnter(Collider wpoint) {

    if(wpoint.gameObject.tag == "Wp1") {

      GO = false;

    } else if (wpoint.gameObject.tag == "Wp2") {

      GO = true;

    }

  }

}
