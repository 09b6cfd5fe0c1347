/*
 * Plays the levels through taps, drags and presses, checking each scene's steps, the moment its
 * next button grows to full size, and where that button leads. The order runs 1, 6, 7, 8, 10, 9,
 * 11, with the shape chosen at level 6 held in GameManager.Instance.btn for the later levels. The
 * cone built from level 8 is reached through Play.to_level and carried through each next tap. The
 * ads that levels 1, 7 and 11 show are counted by difference against the static counters.
 */
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SceneTests
{
	[Fact]
	public void s1_fills_the_six_moulds_in_turn_then_shows_next()
	{
		Play.start();
		Host.load(1);
		Engine.run(2);
		int admob = InterstitialAd.shown;
		Host.drag("jug", 3, 2);
		Engine.run(4);
		// A drop at (3, 2) misses the moulds, so the jug settles at its resting place and the
		// first mould stays empty.
		Assert.Equal(new Vector3(1.55f, -0.03f, 0), Play.find("jug").transform.position);
		Assert.Equal(0, Play.find("cube1").transform.localScale.x);

		for (int i = 1; i <= 6; i++)
		{
			// Each drop on the pouring spot fills the next mould in order and leaves the following
			// one still empty.
			Host.drag("jug", -0.95f, -2.6f);
			Engine.run(4);
			Assert.Equal(1, Play.find("cube" + i).transform.localScale.x);
			if (i < 6) Assert.Equal(0, Play.find("cube" + (i + 1)).transform.localScale.x);
		}
		Engine.run(2);
		Assert.Equal(1, Play.find("next").transform.localScale.x);
		// The interstitial is shown once when all six moulds are full, before next is tapped.
		Assert.Equal(admob + 1, InterstitialAd.shown);
		Host.tap("next");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void s1_counts_from_the_first_mould_again_on_a_replay()
	{
		Play.start();
		Host.load(1);
		Engine.run(2);
		// The mould count must restart on a reload, so one pour after the replay fills cube1 and
		// not cube2.
		Host.drag("jug", -0.95f, -2.6f);
		Engine.run(4);
		Host.load(1);
		Engine.run(2);
		Host.drag("jug", -0.95f, -2.6f);
		Engine.run(4);
		Assert.Equal(1, Play.find("cube1").transform.localScale.x);
		Assert.Equal(0, Play.find("cube2").transform.localScale.x);
	}

	[Fact]
	public void s6_clears_the_last_choice_and_a_tap_picks_the_shape()
	{
		Play.start();
		GameManager.Instance.btn = 4;
		Host.load(6);
		Engine.frame();
		// Entering level 6 clears the previous choice, and a tap after the scene's first 3 seconds
		// records the shape number and moves on.
		Assert.Equal(0, GameManager.Instance.btn);
		Engine.run(3);
		Host.tap("shape3");
		Assert.Equal(3, GameManager.Instance.btn);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Theory]
	[InlineData(1, "bunny", 292.5f)]
	[InlineData(2, "cat", 292.5f)]
	[InlineData(3, "heart", 297.3f)]
	[InlineData(4, "paw", 297.3f)]
	public void s7_shows_the_chosen_shape(int shape, string pattern, float width)
	{
		Play.start();
		Host.load(6);
		Host.tap("shape" + shape);
		Engine.frame();
		Assert.True(Play.find("shape1").activeSelf);
		Assert.Equal("shape" + shape, Play.sprite("dshape"));
		Assert.Equal("shape" + shape + shape, Play.sprite("ashape"));
		Assert.Matches("^" + pattern + "[1-4]$", Play.sprite("sample9"));
		// The tiled sample's width depends on the shape, 292.5 for bunny and cat and 297.3 for
		// heart and paw. Its sprite id equals the pattern stored on GameManager.
		Assert.Equal(width, Play.get<tk2dTiledSprite>("sample9").dimensions.x);
		Assert.Equal(GameManager.Instance.pattern, Play.get<tk2dTiledSprite>("sample9").spriteId);
	}

	[Fact]
	public void s7_stick_dropped_on_the_shape_slides_out_and_next_shows()
	{
		Play.start();
		Host.load(6);
		Host.tap("shape1");
		Engine.run(1);
		int unity = Advertisement.shown;
		Host.drag("stick", 3, 0);
		// A drop at (3, 0) misses the shape and leaves the stick at a fixed spot. A drop at (0,
		// 0.6) lands on the shape and sends the stick out to x 7.
		Assert.Equal(new Vector3(1.64f, -3.21f, 0), Play.find("stick").transform.position);
		Host.drag("stick", 0, 0.6f);
		Engine.run(2);
		Assert.Equal(7, Play.find("stick").transform.position.x);
		Assert.Equal(1, Play.find("next").transform.localScale.x);
		Assert.Equal(unity + 1, Advertisement.shown);
		Host.tap("next");
		Assert.Equal(8, Application.loadedLevel);
	}

	[Theory]
	[InlineData(8, 1, "strip cone top cartoon", 3, 10)]
	[InlineData(9, 5, "face spoon spark candy", 4, 11)]
	public void decorating_cycles_each_part_and_carries_the_cone_on(int level, int first, string parts, int strips, int after)
	{
		Play.start();
		Play.to_level(level);
		Host.tap("deco1");
		// A tap before the scene has run 3 seconds leaves the first part with no sprite.
		Assert.Null(Play.sprite("sample" + first));
		Engine.run(3);

		string[] part = parts.Split(' ');
		for (int i = 0; i < 4; i++)
		{
			int count = i == 0 ? strips : 4;
			// Each part is tapped one more time than it has sprites, so the choice wraps around.
			// With 3 strips, the taps give strip1, strip2, strip3 and then strip1 again.
			for (int tap = 1; tap <= count + 1; tap++)
			{
				Host.tap("deco" + (i + 1));
				Assert.Equal(part[i] + ((tap - 1) % count + 1), Play.sprite("sample" + (first + i)));
			}
			Assert.Equal(1, Play.get<tk2dSprite>("sample" + (first + i)).color.a);
			Engine.run(2);
			// Next stays at scale 0 until the fourth part has been chosen.
			Assert.Equal(i == 3 ? 1 : 0, Play.find("next").transform.localScale.x);
		}
		Host.tap("next");
		Assert.Equal(after, Application.loadedLevel);
		// The wrapped last tap left each part on its first sprite, and the carried cone still
		// shows it on the next level.
		Assert.Equal(part[0] + "1", Play.sprite("sample" + first));
	}

	[Fact]
	public void s10_pours_a_layer_while_a_flavour_is_held_until_the_cup_is_full()
	{
		Play.start();
		GameManager.Instance.btn = 1;
		Play.to_level(10);
		Engine.run(3);
		Host.press("flav1");
		Engine.run(1);
		Host.release("flav1");
		tk2dTiledSprite first = Play.get<tk2dTiledSprite>("Ba1");
		// Releasing the button stops the pour, so the layer's height must not change over the next
		// second.
		float height = first.dimensions.y;
		Engine.run(1);
		Assert.Equal(height, first.dimensions.y);
		// Each new layer takes a sorting order one lower than the one before, 199 then 198, and a
		// sprite numbered after its flavour.
		Assert.Equal(199, first.SortingOrder);
		Assert.Equal("bunny1", Play.sprite("Ba1"));

		Host.press("flav2");
		Engine.run(1);
		Host.release("flav2");
		Assert.Equal(198, Play.get<tk2dTiledSprite>("Ba2").SortingOrder);
		Assert.Equal("bunny2", Play.sprite("Ba2"));
		Assert.True(Play.get<tk2dTiledSprite>("Ba2").dimensions.y > height);

		Host.press("flav3");
		Engine.run(5);
		// Holding the third flavour fills the cup. Every flavour button is then disabled and next
		// appears, so pressing flav4 adds no layer.
		Assert.All(new[] { 1, 2, 3, 4 }, i => Assert.False(Play.get<tk2dButton>("flav" + i).enabled));
		Assert.Equal(1, Play.find("next").transform.localScale.x);
		Host.press("flav4");
		Assert.Null(Play.find("Ba4"));
		Host.tap("next");
		Assert.Equal(9, Application.loadedLevel);
		// The layers poured here are still present on level 9, the level that follows 10.
		Assert.NotNull(Play.find("Ba3"));
	}

	[Theory]
	[InlineData(1, 275)]
	[InlineData(2, 246)]
	[InlineData(3, 273)]
	[InlineData(4, 279)]
	public void s10_cup_is_full_at_its_shape_height(int shape, int full)
	{
		Play.start();
		GameManager.Instance.btn = shape;
		Play.to_level(10);
		Engine.run(3);
		Host.press("flav1");
		Engine.run(6);
		// Six seconds of one held flavour fills the cup, and the first layer stops at a height
		// that depends on the shape.
		Assert.Equal(full, Play.get<tk2dTiledSprite>("Ba1").dimensions.y);
		Assert.False(Play.get<tk2dButton>("flav1").enabled);
	}

	[Theory]
	[InlineData("home", 0)]
	[InlineData("replay", 1)]
	public void s11_slides_the_cone_in_and_a_bite_brings_the_last_buttons(string button, int level)
	{
		Play.start();
		Play.to_level(11);
		int chartboost = Chartboost.shown;
		Engine.run(1);
		// Chartboost is shown once within the first second of level 11, while the cone slides in.
		Assert.Equal(chartboost + 1, Chartboost.shown);
		Transform cone = Play.find("cone").transform;
		Assert.Equal(new[] { -0.65f, -2.13f }, new[] { cone.localPosition.x, cone.localPosition.y });
		Engine.run(0.6f);
		Assert.Equal(0, Play.find("text").transform.localPosition.x);
		Engine.run(2);
		Assert.Equal(-10, Play.find("text").transform.localPosition.x);
		Assert.NotNull(Play.get<Eating>("bg"));

		// A click on the background places a DepthMask clone at the clicked point. Two seconds
		// later the three last buttons stand in a column at x 2.12.
		Host.click("bg", 1, 1);
		Vector3 mask = Play.find("DepthMask(Clone)").transform.position;
		Assert.Equal(1, mask.x, 3);
		Assert.Equal(1, mask.y, 3);
		Engine.run(2);
		Assert.Equal(new[] { 2.12f, 2.12f, 2.12f }, new[] { "home", "replay", "rate" }.Select(b => Play.find(b).transform.localPosition.x));
		Assert.Equal(new[] { -0.44f, -1.82f, -3.22f }, new[] { "home", "replay", "rate" }.Select(b => Play.find(b).transform.localPosition.y));
		Assert.True(Play.get<ParticleSystem>("scene_stars").isPlaying);
		Host.tap("rate");
		Assert.Equal("market://details?id=com.example.game", Application.opened.Last());
		Host.tap(button);
		Assert.Equal(level, Application.loadedLevel);
	}
}
