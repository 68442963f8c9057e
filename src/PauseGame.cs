/*
 * Pauses and resumes play by setting the shared StaticVariables.gamePaused flag and
 * Time.timeScale, using the H and J keys or clicks on two GUITexture buttons. Start looks up the
 * scene objects by name and hides the pause panel. On "Level01" it enables pausing only after a
 * 6-second Invoke. A pause click stops the car through CarUserControl's static instance, freezes
 * time and swaps the play-area controls for the pause panel. A cancel click undoes this.
 */
using UnityEngine;
using UnityEngine.UI;


public class PauseGame : MonoBehaviour {

    private GameObject playAreaUI;

    private GUITexture Btn_Pause;

    private GameObject pausePanel;

    private GUITexture Btn_Cancel;

    private GameObject playerCar;

    private bool canPause;

    void Start () {
        canPause = false;
        StaticVariables.gamePaused = false;
        playAreaUI = GameObject.Find("PlayAreaControls");
        // The panel is found while still active and only hidden afterwards, because
        // GameObject.Find returns only active objects.
        pausePanel = GameObject.Find("PauseGame");
        Btn_Cancel = GameObject.Find ("Btn_Cancel").GetComponent<GUITexture> ();
        pausePanel.SetActive (false);
        Btn_Pause = GameObject.Find ("Btn_Pause").GetComponent<GUITexture> ();
        if (Application.loadedLevelName == "Level01") {
            Invoke ("Gopaus",6);
        } else {
            canPause = true;
        }
    }
    void Gopaus(){
        canPause = true;
    }
    void Update () {
        // H and J only change the flag and time scale; they leave both panels as they are.
        if (Input.GetKeyDown (KeyCode.H)) {
            StaticVariables.gamePaused = true;
            Time.timeScale = 0;
        }
        if (Input.GetKeyDown (KeyCode.J)) {
            StaticVariables.gamePaused = false;
            Time.timeScale = 1f;
        }
        if (Input.GetMouseButtonUp (0)) {
            // A click counts only when it is released inside the button's screen rect while that
            // button is active.
            if (Btn_Pause.GetScreenRect ().Contains (Input.mousePosition) && Btn_Pause.gameObject.activeInHierarchy && canPause) {
                if (canPause) {
                    StaticVariables.gamePaused = true;
                }
                CarUserControl.carKinematicStop.StopPauseCar(playAreaUI,pausePanel);
                Time.timeScale = 0;
                playAreaUI.SetActive (false);
                pausePanel.SetActive (true);
           
            } else if (Btn_Cancel.GetScreenRect ().Contains (Input.mousePosition) && Btn_Cancel.gameObject.activeInHierarchy) {
                StaticVariables.gamePaused = false;
                Time.timeScale = 1;
                CarUserControl.carKinematicStop.StopPauseCar(playAreaUI,pausePanel);
                playAreaUI.SetActive (true);
                pausePanel.SetActive (false);
            }
        }
    }
}
