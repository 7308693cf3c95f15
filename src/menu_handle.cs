/*
 * Turns the menu's sound object off or on from the saved mute flag. Sound stays on when no save
 * can be read.
 */
using UnityEngine;

public class menu_handle : MonoBehaviour {
	player_scores pScore;
	save saves;

	public GameObject sound ;
	void Awake(){
		saves = GetComponent<save>();
		if (saves.read_scores () == null) {
			pScore = new player_scores();
		}else{
			pScore = (player_scores)saves.read_scores()[0];
		}

		if (pScore.mute_sound) {
			sound.SetActive(false);
		}else{
			sound.SetActive(true);
		}
	}
}
