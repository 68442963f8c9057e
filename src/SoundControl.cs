/*
 * Toggles the game's master volume when the left mouse button is released over a sound button, and
 * keeps the button's texture matched to a shared flag. Update redraws the texture from that flag
 * every frame and then passes mouse releases to MouseButtonClick, which flips the flag and sets
 * the volume.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour {

    public GUITexture Btn_Sound;
    public Texture Sound_Off_Texture;
    public Texture Sound_On_Texture;

    /// <summary>
    /// Static, so every instance reads and writes one shared flag.
    /// </summary>
    public static bool Sound = true;
    void Start() {
        this.GetComponent<GUITexture>().texture = Sound_On_Texture;
    }

    void Update() {
        // The texture is redrawn every frame, so a change to Sound made anywhere shows up on the
        // next frame.
        if (Sound == true) {
            this.GetComponent<GUITexture>().texture = Sound_On_Texture;
        }
        if (Sound == false) {
            this.GetComponent<GUITexture>().texture = Sound_Off_Texture;
        }
        if (Input.GetMouseButtonUp(0)) {
            MouseButtonClick(Input.mousePosition);
        }
    }

    void MouseButtonClick(Vector3 MousePosi) {
        // The hit test uses Btn_Sound's screen rectangle, but the texture change applies to this
        // object's own GUITexture. Clicks are ignored while the button is inactive in the
        // hierarchy.
        if (Btn_Sound.GetScreenRect().Contains(MousePosi) && Btn_Sound.gameObject.activeInHierarchy) {
            // Sound
            if (Sound == true) {
                Sound = false;
                this.GetComponent<GUITexture>().texture = Sound_Off_Texture;
                // Volume 0 silences all audio, and 1 restores full volume.
                AudioListener.volume = 0;
                print("Sound Off");
                // Sound Off
            } else {
                Sound = true;
                this.GetComponent<GUITexture>().texture = Sound_On_Texture;
                AudioListener.volume = 1;
                print("Sound On");
                // Sound On
            }
        }
    }
}
