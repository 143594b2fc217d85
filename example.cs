#:project Game.csproj
// Plays Unity's part: builds a scene of both scripts, runs two seconds at 30 frames a second, prints what stands.
using System.Linq;
using ControlFreak2;
using UnityEngine;
PlayerPrefs.SetInt("Music", args.Length > 0 ? int.Parse(args[0]) : 1);
var music = new GameObject("Music");
var audio = music.AddComponent<AudioSource>();
var fade = music.AddComponent<SoundFadeManager>();
fade.FadeIn = true; fade.FadeInSpeed = 1; fade.FadeInDelay = 0.1f;
var aim = new GameObject("Aim").AddComponent<Raycast>();
aim.moveThis = new GameObject("Cursor");
aim.createThis = new[] { new GameObject("Crate") };
aim.explosion = new GameObject("Explosion");
CF2Input.mousePosition = new(3, 4, 0);
CF2Input.buttons[0] = true;
for (int i = 0; i < 60; i++) MonoBehaviour.Frame(1 / 30f);
System.Console.WriteLine($"volume {audio.volume}, cursor at {aim.moveThis.transform.position}");
foreach (var g in GameObject.scene.OfType<GameObject>().GroupBy(g => g.name)) System.Console.WriteLine($"{g.Key}: {g.Count()}");
