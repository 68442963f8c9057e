using UnityEngine;

public class Toppled : MonoBehaviour {

  void Start() {

    StaticVariables._toppled = false;

  }

  void Update() {



  }

  void OnTriggerEnter(Collider toppled) {

    // Only contact with an object tagged Ground counts as a crash.
    if(toppled.gameObject.tag == "Ground") {

      print("Toppled");

      StaticVariables._toppled = true;

      GameManager.gameManager.Crash(false);

    }

  }

}
