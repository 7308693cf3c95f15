/*
 * Awake loads the record or starts a new one. Each write method changes one field, rewrites the
 * whole JSON file, then reloads the record from disk. read_scores returns null when the file is
 * missing, fails to parse or yields null. Otherwise it returns a one-element list, which callers
 * index at 0.
 */
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Keeps one player_scores in memory and saves it as JSON under persistentDataPath.
/// </summary>
public class save : MonoBehaviour {
	player_scores player;
	private string filename = "savedGame4.gd";
	// Use this for initialization
	void Awake () {
		if (read_scores() == null) {
			player = new player_scores();
		}else{
			player = (player_scores)read_scores()[0];

		}
	}

	public void write_score(int score){
		// For example, a saved score of 120 followed by write_score(50) stores 170.
		player.score = player.score + score;

		File.WriteAllText (Application.persistentDataPath + "/" + filename, JsonUtility.ToJson (player));
		// Reloading right after writing makes the in-memory record match the file.
		player = (player_scores)read_scores()[0];
	}

	public void write_mute_sound(bool mute_sound){
		player.mute_sound = mute_sound;
		
		File.WriteAllText (Application.persistentDataPath + "/" + filename, JsonUtility.ToJson (player));
		player = (player_scores)read_scores()[0];
	}

	public void write_level(int levels){
		player.level = levels;
		
		File.WriteAllText (Application.persistentDataPath + "/" + filename, JsonUtility.ToJson (player));
		player = (player_scores)read_scores()[0];
	}

	public void write_open_level(int open_levels){
		// open_level only ever rises. Writing 2 when 3 is unlocked leaves the file unchanged.
		if (open_levels > player.open_level) {
			player.open_level = open_levels;
			
			File.WriteAllText (Application.persistentDataPath + "/" + filename, JsonUtility.ToJson (player));
		}
		player = (player_scores)read_scores()[0];
	}
	public ArrayList read_scores(){
		ArrayList savedPlayers = new ArrayList();
		if (File.Exists (Application.persistentDataPath + "/" + filename)) {
			player_scores loaded;
			try {
				loaded = JsonUtility.FromJson<player_scores> (File.ReadAllText (Application.persistentDataPath + "/" + filename));
			} catch (System.ArgumentException) {
				return null;
			}
			if (loaded == null) {
				return null;
			}
			savedPlayers.Add (loaded);
			
			return savedPlayers;
		} else {
			return null;
		}
	}
}
