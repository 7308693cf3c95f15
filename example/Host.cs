// The host's part of Unity for the game: the objects of each level, set as the scenes' Inspector
// would set them, with blank placeholders for sprites and textures, and the commands that drive it.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Fills Engine.Levels slots 0 to 5: the logo is at 0, the menu at 1 and the map at 2, and game
	/// levels 1 to 3 are at 3 to 5. Slot n + 2 builds Game(n), so loading level 4 builds Game(2).
	/// </summary>
	public static void Register()
	{
		Engine.Levels[0] = () => Make("logo").AddComponent<logo_handle>();
		Engine.Levels[1] = Menu;
		Engine.Levels[2] = Map;
		for (int level = 1; level <= 3; level++)
		{
			// The copy gives each lambda its own value. A for loop's variable is shared by all
			// iterations, so lambdas that captured level would all see 4 once the loop ends.
			int gameLevel = level;
			Engine.Levels[level + 2] = () => Game(gameLevel);
		}
	}

	/// <summary>wait SECONDS, key A|UpArrow, click NAME, or call NAME METHOD [ARG].</summary>
	public static void Command(string line)
	{
		// RemoveEmptyEntries drops the empty words that repeated spaces would make. A blank line
		// gives no words and does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait":
				// The number of frames is the seconds divided by Time.deltaTime, rounded. At a
				// deltaTime of 0.02, "wait 0.9" steps 45 frames. The loop stops early once
				// Engine.quit is set.
				for (int frame = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); frame > 0 && !Engine.quit; frame--) Engine.Step();
				break;
			case "key":
				// The word must match a KeyCode member name, such as A or UpArrow. Otherwise
				// Enum.Parse throws.
				Engine.Release(Enum.Parse<KeyCode>(words[1]));
				break;
			case "click":
				Engine.Click(words[1]);
				break;
			case "call":
				// With no fourth word the argument is null. A word that bool.TryParse accepts
				// becomes a bool. Any other word must parse as an int or int.Parse throws, so
				// "call map1 selectLevel -1" sends the int -1.
				object argument = words.Length < 4 ? null : bool.TryParse(words[3], out bool flag) ? flag : int.Parse(words[3]);
				// GameObject.Find returns null for a missing or inactive object, and the ?. then
				// skips the message without error.
				GameObject.Find(words[1])?.SendMessage(words[2], argument);
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
	}

	/// <summary>
	/// Creates a named, tagged object at (x, y, 0). When parent is null the object stays at the
	/// root.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", GameObject parent = null)
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y);
		g.transform.parent = parent?.transform;
		return g;
	}

	/// <summary>A clickable object, kept off the field of play.</summary>
	static GameObject Button(string name, float x)
	{
		GameObject button = Make(name, x, -50);
		button.AddComponent<CircleCollider2D>();
		return button;
	}

	/// <summary>
	/// Stores the two numbers in button_menu's level_number and level_select. For example, the map2
	/// button gets level 4 and select 2.
	/// </summary>
	static GameObject MapButton(string name, float x, int level, int select)
	{
		GameObject button = Button(name, x);
		button_menu menu = button.AddComponent<button_menu>();
		menu.level_number = level;
		menu.level_select = select;
		return button;
	}

	/// <summary>
	/// Returns the same object so a hidden object can be built in one expression. GameObject.Find,
	/// and so the tests' Shown, does not see inactive objects.
	/// </summary>
	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Builds the menu scene. The object "menu" holds save and menu_handle, and the music
	/// AudioSource sits under "sound". The camera has an Animator and camera_menu, and the Canvas
	/// has fading.
	/// </summary>
	static void Menu()
	{
		GameObject menu = Make("menu");
		menu.AddComponent<save>();
		GameObject sound = Make("sound");
		Make("music", parent: sound).AddComponent<AudioSource>();
		menu.AddComponent<menu_handle>().sound = sound;
		GameObject camera = Make("camera", 0, 0, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Animator>();
		// The play button loads slot 2, the map, with select 0. It starts inactive, so camera_menu
		// is the one that reveals it.
		camera.AddComponent<camera_menu>().button_show = Hidden(MapButton("play", 0, 2, 0));
		Make("Canvas").AddComponent<fading>().picBlack = new Texture2D();
	}

	static void Map()
	{
		GameObject game = Make("Game");
		game.AddComponent<save>();
		handle_map map = game.AddComponent<handle_map>();
		map.map_look = new GameObject[3];
		map.map_select = new GameObject[3];
		map.button_map = new GameObject[3];
		// Index i serves map i + 1. The look and select objects and the button share that index in
		// their three arrays.
		for (int i = 0; i < 3; i++)
		{
			map.map_look[i] = Make("map_look" + (i + 1));
			map.map_select[i] = Make("map_select" + (i + 1));
			// Button i sits at x = i * 3 and loads slot i + 3. So map3 sits at x 6 and loads slot
			// 5, which is Game(3), with select 3.
			map.button_map[i] = MapButton("map" + (i + 1), i * 3, i + 3, i + 1);
		}
		map.txtScores = Make("score").AddComponent<Text>();
		(map.sound, map.btn_on_sound, map.btn_off_sound) = (Make("sound"), Make("btn_on_sound"), Make("btn_off_sound"));
		Make("Canvas").AddComponent<fading>().picBlack = new Texture2D();
	}

	/// <summary>Santa runs right past a mouse, a snowman and a car to the pastor; bats come from the right.</summary>
	static void Game(int level)
	{
		GameObject game = Make("game");
		game.AddComponent<save>();
		game_handle handle = game.AddComponent<game_handle>();
		handle.level = level;
		// The bat type always equals the game level, 1 to 3.
		handle.type_bat = level;
		handle.time_create_bat = 2;
		GameObject cam = Make("cam", tag: "MainCamera");
		// The camera's z of -10 puts it in front of the objects, which all sit at z 0.
		cam.transform.position = new Vector3(4, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<GoogleMobileAdsDemoScript>();

		GameObject sound = Make("sound");
		// Each sound made through this helper is an AudioSource on its own child of "sound".
		Func<string, AudioSource> audio = name => Make(name, parent: sound).AddComponent<AudioSource>();
		(handle.sound, handle.btn_on_sound, handle.btn_off_sound) = (sound, Make("btn_on_sound"), Make("btn_off_sound"));
		(handle.sound_bat_die, handle.sound_bat_ghost_die, handle.sound_success, handle.sound_bk) = (audio("sound_bat_die"), audio("sound_bat_ghost_die"), audio("sound_success"), audio("sound_bk"));

		// The box is 120 wide and centred at x 28, so it covers x -32 to 88. That is under
		// everything from Santa's start at 0 to the pastor at 56.
		Make("ground", 28, -4).AddComponent<BoxCollider2D>().size = new Vector2(120, 1);
		GameObject player = Make("santa", 0, -3, "Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<CircleCollider2D>();
		player.AddComponent<Animator>();
		player.AddComponent<SpriteRenderer>().sprite = new Sprite();
		santa santa = player.AddComponent<santa>();
		santa.cam = cam.GetComponent<Camera>();
		santa.speed = 4;
		santa.effect_snow = Make("effect_snow", parent: player);
		santa.pic_santa_die = new Sprite();
		(santa.sound_gun, santa.sound_jump, santa.sound_die) = (audio("sound_gun"), audio("sound_jump"), audio("sound_die"));
		santa.bullet = Make("bullet");
		santa.bullet.AddComponent<CircleCollider2D>().radius = 0.2f;
		santa.bullet.AddComponent<bullet>().speed = 0.3f;
		handle.santas = player;

		handle.bat = Make("bat", tag: "bat");
		handle.bat.AddComponent<CircleCollider2D>();
		// The bat's ghost child starts hidden.
		handle.bat.AddComponent<bat>().ghost = Hidden(Make("ghost", parent: handle.bat));
		handle.effect_bloods = Make("blood");
		handle.effect_bloods.AddComponent<effect_blood>();
		// The bullet, bat and blood are built in full before they reach Engine.Prefab. The tests
		// find their copies as "bullet(Clone)", "bat(Clone)" and "blood(Clone)".
		Engine.Prefab(santa.bullet);
		Engine.Prefab(handle.bat);
		Engine.Prefab(handle.effect_bloods);

		GameObject rat = Make("mouse", 12, -3);
		rat.AddComponent<CircleCollider2D>();
		rat.AddComponent<SpriteRenderer>();
		mouse mouse = rat.AddComponent<mouse>();
		(mouse.pic_mouse, mouse.pic_mouse_die) = (new Sprite(), new Sprite());
		GameObject snowman = Make("snowman", 24, -3, "snowman");
		snowman.AddComponent<CircleCollider2D>();
		snowman.AddComponent<snowman>();
		GameObject car = Make("car", 46, -3, "car");
		car.AddComponent<CircleCollider2D>();
		car.AddComponent<SpriteRenderer>();
		car drive = car.AddComponent<car>();
		(drive.pic_car, drive.pic_car_die) = (new Sprite(), new Sprite());
		// The carpoint at x 34 is 12 units ahead of the car at 46 and holds the car through oto.
		GameObject carpoint = Make("carpoint", 34, -3, "carpoint");
		carpoint.AddComponent<CircleCollider2D>();
		carpoint.AddComponent<oto>().car = car;
		Make("pastor", 56, -3).AddComponent<CircleCollider2D>();

		Button("jump", 0).AddComponent<button_game>().santas = player;
		(handle.game_control, handle.game_over, handle.game_complete) = (Make("game_control"), Make("game_over"), Hidden(Make("game_complete")));
		handle.txtScore = Make("score").AddComponent<Text>();
		Make("Canvas").AddComponent<fading>().picBlack = new Texture2D();
	}
}
