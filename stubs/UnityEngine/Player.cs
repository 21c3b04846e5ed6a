// Stand-in for the Unity player (not the engine itself): starts a level, 0 unless one is given,
// and plays the commands read a line each from standard input until the input ends or the game
// quits: wait S, press NAME MESSAGE [N], down [NAME], move X Y, up, show NAME, prefs.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	static class Player
	{
		static void Main(string[] args)
		{
			Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
			string line;
			while (!Engine.quit && (line = Console.ReadLine()) != null)
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				try
				{
					if (words.Length > 0)
						Run(words);
				}
				catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
				{
					Console.WriteLine("cannot read: " + line);
				}
			}
		}

		static void Run(string[] words)
		{
			switch (words[0])
			{
			case "wait":
				Engine.Play(Number(words[1]));
				break;
			case "press":
				if (!Engine.Press(words[1], words[2], words.Length > 3 ? int.Parse(words[3]) : 0))
					Console.WriteLine("no " + words[2] + " in this scene");
				break;
			case "down":
				Engine.Down(words.Length > 1 ? words[1] : null);
				break;
			case "move":
				Engine.Move(Number(words[1]), Number(words[2]));
				break;
			case "up":
				Engine.Up();
				break;
			case "show":
				Show(words[1]);
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.values)
					Console.WriteLine(pref.Key + "=" + pref.Value);
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
			}
		}

		static float Number(string word)
		{
			return float.Parse(word, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A line for each object of that name: position, renderer, sprite and alpha, button and
		/// the tk2d clip playing.
		/// </summary>
		static void Show(string name)
		{
			GameObject[] found = Engine.objects.Where(o => o.name == name).ToArray();
			if (found.Length == 0)
				Console.WriteLine("no " + name + " in this scene");
			foreach (GameObject obj in found)
			{
				tk2dSprite sprite = obj.GetComponent<tk2dSprite>();
				tk2dButton button = obj.GetComponent<tk2dButton>();
				string clip = obj.GetComponent<tk2dSpriteAnimator>().clip;
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1}, renderer {2}, sprite \"{3}\" alpha {4:0.##}, button {5}, clip {6}",
					name, obj.transform.position, obj.GetComponent<Renderer>().enabled ? "on" : "off", sprite.spriteName, sprite.color.a,
					button == null ? "gone" : button.enabled ? "on" : "off", clip ?? "none"));
			}
		}
	}
}
