/*
 * Moves a bullet right each frame and handles its trigger hits on bats, blockers and the mouse,
 * sending score, blood and sound to game_handle on the object named game.
 */
using UnityEngine;

public class bullet : MonoBehaviour {
    public float speed;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 pos_screen = Camera.main.WorldToScreenPoint(transform.position);
        if (pos_screen.x > Screen.width) {
            Destroy(gameObject);
        }

        // The step is not scaled by deltaTime, so speed is a distance per frame.
        transform.Translate(Vector3.right * speed);
    }

    void OnTriggerEnter2D(Collider2D other) {
        // Bats already dying let bullets pass; a live bat loses one hit and scores a point.
        if(other.gameObject.tag == "bat" && other.gameObject.GetComponent<bat>().is_die == false ) {
            other.gameObject.GetComponent<bat>().die();
            GameObject.Find("game").GetComponent<game_handle>().add_score(1);
            GameObject.Find("game").GetComponent<game_handle>().effect_blood(transform.position);
            Destroy(gameObject);
            // The bat is read after die, so the sound gets its remaining hits, 0 on the killing
            // hit.
            GameObject.Find("game").GetComponent<game_handle>().play_sound_bat_die(other.gameObject.GetComponent<bat>().hit_die);
        }

        if(other.gameObject.tag == "snowman" || other.gameObject.tag == "car") {
            Destroy(gameObject);
        }
        //mouse
        if (other.gameObject.name == "mouse" && other.gameObject.GetComponent<mouse>().is_pause == false)
        {
            GameObject.Find("game").GetComponent<game_handle>().add_score(1);
            GameObject.Find("game").GetComponent<game_handle>().effect_blood(transform.position);
            Destroy(gameObject);
            GameObject.Find("game").GetComponent<game_handle>().play_sound_bat_die(0);
            other.gameObject.GetComponent<mouse>().die();
        }
    }
}
