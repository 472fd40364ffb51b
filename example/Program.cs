/*
 * Plays the game from the menu, clicking live spiders for three rounds, then presses Quit and
 * prints whether the engine saw it. Scenes.Register maps each scene name to a builder that
 * Application.LoadLevel calls after clearing the old objects, so registration must come before the
 * first load. Each Engine.Run advances the stub in 0.02 s steps, running Start, Update, coroutines
 * and movement in that order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Plays three rounds as a user would: Play, tap spiders, let one through, back to the menu; then Quit.
Scenes.Register();
Application.LoadLevel("Menu");
Engine.Run(0.1f);
for (int round = 0; round < 3; round++)
{
	Object.FindObjectOfType<PLAYQUIT>().Load();
	// About 300 steps of 0.02 s, with one click attempt per step.
	for (float t = 0; t < 6; t += 0.02f)
	{
		// The property pattern fails on a null Rigidbody, so Enemy-tagged objects without one,
		// like falseenemy, are skipped along with kinematic ones.
		var spider = GameObject.FindGameObjectsWithTag("Enemy").FirstOrDefault(e => e.GetComponent<Rigidbody>() is { isKinematic: false });
		if (spider) Input.Click(spider.transform.position);
		Engine.Run(0.02f);
	}
	while (Engine.scene != "GO") Engine.Run(0.1f);
	Engine.Run(0.1f);
	Object.FindObjectOfType<LoadMenu>().Load();
	Engine.Run(0.1f);
}
Object.FindObjectOfType<PLAYQUIT>().Quit();
System.Console.WriteLine("Quit: " + Engine.quit);

// The scenes that the code names, as a scene file would hold them.
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["level"] = Level;
		Engine.scenes["GO"] = GameOver;
	}

	public static void Menu()
	{
		var menu = new GameObject("Menu");
		menu.AddComponent<PLAYQUIT>();
		menu.AddComponent<PlayAdd>();
		menu.AddComponent<highscorecheck>().HighscoreText = Text("Highscore");
	}

	public static void Level()
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<touch>();
		new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
		var score = new GameObject("ScoreMannager") { tag = "SM" }.AddComponent<ScoreMannager>();
		score.scoreText = Text("Score");
		score.HighscoreText = Text("Highscore");
		var waves = new GameObject("WaveMannager").AddComponent<WaveMannager>();
		waves.scoreText = Text("Wave");
		waves.falseenemy = new GameObject("falseenemy") { tag = "Enemy" }.Prefab();
		waves.falseenemy.AddComponent<Destroy>();
		var spider = new GameObject("spider") { tag = "Enemy" }.Prefab();
		spider.AddComponent<Rigidbody>();
		spider.AddComponent<Collider>();
		spider.AddComponent<Collider2D>();
		var kill = spider.AddComponent<kill>();
		// These fields point at the spider's own parts; Instantiate remaps such public fields so
		// each copy points at its own Animator and GameObject.
		kill.anim = spider.AddComponent<Animator>();
		kill.parent = spider;
		spider.AddComponent<spider>();
		waves.Enemies = new[] { spider };
		waves.Spawnpoint = new[] { Spawnpoint(-10, 0.7071f), Spawnpoint(10, -0.7071f) };
	}

	public static void GameOver()
	{
		var over = new GameObject("GO");
		over.AddComponent<LoadMenu>();
		over.AddComponent<highscorecheck>().HighscoreText = Text("Highscore");
	}

	static Text Text(string name) => new GameObject(name).AddComponent<Text>();

	// Faces the player at the origin: turned a quarter about y, one way or the other.
	static GameObject Spawnpoint(float x, float turn)
	{
		var point = new GameObject("Spawnpoint");
		point.transform.position = new Vector3(x, 0, 0);
		// With w = 0.7071, a turn of 0.7071 gives forward (1, 0, 0) from x = -10, and a turn of
		// -0.7071 gives (-1, 0, 0) from x = 10.
		point.transform.rotation = new Quaternion(0, turn, 0, 0.7071f);
		return point;
	}
}
