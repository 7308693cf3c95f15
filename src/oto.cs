/*
 * Drives the linked car left while active. Once the car passes this object's x, it returns to its
 * start, driving stops and the car's reset is called. santa activates it on touching a "carpoint"
 * object.
 */
using UnityEngine;

public class oto : MonoBehaviour {
	bool is_active=false;
	public GameObject car;
	Vector3 pos_start_car;
	public float speed = 1.5f;
	// Use this for initialization
	void Start () {
		pos_start_car = car.transform.position;	
	}
	
	// Update is called once per frame
	void Update () {
		if (is_active) {
			//trai
			
			car.transform.Translate (Vector3.left * speed * Time.deltaTime);
			if(car.transform.position.x < transform.position.x){
				car.transform.position = pos_start_car;
				is_active = false;
				car.GetComponent<car>().reset();
			}
		}
	}
	public void set_active(bool actives){
		is_active = actives;
	}
}
