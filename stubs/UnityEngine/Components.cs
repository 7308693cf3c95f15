// Stand-in for Unity's engine (UnityEngine), which can't run on this machine: the camera, sound, UI
// and serializer that src/ calls. Nothing is rendered: a player's output is the console's lines.
using System;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>A source that is not active and enabled stays silent.</summary>
		public void Play()
		{
			if (!isActiveAndEnabled) return;
			isPlaying = true;
			Console.WriteLine("Sound " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>Orthographic: Screen's height spans twice orthographicSize around the camera's position.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }

		float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) * PixelsPerUnit + Screen.width / 2f, (position.y - c.y) * PixelsPerUnit + Screen.height / 2f, position.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) / PixelsPerUnit, c.y + (position.y - Screen.height / 2f) / PixelsPerUnit, c.z + position.z);
		}
	}

	/// <summary>Draws nothing; color and depth keep what they are given.</summary>
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;

		public static void DrawTexture(Rect position, Texture2D image)
		{
		}
	}

	/// <summary>Public fields under their own names; a text that does not parse throws ArgumentException.</summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		public static T FromJson<T>(string json)
		{
			try {
				return JsonSerializer.Deserialize<T>(json, options);
			} catch (JsonException e) {
				throw new ArgumentException(e.Message, e);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string value;

		public string text
		{
			get { return value; }
			set {
				if (value != this.value) Console.WriteLine(gameObject.name + ": " + value);
				this.value = value;
			}
		}
	}
}
