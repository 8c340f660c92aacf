// The example plays the engine's part: it builds each level of the build list in code, the way the
// scripts expect their scene, and turns the commands on standard input into frames of the player loop.
using System;
using System.Linq;
using UnityEngine;

public static class Example
{
	static readonly string[] levels = new[] { "MainMenu", "SceneSelection" }.Concat(Enumerable.Range(1, 15).Select(n => "level" + n)).ToArray();

	public static void Main ()
	{
		Load("MainMenu");
		string line;
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
			Run(line);
	}

	// Loads a level of the build list and runs the frame in which its scripts start.
	public static void Load (string level)
	{
		Application.levels = levels;
		Application.build = Build;
		Application.LoadLevel(level);
		Application.Frame();
	}

	public static void Run (string command)
	{
		string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject o = w.Length > 1 ? GameObject.Find(w[1]) : null;
		switch (w.Length > 0 ? w[0] : "") {
		case "click" when o != null && w.Length == 2:
			o.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			o.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
			Application.Frame();
			break;
		case "tap" when w.Length == 3 && float.TryParse(w[1], out float x) && float.TryParse(w[2], out float y):
			Touch(x, y, x);
			break;
		case "swipe" when w.Length == 2 && float.TryParse(w[1], out float dx):
			Touch(400, 240, 400 + dx);
			break;
		case "key" when w.Length == 2 && w[1] == "escape":
			Input.key = KeyCode.Escape;
			Application.Frame();
			break;
		case "send" when o != null && w.Length == 3:
			o.SendMessage(w[2]);
			Application.Frame();
			break;
		case "wait" when w.Length == 2 && int.TryParse(w[1], out int frames):
			for (; frames > 0; frames--)
				Application.Frame();
			break;
		case "show" when w.Length == 1:
			foreach (GameObject g in GameObject.scene) {
				Vector3 p = g.transform.position;
				GUITexture gui = g.GetComponent("GUITexture") as GUITexture;
				GUIText text = g.GetComponent("GUIText") as GUIText;
				Console.WriteLine($"{g.name} {(g.active ? "active" : "hidden")} {p.x},{p.y},{p.z} {gui?.texture.name} {text?.text}");
			}
			break;
		default:
			Console.WriteLine("unknown command or name: " + command);
			break;
		}
	}

	// The finger down at x, y for one frame, and lifted at upX, y the next.
	static void Touch (float x, float y, float upX)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.touch = true;
		Application.Frame();
		Input.mousePosition.x = upX;
		Input.touch = false;
		Application.Frame();
	}

	public static void Build (string level)
	{
		if (level == "MainMenu") {
			Button<Play>("Play", "play", "play");
			Button<More>("More", "more", "more");
			Button<Rate>("Rate", "rate", "rate");
			Button<OurAd>("OurAd", "ad", "ad").admob = new GameObject("admob") { active = false };
			Button<Sound>("Sound", "sound", "SPEAKER", "MUTE");
		}
		else if (level == "SceneSelection") {
			ScenePlay levels = Button<ScenePlay>("Levels", "play", "levels");
			levels.gameObject.AddComponent<SwipeControl>();
			levels.popupPanel = new GameObject("Popup") { active = false };
		}
		else {
			Level(int.Parse(level.Substring(5)));
		}
	}

	// A level: the gun, the cursor, five enemies (single ones on odd levels, dual ones on even levels)
	// with the first wave shown, their controller, the texts, the game-over image and two buttons.
	static void Level (int n)
	{
		new GameObject("Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		GUITexture gun = Gui("Gun", "gun");
		gun.gameObject.AddComponent<AudioSource>();
		Move1 move1 = gun.gameObject.AddComponent<Move1>();
		move1.num = n;
		move1.playerGun = gun;
		move1.gun = (Texture2D) gun.texture;
		move1.shootGun = Tex("shootGun");
		move1.reload = new[] { Tex("reload0"), Tex("reload1"), Tex("reload2") };
		move1.shootSound = Clip("shoot");
		move1.reloadSound = Clip("reload");
		move1.scoreText = Text("Score");
		move1.highScoreText = Text("HighScore");
		move1.bulletText = Text("Bullets");
		move1.killsText = Text("Kills");
		move1.shotsText = Text("Shots");
		move1.accuracyText = Text("Accuracy");
		GUITexture cursor = Gui("Cursor", "cursor");
		cursor.gameObject.AddComponent<Move>();
		GUIText health = Text("Health");
		GUITexture gameOver = Gui("GameOver", "gameOver");
		gameOver.active = false;
		Button<Menu>("Menu", "menu", "menu");
		Button<Replay>("Replay", "replay", "replay");
		bool dual = n % 2 == 0;
		float[] xPos = { 100, 250, 400, 550, 700 };
		float[] yPos = { 300, 200, 300, 200, 300 };
		GameObject[] enemies = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			GameObject e = enemies[i] = new GameObject("Enemy" + i) { tag = "Enemy", active = i < (dual ? 2 : 1) };
			e.transform.position = new Vector3(xPos[i], yPos[i], 0);
			e.AddComponent<Collider2D>().size = new Vector2(100, 100);
			e.AddComponent<Animator>();
			e.AddComponent<AudioSource>();
			dynamic enemy = dual ? e.AddComponent<EnemyDual>() : (Component) e.AddComponent<Enemy>();
			enemy.fire = Clip("fire");
			enemy.death = Clip("death");
			enemy.gameOverSound = Clip("gameOver");
			enemy.gameOver = gameOver;
			enemy.gameClear = Tex("gameClear");
			enemy.gun = gun.gameObject;
			enemy.cursor = cursor.gameObject;
			enemy.healthText = health;
			if (dual)
				enemy.eneymThreshold = 50;
		}
		GameObject controller = new GameObject("EnemyController");
		dynamic control = dual ? controller.AddComponent<EnemyController5Dual>() : (Component) controller.AddComponent<EnemyController5>();
		control.enemy = enemies;
		control.xPos = xPos;
		control.yPos = yPos;
	}

	// A button: its GUITexture and textures (normal, then pressed) and its click clip, handed to the
	// script's fields named field, field_tex and click.
	static T Button<T> (string name, string field, string normal, string pressed = null) where T : MonoBehaviour, new()
	{
		GUITexture gui = Gui(name, normal);
		gui.gameObject.AddComponent<AudioSource>();
		T script = gui.gameObject.AddComponent<T>();
		typeof(T).GetField(field).SetValue(script, gui);
		typeof(T).GetField(field + "_tex").SetValue(script, new[] { (Texture2D) gui.texture, Tex(pressed ?? normal + "Pressed") });
		typeof(T).GetField("click")?.SetValue(script, Clip("click"));
		return script;
	}

	static GUITexture Gui (string name, string texture)
	{
		GUITexture gui = new GameObject(name).AddComponent<GUITexture>();
		gui.texture = Tex(texture);
		return gui;
	}

	static GUIText Text (string name)
	{
		return new GameObject(name).AddComponent<GUIText>();
	}

	static Texture2D Tex (string name)
	{
		return new Texture2D { name = name };
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}
}
