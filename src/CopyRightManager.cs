/*
 * Loads the scene at build index 0 when load_main_screen is called.
 */
using UnityEngine;

public class CopyRightManager : MonoBehaviour {

    public void load_main_screen()
    {
        Application.LoadLevel(0);
    }
}
