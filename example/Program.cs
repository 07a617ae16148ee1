// The start: does the Unity player's part. It lays out each scene as its scene file would and
// turns the typed commands into input and frames.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// The order fixes the indexes for Application.LoadLevel(int): 0 is mainmenu, 1 is game, 2
		// credit, 3 gameover, 4 levelcomplete.
		Application.levels = new[] { "mainmenu", "game", "credit", "gameover", "levelcomplete" };
		Application.quit = false;
		Lay("mainmenu");
		// Reading stops at the end of input or at a line that is exactly quit, and Main then
		// returns without printing anything more.
		for (string line; (line = Console.ReadLine()) != null && line != "quit";)
		{
			// Words are split on single spaces, so a command missing its argument throws
			// IndexOutOfRangeException on w[1].
			var w = line.Split(' ');
			switch (w[0])
			{
				// Input set here lasts one frame only, because Scene.Frame clears it at the end of
				// every frame.
				case "click": Input.click = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); break;
				case "mouse": Input.mouse = int.Parse(w[1]); break;
				case "press": Input.down = Enum.Parse<KeyCode>(w[1]); break;
				case "release": Input.up = Enum.Parse<KeyCode>(w[1]); break;
				// Calls the button scripts' handlers directly on every button in the scene;
				// outside the game scene the list is empty and nothing happens.
				case "aim": Scripts<button>().ForEach(b => b.AimClick()); break;
				case "fire": Scripts<button>().ForEach(b => b.FireClick()); break;
				// OnTriggerEnter reaches every script on each object named hoop, so in the game
				// scene throughhoop adds one to Score.score.
				case "hoop": Hoop("OnTriggerEnter"); break;
				case "rim": Hoop("OnCollisionEnter"); break;
				case "load": Lay(w[1]); break;
				case "look":
					foreach (var o in Scene.objects)
						Console.WriteLine($"{o.name} at {o.transform.position}");
					break;
				case "wait":
					// Seconds become whole frames: wait 0.3 gives 0.3 / 0.02 = 15 frames, and
					// rounding absorbs float error. A quit during the wait ends Main at once.
					for (var n = Math.Round(float.Parse(w[1]) / Time.deltaTime); n > 0; n--)
						if (!Frame()) return;
					// continue skips the single frame at the end of the loop, so wait runs exactly
					// n frames and an unknown line runs none.
					continue;
				default: Console.WriteLine("unknown: " + line); continue;
			}
			// Every other command is followed by one frame, which is when the scripts see the
			// input or the new scene.
			if (!Frame()) return;
		}
	}

	/// <summary>
	/// ToList takes a snapshot first, so handlers that add or remove scene objects do not disturb
	/// the enumeration.
	/// </summary>
	static System.Collections.Generic.List<T> Scripts<T>() => Scene.objects.SelectMany(o => o.components).OfType<T>().ToList();

	static void Hoop(string message) => Scene.objects.Where(o => o.name == "hoop").ToList().ForEach(o => Scene.Send(o, message));

	// Runs a frame, then acts on a level load or a quit; false once the game quits.
	static bool Frame()
	{
		Scene.Frame();
		if (Application.quit)
		{
			Console.WriteLine("quit");
			return false;
		}
		// Quit is checked first, so a frame that both quits and asks for a level only quits.
		if (Application.level != null)
			Lay(Application.level);
		// Cleared so the level is not laid out again after the next frame.
		Application.level = null;
		return true;
	}

	/// <summary>
	/// Builds an asset that carries only a name, which is all the output prints for textures and
	/// clips.
	/// </summary>
	static T Named<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

	static GameObject Obj(string name, params Component[] cs)
	{
		// Only objects passed through here join the scene; constructing a GameObject alone leaves
		// it out of frames and look.
		var o = new GameObject(name, cs);
		Scene.objects.Add(o);
		return o;
	}

	static void Lay(string name)
	{
		Console.WriteLine("scene " + name);
		// Clears the previous scene's objects and pending coroutines. A name with no case below
		// gives an empty scene.
		Scene.Load();
		switch (name)
		{
			case "mainmenu":
				Obj("menu", new uibutton { play = Named<Texture>("play"), exit = Named<Texture>("exit"), credit = Named<Texture>("credit") }, new startclick());
				break;
			case "credit": Obj("credit", new backclick()); break;
			case "gameover":
				Obj("gameover", new gameover { playagain = Named<Texture>("playagain"), exit = Named<Texture>("exit"), Logo = Named<Texture>("Logo") });
				break;
			case "levelcomplete":
				Obj("levelcomplete", new levelcomplete { complete = Named<Texture>("complete"), back = Named<Texture>("back") });
				break;
			case "game":
				var hand = new Transform[3];
				var player = new GameObject[3];
				var pointer = new GameObject[3];
				for (int i = 0; i < 3; i++)
				{
					hand[i] = Obj("hand" + (i + 1)).transform;
					// Hands sit at x = -2, 0 and 2 (i * 2 - 2) and y = 1; the tests expect new
					// balls at exactly these points.
					hand[i].position = new Vector3(i * 2 - 2, 1, 0);
					player[i] = Obj("player" + (i + 1), new Animation());
					pointer[i] = Obj("pointer" + (i + 1));
				}
				// The prefab is kept out of the scene.
				var ball = new Rigidbody();
				// The constructor still sets each component's gameObject, which Instantiate needs
				// to find the object to clone.
				new GameObject("basketball", ball, new Collider(), new bounciness());
				Obj("newball", new newball
				{
					tempbasketball = ball, destroytime = 3, pos = hand, playerpos = hand[0],
					b1parent = hand[0], b2parent = hand[1], b3parent = hand[2],
					player1 = player[0], player2 = player[1], player3 = player[2],
					pointer1 = pointer[0], pointer2 = pointer[1], pointer3 = pointer[2],
				}, new button(), new back());
				var score = new Score();
				// The score object is both the Score script's label and the GUIText it writes to.
				score.scorelabel = Obj("score", new GUIText(), score);
				Obj("ballcount", new GUITexture(), new counttexture
				{
					ball1 = Named<Texture2D>("ball1"), ball2 = Named<Texture2D>("ball2"), ball3 = Named<Texture2D>("ball3"),
					ball4 = Named<Texture2D>("ball4"),
				});
				// The hoop carries throughhoop so the hoop command scores, and the rim command
				// sends OnCollisionEnter to every script here.
				Obj("hoop", new hoopanimation { speed = 1, rim = Named<AudioClip>("rim") }, new AudioSource(), new Collider(), new bounciness(), new throughhoop());
				// The quad handed to fire is a separate scene object, made before controls is
				// added.
				Obj("controls", new aim(), new fire { shoot = Obj("quad") }, new basketbutton());
				break;
		}
	}
}
