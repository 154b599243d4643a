// Plays the Unity engine's part for the game: builds its two scenes in code, runs the frames, feeds
// the typed input and prints what the screen would show. No scene file or art is written: the movie
// is a placeholder, and each clip is declared by its state, its length and the events it fires.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static int scene;
	public static int frames;

	public static void Main ()
	{
		Load (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Feed (line, Console.Out);
		}
	}

	/// <summary>
	/// Tokens split by spaces: NAME=V sets a raw axis, mouse=X,Y the mouse in pixels, button=1 or 0
	/// presses or releases the left button, and a whole number N runs N frames and prints the state.
	/// </summary>
	public static void Feed (string line, TextWriter output)
	{
		foreach (string token in line.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
			string[] pair = token.Split ('=');
			if (pair.Length == 1) {
				Run (int.Parse (token));
				output.Write (State ());
			} else if (pair[0] == "mouse") {
				string[] xy = pair[1].Split (',');
				Input.mousePosition = new Vector3 (Number (xy[0]), Number (xy[1]), 0);
			} else if (pair[0] == "button" && pair[1] == "1") {
				Input.buttons.Add (0);
			} else if (pair[0] == "button") {
				Input.buttons.Remove (0);
			} else {
				Input.axes[pair[0]] = Number (pair[1]);
			}
		}
	}

	/// <summary>Loads the scene that a script asks for when the frame that asked ends.</summary>
	private static void Run (int count)
	{
		for (int i = 0; i < count; i++) {
			Engine.Step ();
			frames++;
			if (Application.level != null) {
				Load (Application.level.Value);
			}
		}
	}

	public static void Load (int index)
	{
		Engine.Clear ();
		scene = index;
		if (index == 0) {
			Intro ();
		} else {
			Level ();
		}
	}

	private static void Intro ()
	{
		GameObject intro = new GameObject ("intro");
		intro.AddComponent<RawImage> ();
		intro.AddComponent<AudioSource> ();
		intro.AddComponent<movie> ().MT = new MovieTexture { name = "intro", length = 3, audioClip = new AudioClip { name = "intro_sound" } };
	}

	private static void Level ()
	{
		GameObject camera = Make ("Main Camera", "MainCamera", 0, 0);
		camera.AddComponent<Camera> ();
		camera_controler box = camera.AddComponent<camera_controler> ();
		box.horizon = 3;
		box.vertical = 2;
		foreach (string layer in new[] { "far", "mid", "near" }) {
			Make (layer, "Untagged", 0, 0).AddComponent<background_move> ();
		}
		Make ("floor", "ground", 0, -2).AddComponent<BoxCollider2D> ().size = new Vector2 (400, 2);

		GameObject rachel = Body ("Rachel", "Player", 0, 0, 3);
		player_controler player = rachel.AddComponent<player_controler> ();
		player.speed = 5;
		player.jumpHeight = 300;
		player.ani = rachel.GetComponent<Animator> ();
		player.grounded = Feet (rachel);

		GameObject walker = Body ("walker", "monster", 6, 0, 3);
		monster_move walk = walker.AddComponent<monster_move> ();
		walk.speed = 2;
		walk.ani = walker.GetComponent<Animator> ();
		walk.grounded = Feet (walker);

		GameObject flyer = Body ("flyer", "fly", -6, 3, 5);
		monster_fly fly = flyer.AddComponent<monster_fly> ();
		fly.speed = 2;
		fly.ani = flyer.GetComponent<Animator> ();

		Make ("LevelManager", "Untagged", 0, 0).AddComponent<level_manager> ().count = 2;

		GameObject canvas = Make ("Canvas", "Untagged", 0, 0);
		Canvas_controler panels = canvas.AddComponent<Canvas_controler> ();
		thunder_path thunder = Panel (canvas, "thunder", 400, "point", 6, 5, "ThunderAttack").AddComponent<thunder_path> ();
		thunder.point = new bool[6];
		thunder.thunder_attack = Effect ("thunder_attack", "thunder", typeof (thunder_attack), "KillSelf");
		fire_path fire = Panel (canvas, "fire", 300, "fire_point", 8, 5, "FireAttack").AddComponent<fire_path> ();
		fire.point = new bool[8];
		fire.fire_attack = new GameObject ("fire_attack", false) { tag = "fire" };
		fire.fire_attack.AddComponent<fire_attack> ().speed = 0.2f;
		fire.fire_attack.AddComponent<CircleCollider2D> ().radius = 0.3f;
		ice_path ice = Panel (canvas, "ice", 200, "ice_point", 8, 7, "IceAttack").AddComponent<ice_path> ();
		ice.point = new bool[8];
		ice.ice_attack = Effect ("ice_attack", "ice", typeof (ice_attack), "killself");
		panels.thunder = thunder.gameObject;
		panels.fire = fire.gameObject;
		panels.ice = ice.gameObject;
		player.canvas = panels;

		GameObject brush = Make ("brush", "brush", 0, 0);
		brush.AddComponent<brush_controler> ();
		brush.AddComponent<CircleCollider2D> ().radius = 5;
	}

	private static GameObject Make (string name, string tag, float x, float y, GameObject parent = null)
	{
		GameObject made = new GameObject (name) { tag = tag };
		made.transform.parent = parent?.transform;
		made.transform.position = new Vector3 (x, y, 0);
		return made;
	}

	/// <summary>Rachel or a monster: a moving body that can be hurt, one unit wide and two high.</summary>
	private static GameObject Body (string name, string tag, float x, float y, float hp)
	{
		GameObject body = Make (name, tag, x, y);
		body.AddComponent<Rigidbody2D> ();
		body.AddComponent<Animator> ();
		body.AddComponent<get_hurt> ().hp = hp;
		body.AddComponent<BoxCollider2D> ().size = new Vector2 (1, 2);
		return body;
	}

	private static GameObject Feet (GameObject body)
	{
		GameObject feet = Make (body.name + "_feet", "Untagged", body.transform.position.x, body.transform.position.y - 1, body);
		feet.AddComponent<ground_check> ();
		feet.AddComponent<CircleCollider2D> ().radius = 0.2f;
		return feet;
	}

	/// <summary>
	/// A rune panel with its points in a row of screen pixels, far from the level. Its completed clip
	/// casts the spell and closes it; the failed one, a state later, only closes it.
	/// </summary>
	private static GameObject Panel (GameObject canvas, string name, float y, string point, int count, int done, string attack)
	{
		GameObject panel = Make (name, "Untagged", 0, 0, canvas);
		Animator clips = panel.AddComponent<Animator> ();
		clips.AddClip (done, 0.5f, attack, "Killself");
		clips.AddClip (done + 1, 0.5f, "Killself");
		for (int i = 1; i <= count; i++) {
			GameObject dot = Make (point + i, "Untagged", 100 * i, y, panel);
			dot.AddComponent (typeof (point1).Assembly.GetType (point + i));
			dot.AddComponent<CircleCollider2D> ().radius = 20;
		}
		return panel;
	}

	/// <summary>A spell's prefab that removes itself with the named method when its clip ends.</summary>
	private static GameObject Effect (string name, string tag, Type script, string end)
	{
		GameObject effect = new GameObject (name, false) { tag = tag };
		effect.AddComponent (script);
		effect.AddComponent<Animator> ().AddClip (0, 0.5f, end);
		effect.AddComponent<BoxCollider2D> ().size = new Vector2 (2, 3);
		return effect;
	}

	/// <summary>
	/// The frame count and scene, then a line per active object: name, x, y, the public fields of
	/// simple type on its scripts, its Animator's parameters and what it plays.
	/// </summary>
	public static string State ()
	{
		StringBuilder text = new StringBuilder ($"frame {frames} scene {scene}\n");
		foreach (GameObject o in Engine.objects.Where (o => o.activeInHierarchy)) {
			text.Append ($"{o.name} {Number (o.transform.position.x)} {Number (o.transform.position.y)}");
			text.Append (o.transform.localScale.x == 1 ? "" : $" scale={Number (o.transform.localScale.x)}");
			foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
				foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
					text.Append (Show (field.Name, field.GetValue (script)));
				}
			}
			Animator anim = o.GetComponent<Animator> ();
			if (anim != null) {
				foreach (var parameter in anim.parameters) {
					text.Append (Show ("anim." + parameter.Key, parameter.Value));
				}
				text.Append (anim.enabled ? "" : " anim=paused");
			}
			MovieTexture shown = o.GetComponent<RawImage> ()?.texture as MovieTexture;
			if (shown != null) {
				text.Append ($" movie={shown.name} playing={shown.isPlaying}");
			}
			AudioSource sound = o.GetComponent<AudioSource> ();
			if (sound != null && sound.isPlaying) {
				text.Append ($" sound={sound.clip.name}");
			}
			text.Append ('\n');
		}
		return text.ToString ();
	}

	private static string Show (string key, object value)
	{
		if (value is float number) {
			return $" {key}={Number (number)}";
		}
		if (value is bool[] points) {
			return $" {key}={string.Concat (points.Select (p => p ? '1' : '0'))}";
		}
		return value is bool || value is int || value is string ? $" {key}={value}" : "";
	}

	private static string Number (float value)
	{
		return value.ToString ("0.##", CultureInfo.InvariantCulture);
	}

	private static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}
}
