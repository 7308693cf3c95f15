/*
 * Patrols the object left and right within limit_go of its Awake position at speed, mirroring it
 * at each turn. It has no pause or death state.
 */
using UnityEngine;

public class snowman : MonoBehaviour {
	Vector3 pos_start;
	public float speed = 1.5f;
	public float limit_go = 6;
	bool go_left = true;
	// Use this for initialization
	void Start () {
	
	}

	void Awake(){
		pos_start = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		//trai
		
		if (go_left) {
			transform.Translate (Vector3.left * speed * Time.deltaTime);
			// For example, with a start x of 10 and limit_go 6, it turns right once x is below 4
			// and left once x is above 16.
			if(transform.position.x < pos_start.x - limit_go){
				go_left = false;
				transform.localScale = new Vector3(-1,1,1);
			}
		}else{
			transform.Translate (Vector3.right * speed * Time.deltaTime);
			if(transform.position.x > pos_start.x + limit_go){
				go_left = true;
				transform.localScale = new Vector3(1,1,1);
			}
		}
	}
}
