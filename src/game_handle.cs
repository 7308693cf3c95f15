/*
 * Runs one level scene. Awake loads the saved record through the save component on the same
 * object, shows its score and sets the sound buttons, and on levels 1 and 3 requests and shows ads
 * through the "cam" object. Update spawns bats on a timer. santa calls game_overs on death and
 * game_completes on reaching the goal. Completing a level unlocks and selects the next one and
 * adds this run's score to the saved total.
 */
using UnityEngine;
using UnityEngine.UI;

public class game_handle : MonoBehaviour {
	public GameObject bat;
	public GameObject effect_bloods;
	public int type_bat = 1;
	public float time_create_bat;
	public float count_time_create_bat;
	public Text txtScore;
	public int number_score;
	public GameObject game_control;
	public GameObject game_over;
	public GameObject santas;
	public GameObject game_complete;
	public AudioSource sound_bat_die;
	public AudioSource sound_bat_ghost_die;
	public AudioSource sound_success;
	public AudioSource sound_bk;
	player_scores pScore;
	public int level;
	private save saves;

	public GameObject sound;
	public GameObject btn_on_sound;
	public GameObject btn_off_sound;
	/// <summary>
	/// Counts game overs on levels 1 and 3 to pace interstitials; it starts at 0 each time the
	/// scene loads.
	/// </summary>
	int show_ads;
	void Awake(){
		saves = GetComponent<save>();
		game_control.SetActive (true);
		game_over.SetActive (false);
		// read_scores returns null when there is no save file or it cannot be parsed, so a fresh
		// record with score 0 is used then.
		if (saves.read_scores () == null) {
			pScore = new player_scores();
			number_score = 0;
		}else{
			// read_scores returns either null or a list holding exactly one record, so index 0 is
			// safe here.
			pScore = (player_scores)saves.read_scores()[0];
			number_score = pScore.score;
		}

		txtScore.text = "Scores:" + number_score;

		if (pScore.mute_sound) {
			sound.SetActive (false);
			btn_on_sound.SetActive (true);
			btn_off_sound.SetActive (false);
		} else {
			sound.SetActive (true);
			btn_on_sound.SetActive (false);
			btn_off_sound.SetActive (true);
		}


		// Ads appear only on levels 1 and 3 and need a scene object named "cam" carrying
		// GoogleMobileAdsDemoScript.
		if (level == 1 || level == 3) {
			GameObject.Find ("cam").GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
			GameObject.Find ("cam").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
			GameObject.Find ("cam").GetComponent<GoogleMobileAdsDemoScript>().bannerView.Show();
		}

	}
	
	// Update is called once per frame
	void Update () {
		// The timer runs at half of real time. For example, time_create_bat of 2 spawns a bat
		// about every 4 seconds.
		count_time_create_bat += 0.5f * Time.deltaTime;
		if (count_time_create_bat > time_create_bat) {
			count_time_create_bat = 0;
			create_bat ();
		}
	}

	public void create_bat(){
		GameObject bats = (GameObject)Instantiate (bat);
		// The bat spawns at the right screen edge, at a random height from 90 px up to 20 px below
		// the top, 10 units in front of the camera, converted to world space.
		bats.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width,
		                                                                      Random.Range (90f, Screen.height - 20f),
		                                                                      10));
		bats.GetComponent<bat> ().set_hit_die (type_bat);
	}

	public void add_score(int score_n){
		number_score += score_n;
		txtScore.GetComponent<Text> ().text = "Score:" + number_score;
	}

	public void effect_blood(Vector3 positions){
		GameObject effect_blood = (GameObject)Instantiate (effect_bloods);
		effect_blood.transform.position = positions;
	}

	public void game_overs(){
		game_over.SetActive (true);
		game_control.SetActive (false);

		if (level == 1 || level == 3) {
			// Trace from 0: the first game over raises the counter to 1. The second shows the ad,
			// sets -1, then adds 1, back to 0. So the ad appears on every second game over.
			if(show_ads == 1 || show_ads == 8){
				show_ads = -1;
				GameObject.Find ("cam").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
			}
			show_ads += 1;
		}
	}

	public void game_play_again(){
		santas.GetComponent<santa> ().reset ();
		game_over.SetActive (false); 
		game_control.SetActive (true);
		number_score = 0;
		// Adding zero only redraws the label after the score is cleared.
		add_score (0);
	}

	public void game_completes(){
		game_complete.SetActive (true);
		game_over.SetActive (false);
		game_control.SetActive (false);

		// Level 3 is treated as the last one. Other levels unlock and select the next level in the
		// save.
		if(level != 3){
			saves.write_open_level(level + 1);
			saves.write_level(level + 1);
		}
		// write_score adds this run's score to the stored total rather than replacing it.
		saves.write_score (number_score);
		sound_bk.Stop ();
		sound_success.Play ();
	}
	public void play_sound_bat_die(int hit){
		if (sound_bat_die.isActiveAndEnabled) {
			// A hit value below 1 plays the normal death sound, otherwise the ghost sound. Both
			// are gated on sound_bat_die being active.
			if(hit < 1){
				sound_bat_die.Play ();
			}else{
				sound_bat_ghost_die.Play ();
			}
		}
	}

	public void off_on_sound(bool mute_sound){
		// Persists the choice so the next scene's Awake reads it.
		saves.write_mute_sound (mute_sound);
	}
}
