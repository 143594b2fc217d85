/*
 * Runs both scripts through the stub frame loop, checking the volume each fade reaches and what a
 * held click places at the hit point.
 */
#:package xunit.v3@3.2.2
#:project Game.csproj
using System.Linq;
using ControlFreak2;
using UnityEngine;
using Xunit;

public class Tests {
	/// <summary>
	/// The static scene list outlives each test instance, so it is emptied first.
	/// </summary>
	public Tests() => GameObject.scene.Clear();

	[Theory, InlineData(1, true, 0f, 1f), InlineData(1, false, 1f, 0f), InlineData(0, true, .5f, .5f)]
	public void Music(int music, bool fadeIn, float from, float to) {
		PlayerPrefs.SetInt("Music", music);
		var go = new GameObject("Music");
		var audio = go.AddComponent<AudioSource>();
		audio.volume = from;
		var fade = go.AddComponent<SoundFadeManager>();
		fade.FadeIn = fadeIn; fade.FadeOut = true; fade.FadeInSpeed = fade.FadeOutSpeed = 1;
		for (int i = 0; i < 30; i++) MonoBehaviour.Frame(.1f);
		Assert.Equal(to, audio.volume);
	}

	[Fact]
	public void AimAndSpawn() {
		var aim = new GameObject("Aim").AddComponent<Raycast>();
		aim.moveThis = new GameObject("Cursor");
		aim.createThis = new[] { new GameObject("Barrel"), new GameObject("Crate") };
		aim.selected = 1;
		aim.explosion = new GameObject("Explosion");
		CF2Input.mousePosition = new(3, 4, 0);
		CF2Input.buttons[0] = true;
		for (int i = 0; i < 6; i++) MonoBehaviour.Frame(.05f);
		// Mouse (3, 4) gives a downward ray hitting (3, 0, 4); the test expects the cursor, then
		// three Crate clones, each followed by an Explosion clone.
		var there = GameObject.scene.OfType<GameObject>().Where(g => g.transform.position == new Vector3(3, 0, 4)).Select(g => g.name);
		Assert.Equal("Cursor" + string.Concat(Enumerable.Repeat(",Crate(Clone),Explosion(Clone)", 3)), string.Join(",", there));
	}
}
