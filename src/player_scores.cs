/*
 * A serializable save record: summed score, mute flag, selected level and highest unlocked level.
 */
using UnityEngine;
[System.Serializable]
public class player_scores {
	public int score;
	public bool mute_sound;
	public int level = 1;
	public int open_level = 1;
}
