using UnityEngine;
using Xunit;

// The engine stand-in keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Steps the tests share, all through the example host's levels and input.
/// </summary>
static class Play
{
	// A new run at level 0, with the ads' once-a-run setup still to come.
	public static void start()
	{
		TsAdsManager.FirstTimeFlag = false;
		Host.start();
	}

	public static GameObject find(string name) { return GameObject.Find(name); }
	public static T get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	public static string sprite(string name)
	{
		tk2dBaseSprite sprite = get<tk2dBaseSprite>(name);
		return sprite.spriteId < 0 ? null : sprite.Collection.spriteNames[sprite.spriteId];
	}

	// From level 8, where the cone is made, on through each next button once the scene is in; the
	// scripts leave it live while it is hidden.
	public static void to_level(int level)
	{
		Host.load(8);
		while (Application.loadedLevel != level)
		{
			Engine.run(3);
			Host.tap("next");
		}
	}
}
