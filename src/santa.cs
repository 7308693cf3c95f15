/*
 * Controls the player. While alive and not paused, it moves right at speed, keeps the camera 4
 * units ahead, fires on A and jumps on Up arrow. FixedUpdate's downward raycast sets inground,
 * which jump requires. Touching snowmen, live bats, active mice or cars calls die, which reports
 * to game_handle. Touching "pastor" completes the level and pauses.
 */
using UnityEngine;

public class santa : MonoBehaviour {
	public Camera cam;
	public GameObject bullet;
	public float speed = 1;
	/// <summary>
	/// This is an upward force passed to AddForce, so the actual jump height depends on the body's
	/// mass and gravity.
	/// </summary>
	int jump_height = 500;
	public AudioSource sound_gun;
	public AudioSource sound_jump;
	public AudioSource sound_die;
	public float speed_up;
	public bool is_die = false;
	public bool is_pause = false;
	public GameObject effect_snow;
	public Sprite pic_santa_die;
	public Vector3 postart;
	Rigidbody2D rig2d;
	bool inground;
	Vector3 rotate_st;
	// Use this for initialization
	void Start () {
		// The start position is saved for reset.
		postart = transform.position;
		rig2d = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!is_die && !is_pause) { 
			transform.Translate (new Vector3 (speed * Time.deltaTime, 0, 0));
			cam.transform.position = new Vector3 (transform.position.x +4  ,cam.transform.position.y,cam.transform.position.z);

			if (Input.GetKeyUp (KeyCode.A)) {
				create_bullet ();
			}
			if (Input.GetKeyUp (KeyCode.UpArrow)) {
				jump ();
			}

		}


	}

	public void create_bullet(){
		if (!is_die && !is_pause) {
			GameObject bullets = (GameObject)Instantiate (bullet);
			bullets.transform.position = transform.position;
			if(sound_gun.isActiveAndEnabled){
				sound_gun.Play();
			}
		}
	}

	public void jump(){
		// Santa can jump only when the latest physics step found ground within reach. Rotation is
		// zeroed so each jump starts upright.
		if (!is_die && inground && !is_pause) {
			if(!inground){
				return;
			}
			inground = false;
			if(sound_jump.isActiveAndEnabled){
				sound_jump.Play();
			}
			rig2d.AddForce (new Vector2 (0, jump_height));
			rig2d.rotation = 0;

		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (!is_die && !is_pause) {
			if(other.gameObject.tag == "snowman"){
				die();
			}

			// A bat that is already dying does not kill.
			if(other.gameObject.tag == "bat" && !other.gameObject.GetComponent<bat>().is_die){
				die();
			}

			if(other.gameObject.name == "pastor"){
				GameObject.Find ("game").GetComponent<game_handle> ().game_completes ();
				is_pause = true;
			}

			if(other.gameObject.tag == "carpoint"){
				other.gameObject.GetComponent<oto>().set_active(true);
			}

			if(other.gameObject.tag == "car"){
				other.gameObject.GetComponent<car>().die();
				die();
			}
			// The mouse is matched by object name, not tag.
			if(other.gameObject.name == "mouse" && !other.gameObject.GetComponent<mouse>().is_pause){
				die();
			}
		}
	}
	void FixedUpdate(){
		// Casts 0.5 units downward from Santa's position.
		inground = Physics2D.Raycast (transform.position, Vector2.down,0.5f);	
	}

	/// <summary>
	/// Leaves the game-over flow to game_handle.
	/// </summary>
	void die(){
		// is_die blocks movement, input and further triggers, so the death handling runs once per
		// life.
		is_die = true;
		if(sound_die.isActiveAndEnabled){
			sound_die.Play();
		}
		// The Animator is disabled so it cannot replace the death sprite.
		effect_snow.SetActive (false);
		GetComponent<Animator> ().enabled = false;
		GetComponent<SpriteRenderer> ().sprite = pic_santa_die;
		GameObject.Find ("game").GetComponent<game_handle> ().game_overs ();
	}

	/// <summary>
	/// game_handle.game_play_again calls this to restart from the start position with animation and
	/// snow re-enabled.
	/// </summary>
	public void reset(){
		is_die = false;
		effect_snow.SetActive (true);
		GetComponent<Animator> ().enabled = true;
		transform.position = postart;
	}
}
