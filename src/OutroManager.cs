/*
 * Disables the child button on wake and re-enables it three seconds later through Invoke; done()
 * loads scene index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutroManager : MonoBehaviour
{

	// Use this for initialization
	void Awake()
	{
		GetComponentInChildren<Button> ().interactable = false;
		Invoke ("re_enable_button", 3.0f);
	}

	public void done()
	{
		Application.LoadLevel (0);
	}

	private void re_enable_button()
	{
		GetComponentInChildren<Button> ().interactable = true;	
	}

}
