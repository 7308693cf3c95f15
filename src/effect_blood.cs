using UnityEngine;

public class effect_blood : MonoBehaviour {

	float time_destroy = 0.1f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Starts at 0.1 and gains 0.4 per second, so it passes 1 after 2.25 s.
		time_destroy += 0.4f*Time.deltaTime;
		if(time_destroy>1)
		{
			Destroy(this.gameObject);
		}
	}
}
