using UnityEngine;

public class GameManager : MonoBehaviour {

    public static GameManager gameManager;

    void Start() {
        gameManager = this;
    }

    // A crash ends play as the pause does.
    public void Crash(bool state) {
        StaticVariables.gamePaused = true;
        Time.timeScale = 0;
    }
}
