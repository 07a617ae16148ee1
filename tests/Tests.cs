/*
 * Runs Program.Main end to end: each test feeds commands through a redirected standard input,
 * captures standard output and checks the lines printed. Main, Scene and the scripts keep static
 * state across runs. Some tests therefore reset a static first, such as Score.score or
 * GUI.backgroundColor. Others read Scene.objects after Run returns, since it still holds the last
 * scene laid out. Standard error is discarded, so print output never mixes into the checked text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Each test types commands into the start, as a player would, and reads what it prints.
public class Tests
{
	/// <summary>
	/// The input has no closing quit line, so Main ends when ReadLine returns null.
	/// </summary>
	static string Run(params string[] lines)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Console.SetIn(new StringReader(string.Join("\n", lines)));
		Program.Main();
		return output.ToString();
	}

	/// <summary>
	/// Counts whole lines only: Multiline makes ^ and $ match at each line's ends.
	/// </summary>
	static int Count(string output, string line) => Regex.Matches(output, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;

	[Fact]
	public void MainMenuPlaysQuitsAndShowsCredits()
	{
		Assert.EndsWith("scene game\n", Run("click 160 420"));
		Assert.EndsWith("quit\n", Run("click 320 290"));
		Assert.EndsWith("scene credit\n", Run("click 460 420"));
		// A click outside every button prints only the opening scene line.
		Assert.Equal("scene mainmenu\n", Run("click 10 10"));
	}

	[Fact]
	public void StartButtonOpensGame() => Assert.EndsWith("scene game\n", Run("click 150 120"));

	[Fact]
	public void BackButtonsOpenMainMenu()
	{
		Assert.EndsWith("scene credit\nscene mainmenu\n", Run("load credit", "click 440 180"));
		Assert.EndsWith("scene mainmenu\n", Run("load game", "click 780 520"));
	}

	[Fact]
	public void GameOverPlaysAgainOrQuits()
	{
		Assert.EndsWith("scene gameover\nscene game\n", Run("load gameover", "click 160 420"));
		Assert.EndsWith("scene gameover\nquit\n", Run("load gameover", "click 320 290"));
	}

	[Fact]
	public void LevelCompleteQuitsOrOpensMainMenu()
	{
		Assert.EndsWith("quit\n", Run("load levelcomplete", "click 180 260"));
		Assert.EndsWith("scene levelcomplete\nscene mainmenu\n", Run("load levelcomplete", "click 380 280"));
	}

	[Fact]
	public void PlayerOneAimsOnceFiresAndGetsANewBall()
	{
		var output = Run("load game", "aim", "aim", "wait 0.3", "fire", "wait 0.9", "look", "wait 0.2", "look", "wait 2");
		Assert.Equal(1, Count(output, "player1 plays aim"));
		Assert.Equal(1, Count(output, "pointer3 hidden"));
		Assert.Contains("player1 plays fire\nbasketball(Clone) flies at (-1.5, 3.8, -1.4)\nplayer1 plays idle\n", output);
		// The new ball comes between the looks 0.9 s and 1.1 s after the shot.
		Assert.Equal(2, Count(output, "basketball(Clone) made at (-2, 1, 0)"));
		Assert.Contains("made at (-2, 1, 0)", output.Split("hand1 at")[1]);
		Assert.EndsWith("basketball(Clone) destroyed\n", output);
	}

	[Fact]
	public void PlayerOneCountsAtMostThreeFiresAfterAnAim()
	{
		var output = Run("load game", "aim", "fire", "wait 1.2", "fire", "wait 1.2", "fire", "wait 1.2", "fire", "wait 1.2");
		Assert.Equal(3, Count(output, "player1 plays fire"));
	}

	[Fact]
	public void PlayersTwoAndThreeShootAgainWithANewBall()
	{
		var output = Run("load game", "press B", "release B", "press C", "release C", "wait 1.5", "press B", "release B", "press C", "release C", "wait 1.5");
		Assert.Equal(2, Count(output, "player2 plays fire"));
		Assert.Equal(2, Count(output, "player3 plays fire"));
		Assert.Equal(3, Count(output, "basketball(Clone) made at (0, 1, 0)"));
		Assert.Equal(3, Count(output, "basketball(Clone) made at (2, 1, 0)"));
	}

	static string[] Shown(string output, string name) => Regex.Matches(output, name + " shows (.*)").Select(m => m.Groups[1].Value).ToArray();

	[Fact]
	public void BallsLeftFollowTheShots()
	{
		// Splitting at the first look line puts the first 0.9 s in output[0] and everything after
		// it in output[1].
		var output = Run("load game", "wait 0.9", "look", "wait 0.2", "aim", "fire", "wait 1.2", "fire", "wait 1.2", "fire", "wait 0.1").Split("hand1 at");
		Assert.Empty(Shown(output[0], "ballcount"));
		Assert.Equal(new[] { "ball4", "ball3", "ball2", "ball1" }, Shown(output[1], "ballcount"));
	}

	[Fact]
	public void ScoreCountsBallsThroughTheHoopAndCarriesOn()
	{
		Score.score = 0;
		var output = Run("load game", "hoop", "aim", "fire", "wait 1.2", "load game", "wait 1.2", "hoop");
		Assert.Equal(new[] { "SCORE:0", "SCORE:1", "SCORE:1", "SCORE:2" }, Shown(output, "score"));
		Assert.Equal(new[] { "ball3", "ball4" }, Shown(output, "ballcount"));
	}

	[Fact]
	public void HoopMovesTurnsBackAndSoundsTheRim()
	{
		var x = Regex.Matches(Run(Enumerable.Repeat("look", 250).Prepend("load game").ToArray()), @"hoop at \((.*?),")
			.Select(m => double.Parse(m.Groups[1].Value)).ToList();
		// Each look also runs one frame, so neighbouring x values are 0.032 apart; the 0.011
		// tolerance leaves room for the frames where the hoop turns.
		Assert.All(x.Zip(x.Skip(1), (a, b) => Math.Abs(a - b)), d => Assert.Equal(1.6 * 0.02, d, 0.011));
		Assert.InRange(x.Max(), 2, 2.04);
		Assert.InRange(x.Min(), -2.04, -2);
		Assert.EndsWith("hoop sounds rim\n", Run("load game", "rim"));
	}

	[Fact]
	public void BouncinessReachesTheCollidersMaterial()
	{
		Run("load game");
		var hoop = Scene.objects.Single(o => o.name == "hoop");
		// Run leaves the game scene in Scene.objects, so the hoop can be read here.
		Assert.Equal(0.3f, hoop.GetComponent<Collider>().material.bounciness);
	}

	// Sees basketbutton's flags between its Update and the coroutines that clear them.
	class Probe : MonoBehaviour
	{
		public bool aimed, fired;
		void Update () { aimed |= basketbutton.isaim; fired |= basketbutton.isfire; }
	}

	[Fact]
	public void MouseScriptsSetTheirFlags()
	{
		Run("load game", "mouse 0");
		Assert.True(aim.isaim && fire.isfire);
		Assert.Same(Scene.objects.Single(o => o.name == "quad"), fire.quad);
		var probe = new Probe();
		// The probe goes last in the list, so its Update follows basketbutton's. Its started flag
		// is false, so Start runs on the next frame.
		Scene.objects.Add(new GameObject("probe", probe));
		Input.mouse = 0;
		// Scene.Frame is called directly, so no level load or quit is acted on.
		Scene.Frame();
		Assert.True(probe.aimed && !probe.fired);
		Input.mouse = 1;
		Scene.Frame();
		Assert.True(probe.fired);
		Assert.False(basketbutton.isaim || basketbutton.isfire);
	}

	[Fact]
	public void AimAndFireButtonsAreTintedRed()
	{
		// Reset first, so only Run can have set the red tint.
		GUI.backgroundColor = default;
		Run("load game");
		Assert.Equal(Color.red, GUI.backgroundColor);
	}
}
