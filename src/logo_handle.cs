using UnityEngine;
using System.Collections;

public class logo_handle : MonoBehaviour {
	public float delaytimes=1;
	// Use this for initialization

	IEnumerator Start () {
		yield return new WaitForSeconds (delaytimes);
		Application.LoadLevel(1);
	}

	
	// Update is called once per frame
	void Update () {
	}
}
