/*
 * Sets up the map screen. Every map starts locked with its button collider off. The saved record
 * then marks the selected map and unlocks maps 1 through open_level, and the sound buttons follow
 * the saved mute flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class handle_map : MonoBehaviour {
	save saves;
	public Text txtScores;
	public GameObject[] map_look;
	public GameObject[] map_select;
	public GameObject[] button_map;
	public GameObject sound;
	public GameObject btn_on_sound;
	public GameObject btn_off_sound;
	/// <summary>
	/// Its defaults, level 1 and open_level 1, are used when no save can be read.
	/// </summary>
	player_scores ps = new player_scores();
	void Awake(){
		for (int i = 0; i < map_look.Length; i++) {
			map_look [i].SetActive (true);
			map_select [i].SetActive (false);
			button_map [i].GetComponent<CircleCollider2D> ().enabled = false;
		}
		saves = GetComponent<save>();
		if (saves.read_scores () == null) {

			ps.level = 1;
			
		}else{
			ps = (player_scores)saves.read_scores ()[0];
			txtScores.GetComponent<Text>().text = "Scores:" + ps.score;
			Debug.Log("level" + ps.open_level);
		}

		// level and open_level are 1-based. For example, open_level 2 unlocks indices 0 and 1.
		map_select [ps.level - 1].SetActive (true);
		for (int i = 0; i <= ps.open_level - 1; i++) {
			map_look [i].SetActive (false);
			button_map [i].GetComponent<CircleCollider2D> ().enabled = true;
		}

		if (ps.mute_sound) {
			sound.SetActive (false);
			btn_on_sound.SetActive (true);
			btn_off_sound.SetActive (false);
		} else {
			sound.SetActive (true);
			btn_on_sound.SetActive (false);
			btn_off_sound.SetActive (true);
		}
	}
	public void off_on_sound(bool mute_sound){
		saves.write_mute_sound (mute_sound);
	}

}
