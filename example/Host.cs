using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the engine's part and the player's: starts at level 0, then runs one command a line from
/// the file it is given, or from standard input without one.
/// </summary>
public static class Host
{
	static void Main(string[] args)
	{
		start();
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null) command(line);
	}

	public static void start()
	{
		Engine.reset();
		Levels.register();
		load(0);
	}

	public static void command(string line)
	{
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		try
		{
			switch (w[0] + " " + (w.Length - 1))
			{
				case "load 1": load(int.Parse(w[1])); return;
				case "wait 1": Engine.run(number(w[1])); return;
				case "press 1": press(w[1]); return;
				case "release 1": release(w[1]); return;
				case "tap 1": tap(w[1]); return;
				case "drag 3": drag(w[1], number(w[2]), number(w[3])); return;
				case "click 3": click(w[1], number(w[2]), number(w[3])); return;
				case "show 1": show(w[1]); return;
			}
		}
		catch (FormatException) { }
		Console.WriteLine("unknown command: " + line);
	}

	static float number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	public static void load(int index)
	{
		Application.LoadLevel(index);
		Engine.frame();
	}

	public static void press(string name) { mouse(name, "OnMouseDown"); }
	public static void release(string name) { mouse(name, "OnMouseUp"); }

	// Press and release in one frame.
	public static void tap(string name) { mouse(name, "OnMouseDown", "OnMouseUp"); }

	// Mouse down on the object, drag to the world point, mouse up.
	public static void drag(string name, float x, float y)
	{
		GameObject o = find(name);
		if (o == null) return;
		mouse(o, o.transform.position, "OnMouseDown");
		mouse(o, new Vector3(x, y, 0), "OnMouseDrag");
		mouse(o, new Vector3(x, y, 0), "OnMouseUp");
	}

	// Mouse down and up on the object, with the pointer at the world point.
	public static void click(string name, float x, float y)
	{
		GameObject o = find(name);
		if (o == null) return;
		mouse(o, new Vector3(x, y, 0), "OnMouseDown");
		mouse(o, new Vector3(x, y, 0), "OnMouseUp");
	}

	// The messages to the object, with the pointer on it.
	static void mouse(string name, params string[] messages)
	{
		GameObject o = find(name);
		if (o != null) mouse(o, o.transform.position, messages);
	}

	// One frame whose input is the pointer at the world point and the messages to the object.
	static void mouse(GameObject o, Vector3 point, params string[] messages)
	{
		Engine.frame(() =>
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(point);
			foreach (string message in messages) o.SendMessage(message);
		});
	}

	public static void show(string name)
	{
		GameObject o = find(name);
		if (o == null) return;
		Transform t = o.transform;
		string text = name + ": position " + t.position + " scale " + t.localScale + " rotation " + t.localEulerAngles + " active " + o.activeInHierarchy;
		tk2dBaseSprite sprite = o.GetComponent<tk2dBaseSprite>();
		if (sprite != null)
		{
			string spriteName = sprite.spriteId >= 0 && sprite.spriteId < sprite.Collection.spriteNames.Length ? sprite.Collection.spriteNames[sprite.spriteId] : "none";
			text += " sprite " + spriteName + " color " + sprite.color + " order " + sprite.SortingOrder;
			if (sprite is tk2dTiledSprite tiled) text += " size " + tiled.dimensions;
		}
		ParticleSystem particles = o.GetComponent<ParticleSystem>();
		if (particles != null) text += " particles " + (particles.isPlaying ? "playing" : "stopped");
		AudioSource audio = o.GetComponent<AudioSource>();
		if (audio != null) text += " audio " + (audio.isPlaying ? "playing" : "stopped");
		tk2dButton button = o.GetComponent<tk2dButton>();
		if (button != null) text += " button " + (button.enabled ? "on" : "off");
		Console.WriteLine(text);
	}

	static GameObject find(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null) Console.WriteLine("no active object " + name);
		return o;
	}
}
