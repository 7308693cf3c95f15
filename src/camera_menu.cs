using UnityEngine;

public class camera_menu : MonoBehaviour {

	public GameObject button_show;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Disabling the Animator freezes the camera in place, then shows button_show.
	/// </summary>
	public void pause()
	{
		gameObject.GetComponent<Animator>().enabled = false;
		button_show.SetActive(true);
	}
}
