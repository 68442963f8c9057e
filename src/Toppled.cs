/*
 * Marks the game as toppled and reports a crash to the game manager once this trigger touches a
 * Ground-tagged collider.
 */
using UnityEngine;

public class Toppled : MonoBehaviour {

  void Start() {

    StaticVariables._toppled = false;

  }

  void Update() {



  }

  void OnTriggerEnter(Collider other) {

    if(other.gameObject.tag == "Ground") {

      print("Toppled");

      StaticVariables._toppled = true;

      GameManager.gameManager.Crash(false);

    }

  }

}
