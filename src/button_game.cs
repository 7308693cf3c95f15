using UnityEngine;

public class button_game : MonoBehaviour {

	public GameObject santas;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Needs a collider on this object; releasing over it makes santas jump.
	/// </summary>
	void OnMouseUp() {
		santas.GetComponent<santa>().jump();
	}
}
