using UnityEngine;

public class CarUserControl : MonoBehaviour {

    public static CarUserControl carKinematicStop;

    void Start() {
        carKinematicStop = this;
    }

    // PauseGame calls this just before it shows the panel, and again just before it hides it.
    public void StopPauseCar(GameObject playAreaUI, GameObject pausePanel) {
        GetComponent<Rigidbody>().isKinematic = !pausePanel.activeSelf;
    }
}
