using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine's scenes are not in this code: each builder makes just the objects that its scene
/// script looks up or is handed, with the components the script asks of them.
/// </summary>
public static class Levels
{
	// One collection for every scene, so a spriteId kept in GameManager.pattern means the same sprite everywhere.
	static readonly tk2dSpriteCollectionData sprites = new tk2dSpriteCollectionData(sprite_names());

	public static void register()
	{
		level(0, home);
		level(1, s1);
		level(6, s6);
		level(7, s7);
		level(8, s8);
		level(10, s10);
		level(9, s9);
		level(11, s11);
	}

	static void level(int index, Action build)
	{
		Engine.register_level(index, () => { Console.WriteLine("level " + index); build(); });
	}

	static string[] sprite_names()
	{
		List<string> names = new List<string> { "strip1", "strip2", "strip3", "shape11", "shape22", "shape33", "shape44" };
		foreach (string part in "cone top cartoon face spoon spark candy bunny cat heart paw shape".Split(' '))
			for (int i = 1; i <= 4; i++) names.Add(part + i);
		return names.ToArray();
	}

	static void home()
	{
		camera();
		// Set up as the inspector would, with made-up ad ids.
		TsAdsManager ads = obj("TsAdsManager").AddComponent<TsAdsManager>();
		ads.PSBannerID = "ca-app-pub-0000000000000000/0000000001";
		ads.PSInterstitialID = "ca-app-pub-0000000000000000/0000000002";
		ads.PSUnityID = "0000003";
		ads.GooglePackage = "com.example.game";
		ads.GameAccount = AccountName.JalvaNex;
		ads.GameGenre = GameType.Game2D;
		ads.BannerPosition = AMPosition.Top;
		obj("BgSoundController").AddComponent<BgSoundController>();
	}

	static void s1()
	{
		camera();
		GameObject root = scene<S1_Icemaking>();
		GameObject tray = obj("tray", -7, -3.02f);
		obj("jug", 7, -0.03f);
		for (int i = 1; i <= 6; i++) obj("cube" + i, -0.8f * (i % 3), 0.6f * (i / 4), tray).transform.localScale = new Vector3(0, 0, 1);
		particles("water");
		audio("poursound");
		voices(3);
		particles("scene_stars");
		final_stars();
		button("next", 2.3f, -3.5f, root, "next").transform.localScale = new Vector3(0, 1, 1);
	}

	static void s6()
	{
		camera();
		GameObject root = scene<S6_Select>();
		obj("title", 0, 3.2f).transform.localScale = new Vector3(1, 0, 1);
		for (int i = 1; i <= 4; i++) button("shape" + i, -4.5f + 3 * (i - 1), -0.5f, root, "tap", i).transform.localScale = new Vector3(0, 0, 1);
	}

	static void s7()
	{
		camera();
		GameObject root = scene<S7_Shape>();
		GameObject shape = cup(null);
		shape.SetActive(false);
		root.GetComponent<S7_Shape>().shape1 = shape;
		sprite<tk2dSprite>("dshape", 0, 0.6f, null);
		obj("stick", 7, -3.21f);
		final_stars();
		next(root);
	}

	static void s8()
	{
		decorating<S8_Deco1>();
		GameObject cone = obj("cone", 0, -7);
		for (int i = 1; i <= 8; i++) sprite<tk2dSprite>("sample" + i, 0, 0, cone).color = new Color(1, 1, 1, 0);
		cup(cone);
	}

	static void s10()
	{
		camera();
		GameObject root = scene<S10_Juice>();
		obj("dialog", 0, 7);
		for (int i = 1; i <= 4; i++) button("flav" + i, 0, 7, root, "tap", i, "tap_up");
		foreach (string flavour in new[] { "green", "blue", "red", "pink" }) particles(flavour);
		voices(6);
		particles("scene_stars");
		final_stars();
		next(root);
	}

	static void s9()
	{
		decorating<S9_Deco2>();
	}

	static void s11()
	{
		camera();
		GameObject root = scene<S11_Final>();
		obj("text", 10, 0);
		obj("bg");
		button("home", 7, 0, root, "up", null, "home");
		button("replay", 7, 0, root, "up", null, "replay");
		button("rate", 7, 0, root, "rate");
		sprite<tk2dSprite>("DepthMask", 0, -9, null);
		particles("scene_stars");
		final_stars();
	}

	// S8 and S9: the dialog, four part buttons, voices, stars and next.
	static GameObject decorating<T>() where T : MonoBehaviour
	{
		camera();
		GameObject root = scene<T>();
		obj("dialog", 0, 7);
		for (int i = 1; i <= 4; i++) button("deco" + i, -3 + 2 * (i - 1), 1.5f, root, "tap", i).transform.localScale = new Vector3(0, 0, 1);
		voices(6);
		particles("scene_stars");
		final_stars();
		next(root);
		return root;
	}

	// The cup shape: its outline and the tiled pattern that S10 fills.
	static GameObject cup(GameObject parent)
	{
		GameObject shape = obj("shape1", 0, 0, parent);
		sprite<tk2dSprite>("ashape", 0, 0, shape);
		sprite<tk2dTiledSprite>("sample9", 0, 0, shape);
		return shape;
	}

	static GameObject scene<T>() where T : MonoBehaviour
	{
		GameObject root = obj(typeof(T).Name);
		root.AddComponent<T>();
		return root;
	}

	static GameObject obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static T sprite<T>(string name, float x, float y, GameObject parent) where T : tk2dBaseSprite
	{
		T sprite = obj(name, x, y, parent).AddComponent<T>();
		sprite.Collection = sprites;
		sprite.spriteId = -1;
		return sprite;
	}

	static GameObject button(string name, float x, float y, GameObject target, string message, object arg = null, string release = "")
	{
		GameObject o = obj(name, x, y);
		tk2dButton button = o.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.messageArg = arg;
		button.releaseMessage = release;
		return o;
	}

	static void next(GameObject root)
	{
		button("next", 2.3f, -3.5f, root, "next", null, "next_up").transform.localScale = new Vector3(0, 1, 1);
	}

	static void camera()
	{
		GameObject view = obj("Main Camera");
		view.transform.localPosition = new Vector3(0, 0, -10);
		view.AddComponent<Camera>();
	}

	static void particles(string name) { obj(name).AddComponent<ParticleSystem>(); }
	static void audio(string name) { obj(name).AddComponent<AudioSource>(); }

	static void voices(int count)
	{
		for (int i = 1; i <= count; i++) audio("voice" + i);
	}

	static void final_stars()
	{
		GameObject stars = obj("final_stars");
		stars.AddComponent<ParticleSystem>();
		stars.AddComponent<AudioSource>();
	}
}
