/*
 * Loads the scene at build index 0 when load_main_menu is called.
 */
using UnityEngine;

public class LoadMainMenuScript : MonoBehaviour {

    public void load_main_menu()
    {
        Application.LoadLevel(0);
    }
}
