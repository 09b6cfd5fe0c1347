/*
 * Exercises single behaviours outside the level flow: the drag component's events and movement,
 * the collision script's particle choice, the one background sound kept across loads, and a set of
 * motion effects measured after fixed stretches of time. Several tests create objects under exact
 * names before the first frame and then look them up by those names. Each effect starts on its own
 * object at the origin, so its positions, angles and scales are compared directly with fixed
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	[Fact]
	public void drag_raises_its_events_and_carries_the_object_on_the_plane()
	{
		Play.start();
		Host.load(1);
		Engine.run(2);
		Drag drag = Play.get<Drag>("jug");
		List<string> seen = new List<string>();
		Vector3 moved = Vector3.zero;
		drag.ActionDownEvent += () => seen.Add("down");
		drag.ActionMoveEvent += () => { seen.Add("move"); moved = drag.transform.position; };
		drag.ActionUpEvent += () => seen.Add("up");
		// The cursor is hidden first, so the last assertion shows that the drag made it visible
		// again.
		Cursor.visible = false;
		Host.drag("jug", 3, 2);
		Assert.Equal(new[] { "down", "move", "up" }, seen);
		// The position is copied inside the move handler and matches the drop point to three
		// places, with z held at 0.
		Assert.Equal(3, moved.x, 3);
		Assert.Equal(2, moved.y, 3);
		Assert.Equal(0, moved.z);
		Assert.True(Cursor.visible);
	}

	[Theory]
	[InlineData("crack1", "1 2")]
	[InlineData("crack2", "3 4 5")]
	[InlineData("crack3", "6")]
	[InlineData("crack4", "7 8")]
	[InlineData("crack5", "9")]
	[InlineData("crack6", "10 11 12")]
	[InlineData("crack7", "13 14")]
	[InlineData("crack8", "15")]
	[InlineData("crack9", "16")]
	[InlineData("crack10", "17 18")]
	[InlineData("crack11", "19 20")]
	[InlineData("stone", "")]
	public void collision_destroys_what_enters_and_plays_its_crack_particles(string name, string particles)
	{
		Play.start();
		// All twenty particle objects exist in every case, so a name with no mapping, such as
		// stone, proves that none of them play.
		for (int i = 1; i <= 20; i++) new GameObject("crackParticle" + i).AddComponent<ParticleSystem>();
		GameObject wall = new GameObject("wall");
		wall.AddComponent<CollisionScript>();
		wall.SendMessage("OnTriggerEnter2D", new GameObject(name).AddComponent<Collider2D>());
		Engine.frame();
		Assert.Null(GameObject.Find(name));
		string[] playing = particles.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Each particle is checked both ways: the listed ones must play and every other must not.
		// For example, crack2 starts 3, 4 and 5 only.
		for (int i = 1; i <= 20; i++) Assert.Equal(playing.Contains(i.ToString()), Play.get<ParticleSystem>("crackParticle" + i).isPlaying);
	}

	[Fact]
	public void one_background_sound_lasts_the_run_and_sounds_play_by_name()
	{
		Play.start();
		Engine.frame();
		BgSoundController first = BgSoundController.Instance;
		// The rename lets the finds below prove that the first instance survived both loads and
		// that no object under the default name was made again.
		first.gameObject.name = "kept";
		Host.load(1);
		Host.load(0);
		Engine.frame();
		Assert.Same(first, BgSoundController.Instance);
		Assert.NotNull(GameObject.Find("kept"));
		Assert.Null(GameObject.Find("BgSoundController"));

		Host.load(1);
		SoundController.Inst.SoundPlaying("poursound");
		Assert.True(Play.get<AudioSource>("poursound").isPlaying);
		SoundController.Inst.SoundStop("poursound");
		Assert.False(Play.get<AudioSource>("poursound").isPlaying);
	}

	[Fact]
	public void effects_move_their_objects_over_time()
	{
		Play.start();
		// Each effect is given a separate object, so no two effects write to the same transform.
		Transform arrow = effect<ArrowEffect>(), swing = effect<ButtonEffect>(), down = effect<DownArrowEffect>(), left = effect<LeftArrowEffect>();
		Transform loop = effect<LoopRotate>(), spin = effect<Rotation>(), pulse = effect<ScaleBtnEffect>(), scroll = effect<ScrollScript>();
		tk2dSprite blink = effect<tk2dSprite>().GetComponent<tk2dSprite>();
		blink.gameObject.AddComponent<BlinkEffect>();
		foreach (string name in new[] { "collision", "partical1" })
		{
			GameObject particles = new GameObject(name);
			particles.AddComponent<ParticleSystem>();
			particles.AddComponent<Renderer>();
		}
		Transform scrolled = effect<Renderer>();
		Material material = scrolled.GetComponent<Renderer>().sharedMaterial;
		// The starting offset of 0.25 is what the material must show again once the scroller is
		// disabled.
		material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0));
		bgScrollling background = scrolled.gameObject.AddComponent<bgScrollling>();
		background.speed = 0.1f;

		Engine.frame();
		// After one frame, the blink sprite starts transparent, the collision renderer is sorted
		// to 50 and the other particles are playing.
		Assert.Equal(0, blink.color.a);
		Assert.Equal(50, Play.get<Renderer>("collision").sortingOrder);
		Assert.True(Play.get<ParticleSystem>("partical1").isPlaying);
		Engine.run(0.5f);
		Assert.Equal(0.99, arrow.localScale.x, 3);
		Assert.Equal(2.5, swing.localEulerAngles.z, 1);
		Assert.Equal(-0.2, down.position.y, 3);
		Assert.Equal(0.2, left.position.x, 3);
		// Half a second in, LoopRotate reads -22.5. Twenty-four seconds later it reads the same
		// angle again, while Rotation's angle keeps growing past a full turn.
		Assert.Equal(-22.5, loop.localEulerAngles.z, 1);
		Assert.Equal(-5, spin.localEulerAngles.z, 1);
		Assert.Equal(1.1, pulse.localScale.x, 3);
		// The scroll moves in its Start frame too: 31 frames at 3 units a second to the left.
		Assert.Equal(-3 * 31 / 60.0, scroll.position.x, 3);

		// LoopRotate starts its 24 second pass again; the scroll offset wraps into 0 to 1.
		Engine.run(24);
		Assert.Equal(-22.5, loop.localEulerAngles.z, 1);
		Assert.Equal(-485, spin.localEulerAngles.z, 1);
		// The offset is speed times elapsed time, about 2.45 here, less the 2 whole units the wrap
		// removes. The 0.25 set earlier plays no part in it.
		Assert.Equal(Time.time * 0.1 - 2, material.GetTextureOffset("_MainTex").x, 3);
		background.enabled = false;
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x);

		// Over 130 frames the blink alpha only ever takes 0 or 1, and both values must appear.
		HashSet<float> alphas = new HashSet<float>();
		for (int i = 0; i < 130; i++)
		{
			Engine.frame();
			alphas.Add(blink.color.a);
		}
		Assert.Equal(new HashSet<float> { 0, 1 }, alphas);
	}

	// Each on an object of its own at the origin, named after it.
	static Transform effect<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>().transform;
	}
}
