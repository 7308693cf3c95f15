/*
 * Patrols a sprite left and right around its start position and mirrors it at each turn. die
 * pauses it and swaps in the death sprite. reset restores the start state.
 */
using UnityEngine;

public class mouse : MonoBehaviour {
	Vector3 pos_start;
	public bool is_pause = false;
	public float speed = 1.5f;
	public float limit_go = 6;
	bool go_left =true;
	public Sprite pic_mouse;
	public Sprite pic_mouse_die;
	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// The start is captured in Awake, so the patrol bounds and reset both use the placed position.
	/// </summary>
	void Awake(){
		pos_start = transform.position;
	}
	// Update is called once per frame
	void Update () {
		if (!is_pause) {
			//trai

			if (go_left) {
				transform.Translate (Vector3.left * speed * Time.deltaTime);
				// It turns once it passes more than limit_go left of the start. An x scale of -1
				// mirrors the sprite to face right.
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

	/// <summary>
	/// santa treats a paused mouse as harmless, so a dead mouse no longer kills.
	/// </summary>
	public void die(){
		is_pause = true;
		GetComponent<SpriteRenderer> ().sprite = pic_mouse_die;
	}

	public void reset(){
		is_pause = false;
		GetComponent<SpriteRenderer> ().sprite = pic_mouse;
		transform.position = pos_start;
		go_left = true;
		transform.localScale = new Vector3(1,1,1);
	}
}
