// The host example: it plays the Unity engine's part. It registers the scenes and prefabs (Scenes.cs), loads
// the first scene and runs frames at 60 per second of game time, driven by one command a line on standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using com.unity3d.player;

public static class Program
{
	public static void Main(string[] args) => Run(Console.In, args);

	/// Arguments: `android` runs the SDK's Android side, `demo` starts at the SDK sample scene.
	public static void Run(TextReader input, params string[] args) {
		Engine.Reset();
		UnityEngine.Random.seed = 8;
		Application.platform = args.Contains("android") ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Activity.packageName = "com.runner.troll";
		Scenes.Register();
		Application.LoadLevel(args.Contains("demo") ? "demo" : "start");
		Engine.Frame(); // loads the scene at its end
		Engine.Frame();
		for (string line; !Application.quit && (line = input.ReadLine()) != null;) {
			var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			Console.WriteLine("> " + line);
			switch (word[0]) {
			case "wait":
				for (int i = (int)Math.Round(Number(word[1]) * 60); i > 0 && !Application.quit; i--) Engine.Frame();
				break;
			case "tap":
				Engine.Tap(word.Length > 2 ? new Vector3(Number(word[1]), Number(word[2])) : Engine.ToScreen(Vector3.zero));
				break;
			case "click":
				Engine.Tap(Engine.ToScreen(GameObject.Find(word[1])?.transform.position ?? new Vector3(1e6f, 0)));
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(word[1]));
				break;
			case "call":
				foreach (var script in GameObject.Find(word[1])?.GetComponents<MonoBehaviour>() ?? new MonoBehaviour[0])
					Engine.Send(script, word[2]);
				Engine.Frame();
				break;
			case "show":
				foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
					Console.WriteLine(("  " + g.name + " [" + g.tag + "] " + g.transform.position + " " + (g.GetComponent<GUIText>()?.text ?? g.GetComponent<UnityEngine.UI.Text>()?.text)).TrimEnd());
				Console.WriteLine("  sounds playing: " + string.Join(", ", Engine.objects.SelectMany(g => g.GetComponents<AudioSource>()).Where(a => a.isPlaying).Select(a => a.clip)));
				break;
			default:
				Console.WriteLine("commands: wait SECONDS, tap [X Y], click NAME, key Escape, call NAME METHOD, show");
				break;
			}
		}
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
