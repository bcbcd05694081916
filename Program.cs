// The start program: the engine's part for the scripts in src/. It builds the scenes, turns typed words
// into touches, button clicks and collisions, plays the frames and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Begin plays one frame, so the menu is built and started before the first screen is
		// printed.
		Begin();
		Console.WriteLine(View());
		string line;
		// Reading stops at the end of input, or as soon as a frame has set Engine.Quitting, as
		// Application.Quit does.
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
			Console.WriteLine(Line(line));
	}

	/// <summary>
	/// LoadLevel only records the next scene. The frame played here builds it and dooms every
	/// object a former run left, so calling Begin again resets the game.
	/// </summary>
	public static void Begin()
	{
		Engine.Build = new[] { "menu", "restartS", "yuvarlak" };
		Engine.Make = Scene;
		Engine.Quitting = false;
		Application.LoadLevel("menu");
		Play(1);
	}

	static GameObject[] Scene(string name)
	{
		if (name == "menu")
			return new[] { new GameObject(new StartButton()), new GameObject(new exit()), new GameObject(new Text(), new HighScoreDisplay()), new GameObject(new startturn()), new GameObject(new reklamsayac()) };
		if (name == "restartS")
			return new[] { new GameObject(new Restart()), new GameObject(new exit()), new GameObject(new Text(), new ScoreLabel()), new GameObject(new Text(), new HighScoreDisplay()), new GameObject(new reklam()) };
		// Any name other than menu and restartS gets the play scene. Only the spawner holds the
		// block template; the template is never entered, so it gets no engine messages and Blocks
		// does not count it.
		var spawner = new TouchSpawner { kube = new GameObject(new Rigidbody2D(), new cube(), new Goal(), new spawn()) { tag = "kube" } };
		var launcher = new GameObject(spawner);
		launcher.transform.position = new Vector3(3, 0, 0);
		spawner.Kamera = launcher.transform;
		// The hit word looks for the wheel by this gaol tag.
		return new[] { new GameObject(new Text(), new ScoreM()), new GameObject(new Text(), new HighScoreCounter()), new GameObject(new Turn()) { tag = "gaol" }, launcher, new GameObject(new reklam()) };
	}

	/// <summary>
	/// Acts the words of one line in the coming frame, plays 1.5 s and gives the screen.
	/// </summary>
	public static string Line(string line)
	{
		// A refused line plays no frames and acts on none of its words.
		var refused = Act(line);
		if (refused != null) return refused;
		// 75 frames of 0.02 s make the 1.5 s.
		Play(75);
		return View();
	}

	public static string Act(string line)
	{
		// Every word is checked before any is acted on, so a line with one bad word changes
		// nothing. The blocks are listed once, before acting, so a block that a tap in this line
		// spawns cannot be hit or crashed in the same line.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var blocks = Blocks();
		foreach (var word in words)
		{
			var refused = word switch
			{
				"start" or "restart" or "exit" => Button(word) == null ? "no " + word + " button on screen" : null,
				"tap" => null,
				"hit" => blocks.Length < 1 ? "no block to hit the wheel" : null,
				"crash" => blocks.Length < 2 ? "no two blocks to crash" : null,
				_ => "unknown word: " + word
			};
			if (refused != null) return refused;
		}
		// A tap only sets the touches for the next frame, so two taps in one line still give a
		// single Began touch. Hit collides the newest block with the wheel, crash collides the two
		// newest blocks, and button words send the click message straight to the button's
		// components.
		foreach (var word in words)
		{
			if (word == "tap") Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
			else if (word == "hit") Collide(blocks[^1], Engine.Objects.First(o => o.tag == "gaol"));
			else if (word == "crash") Collide(blocks[^1], blocks[^2]);
			else Engine.Send(Button(word), word == "restart" ? "RestartLevel" : "ClickTest");
		}
		return null;
	}

	/// <summary>
	/// Touches are cleared after each frame, so a tap lasts exactly one frame. Playing stops early
	/// once a frame has set quitting.
	/// </summary>
	public static void Play(int frames)
	{
		for (int i = 0; i < frames && !Engine.Quitting; i++)
		{
			Engine.Frame();
			Input.touches = new Touch[0];
		}
	}

	public static string View()
	{
		// The screen joins these parts with bars: the scene name, each Text in object order, the
		// wheel angle to one decimal, and in the play scene the block count with the newest
		// block's x to two decimals.
		var parts = Engine.Objects.SelectMany(o => o.components).OfType<Text>().Select(t => t.text).Prepend(Engine.Scene).ToList();
		var spinner = Spinner();
		if (spinner != null) parts.Add("turn " + spinner.transform.rotation.eulerAngles.z.ToString("F1"));
		var blocks = Blocks();
		if (Engine.Scene == "yuvarlak") parts.Add("blocks " + blocks.Length + (blocks.Length > 0 ? " x " + blocks[^1].transform.position.x.ToString("F2") : ""));
		return string.Join(" | ", parts);
	}

	/// <summary>
	/// This matches the play scene's wheel or the menu's ring. The restartS scene has neither, so
	/// View shows no turn there.
	/// </summary>
	public static GameObject Spinner() => Engine.Objects.FirstOrDefault(o => o.components.Any(c => c is Turn or startturn));

	public static GameObject[] Blocks() => Engine.Objects.Where(o => o.tag == "kube").ToArray();

	static GameObject Button(string word)
	{
		// Any word other than start and exit maps to Restart.
		var type = word == "start" ? typeof(StartButton) : word == "exit" ? typeof(exit) : typeof(Restart);
		return Engine.Objects.FirstOrDefault(o => o.components.Any(type.IsInstanceOfType));
	}

	static void Collide(GameObject a, GameObject b)
	{
		// Each side gets the message with the other as the collision's object, as in a real
		// contact.
		Engine.Send(a, "OnCollisionEnter2D", new Collision2D(b));
		Engine.Send(b, "OnCollisionEnter2D", new Collision2D(a));
	}
}
