/*
 * Moves a bat left while alive and upward at double speed once killed, destroying it after it
 * passes the screen's left or bottom edge.
 */
using UnityEngine;

public class bat : MonoBehaviour {
    public bool is_die = false;
    public GameObject ghost;
    public float speed = 1.0f;
    public int hit_die = 2;

    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update () {
        if (is_die == false) {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        } else {
            transform.Translate(Vector3.up * (speed * 2) * Time.deltaTime);
        }
        Vector3 pos_screen = Camera.main.WorldToScreenPoint(transform.position);
        if(pos_screen.x<0 || pos_screen.y<0) {
            Destroy(gameObject);
        }
	}

    public void die() {
        if(is_die == false) {
            // Each call removes one hit; with the default 2, the first call hides the ghost and
            // the second kills and flips the bat.
            hit_die--;
            set_hit_die(hit_die);
            if(hit_die == 0) {
                is_die = true;
                transform.Rotate(new Vector3(0, 0, 180));
            }
        }
    }

    public void set_hit_die(int hit) {
        hit_die = hit;
        if(hit_die > 1) {
            ghost.SetActive(true);
        } else {
            ghost.SetActive(false);
        }
    }
}
