using UnityEngine;

public class button_game : MonoBehaviour {

	public GameObject satans;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Needs a collider on this object; releasing over it makes satans jump.
	/// </summary>
	void OnMouseUp() {
		satans.GetComponent<santa>().jump();
	}
}
