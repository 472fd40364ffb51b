/*
 * xUnit tests that drive the game scenes through the stub engine and check the printed lines, the
 * engine's static state and PlayerPrefs. Each test reuses Scenes.Register from the example
 * program, sets the platform to the editor and sends the console into a StringWriter, then loads a
 * scene and steps Engine.Run. Engine, Input and PlayerPrefs are static, so state carries over from
 * test to test; tests set the values they rely on, and the assembly attribute keeps them from
 * running at the same time.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Receives every console line, since Text.text, Animator.SetTrigger and Advertisement.Show all
	/// print; the asserts search or slice this buffer.
	/// </summary>
	readonly StringWriter output = new();

	public GameTests()
	{
		Scenes.Register();
		Application.platform = RuntimePlatform.WindowsEditor;
		System.Console.SetOut(output);
	}

	static T Open<T>(string scene)
	{
		Application.LoadLevel(scene);
		// One step runs Start on the new scene's components before the caller reads them.
		Engine.Run(0.02f);
		return Object.FindObjectOfType<T>();
	}

	static spider LiveSpider()
	{
		// Waits in 0.1 s runs until a spider exists whose Rigidbody is not kinematic; it never
		// returns if none appears.
		spider found;
		while (!(found = Object.FindObjectOfType<spider>()) || found.GetComponent<Rigidbody>().isKinematic) Engine.Run(0.1f);
		return found;
	}

	static void Click(Vector3 point)
	{
		Input.Click(point);
		Engine.Run(0.02f);
	}

	[Fact]
	public void PlayOpensTheLevelAndQuitClosesTheApp()
	{
		var menu = Open<PLAYQUIT>("Menu");
		menu.Quit();
		Assert.True(Engine.quit);
		menu.Load();
		Assert.Equal("level", Engine.scene);
	}

	[Fact]
	public void AWaveShowsItsNumberAndSpawnsUntilMoreAreAliveThanTheCap()
	{
		var waves = Open<WaveMannager>("level");
		Engine.Run(1.1f);
		Assert.Equal("WAVE: 1", waves.scoreText.text);
		Engine.Run(1.5f);
		Assert.Equal(2, waves.limmit);
		Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
	}

	[Fact]
	public void AClickKillsASpiderAndAClickOnTheGroundDoesNothing()
	{
		var score = Open<ScoreMannager>("level");
		var target = LiveSpider();
		Click(new Vector3(0, -5, 0));
		Assert.Equal("Score: 0", score.scoreText.text);
		Click(target.transform.position);
		Assert.Contains("spider: dead", output.ToString());
		Assert.Equal("Score: 1", score.scoreText.text);
		Engine.Run(2.1f);
		// This is false once the spider is destroyed, through Object's bool conversion.
		Assert.False(target);
	}

	[Fact]
	public void ATouchCountsOnAndroid()
	{
		Application.platform = RuntimePlatform.Android;
		var score = Open<ScoreMannager>("level");
		Input.Tap(LiveSpider().transform.position);
		Engine.Run(0.02f);
		Assert.Equal(1, score.score);
	}

	[Fact]
	public void OnlyAScoreAboveTheBestIsSavedAndShown()
	{
		PlayerPrefs.SetFloat("highscore", 1);
		var score = Open<ScoreMannager>("level");
		var target = LiveSpider();
		// Marks the buffer's length so that the next assert sees only output written after the
		// first kill.
		var shown = output.ToString().Length;
		Click(target.transform.position);
		Assert.DoesNotContain("Highscore", output.ToString()[shown..]);
		Click(LiveSpider().transform.position);
		Assert.Equal("Highscore: 2", score.HighscoreText.text);
		Assert.Equal("Highscore: 2", Open<highscorecheck>("GO").HighscoreText.text);
	}

	[Fact]
	public void ASpiderEndsTheRunOnlyAtThePlayer()
	{
		Application.LoadLevel("level");
		LiveSpider().OnTriggerEnter(new GameObject("Rock").AddComponent<Collider>());
		Assert.Equal("level", Engine.scene);
		Engine.Run(3);
		Assert.Equal("GO", Engine.scene);
	}

	[Fact]
	public void EachGameOverCountsLivesOneToThreeAndItsButtonOpensTheMenu()
	{
		PlayerPrefs.SetInt("lives", 2);
		Open<LoadMenu>("GO");
		// Opening GO takes lives from 2 to 3, and the next opening takes it from 3 to 1.
		Assert.Equal(3, PlayerPrefs.GetInt("lives"));
		Open<LoadMenu>("GO").Load();
		Assert.Equal(1, PlayerPrefs.GetInt("lives"));
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void TheMenuShowsAnAdOnlyWhenLivesIsExactlyThree()
	{
		PlayerPrefs.SetInt("lives", 2);
		Application.LoadLevel("Menu");
		Assert.DoesNotContain("An ad is shown", output.ToString());
		PlayerPrefs.SetInt("lives", 3);
		Application.LoadLevel("Menu");
		Assert.Contains("An ad is shown", output.ToString());
	}

	[Fact]
	public void ResetSetsTheBestScoreToZero()
	{
		PlayerPrefs.SetFloat("highscore", 5);
		new GameObject("Reset").AddComponent<resethighscore>();
		Engine.Run(0.02f);
		Assert.Equal(0, PlayerPrefs.GetFloat("highscore"));
	}

	[Fact]
	public void AKeptObjectSurvivesLoadingAnotherScene()
	{
		var kept = new GameObject("Keep");
		kept.AddComponent<dontDestroy>();
		var other = new GameObject("Other");
		Application.LoadLevel("Menu");
		Assert.True(kept);
		Assert.False(other);
	}
}
