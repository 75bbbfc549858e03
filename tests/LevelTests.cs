/*
 * Plays level 1 through the example program and checks what it prints. Each test reaches the level
 * with the same two menu taps, then reads the last view or the views split on "\n> ". In a split,
 * views[3] follows the first command a test passes to Level. Play.Object gives x, z and yaw, so
 * index 1 is depth toward the hole at z 20 and index 2 is the yaw.
 */
using System.Linq;
using Xunit;

public class LevelTests
{
	static string Level(params string[] commands)
	{
		return Play.Run(new[] { Play.PlayButton, Play.Level1 }.Concat(commands).ToArray());
	}

	[Fact]
	public void LevelStartShowsTheHudAndPlaysMusic()
	{
		string view = Play.Last(Level());
		Assert.Contains("scene: level1\nmusic started: bdSound", view);
		foreach (string line in new[] { "label STROKES", "label 0", "label 01:59", "texture progressInnerr", "button 0 ", "button 2 " })
			Assert.Contains(line, view);
	}

	[Fact]
	public void DragAndArrowKeysTurnTheAimButNotFromTheShootCorner()
	{
		// The first drag starts in the lower right shoot corner, so the camera yaw in views[3]
		// stays 0. The mid-screen drag turns the camera and pointer to 40 while the arrow reads
		// 20. One second of turn brings the yaw to 70, and views[7] is taken one second after the
		// shot.
		string output = Level("drag 1100 790 100", "drag 640 300 100", "turn 1 1", Play.Shoot, "wait 1");
		string[] views = output.Split("\n> ");
		Assert.Equal(0, Play.Object(views[3], "Main Camera")[2]);
		Assert.Equal(40, Play.Object(views[4], "Main Camera")[2]);
		Assert.Equal(40, Play.Object(views[4], "pointer")[2]);
		Assert.Equal(20, Play.Object(views[4], "arrow")[2]);
		Assert.Equal(70, Play.Object(views[5], "Main Camera")[2]);
		float[] ball = Play.Object(views[7], "ball");
		Assert.InRange(ball[0] / ball[1], 2.5f, 3f); // tan(70°) = 2.75
	}

	[Fact]
	public void PowerShotStrikesTheBallThenThePointerComesBack()
	{
		// Shoot holds 1120 660 for 15 frames (0.5 × 30). views[4] comes half a second later with
		// the ball past z 10, and views[5] comes four seconds after that.
		string output = Level(Play.Shoot, "wait 0.5", "wait 4");
		string[] views = output.Split("\n> ");
		Assert.Contains("sound: hitSound", views[3]);
		Assert.Contains("label 1\n", views[3]);
		Assert.DoesNotContain("object pointer", views[3]);
		Assert.Equal(0, Play.Object(views[4], "Main Camera")[2]);
		Assert.True(Play.Object(views[4], "ball")[1] > 10);
		Assert.Contains("object pointer", views[5]);
	}

	[Fact]
	public void ShortTapAndOverlongHoldStopShortOfTheHole()
	{
		// A one-frame tap and a 60-frame hold (2 s × 30) each leave the ball between z 0.5 and 2,
		// well short of the hole at z 20.
		foreach (string shot in new[] { "tap 1120 660", "hold 1120 660 2" })
		{
			string view = Play.Last(Level(shot, "wait 3"));
			Assert.InRange(Play.Object(view, "ball")[1], 0.5f, 2f);
			Assert.DoesNotContain("LevelClearedTexture", view);
		}
	}

	[Fact]
	public void ClockRunsOutIntoGameOverWhereBackDoesNothing()
	{
		// Each wait 60 runs 1800 frames. The clock starts at 01:59 and reads 00:59 after the first
		// wait. The failure sound is printed once in all, even with the second wait and the back
		// press.
		string output = Level("wait 60", "wait 60", "back");
		Assert.Contains("label 00:59", output.Split("\n> ")[3]);
		string view = Play.Last(output);
		Assert.Contains("button 33 ", view);
		Assert.Contains("button 34 ", view);
		Assert.DoesNotContain("button 3 ", view);
		Assert.Equal(1, Play.Count(output, "sound: levelFailure"));
	}

	[Fact]
	public void HazardEndsTheGameAtOnce()
	{
		// Turning with horizontal 1 for 90 frames, then shooting, sends the ball toward the hazard
		// placed at x 12.
		string output = Level("turn 1 3", Play.Shoot, "wait 1");
		Assert.Contains("sound: levelFailure", output);
		Assert.Contains("texture gmeOverTexture", Play.Last(output));
	}

	[Fact]
	public void PauseStopsClockAndBallAndOffersResumeRestartAndMenu()
	{
		// views[4] follows back and views[5] follows two seconds of waiting, so an unchanged ball
		// and clock mean the game is paused; views[6] to views[7] must show movement again.
		string output = Level(Play.Shoot, "back", "wait 2", "tap 895 483", "wait 1");
		string[] views = output.Split("\n> ");
		Assert.Contains("button 3 ", views[4]);
		Assert.Equal(Play.Object(views[4], "ball"), Play.Object(views[5], "ball"));
		Assert.Equal(views[4].Split("label TIME")[1], views[5].Split("label TIME")[1]);
		Assert.NotEqual(Play.Object(views[6], "ball"), Play.Object(views[7], "ball"));
		output = Level("tap 65 700", "tap 640 480");
		Assert.Contains("ad: interstitial", output.Split("\n> ")[3]);
		Assert.Contains("scene: level1", Play.Last(output));
		Assert.Contains("ad: unity ad\nmusic stopped: bdSound\nscene: mainMenu", Play.Last(Level("back", "tap 380 483")));
	}

	[Fact]
	public void HoleShowsScoreAndUnlocksTheNextLevel()
	{
		// views[4] is the view three seconds after the shot, once the ball is in.
		string output = Level(Play.Shoot, "wait 3", "tap 380 483", Play.PlayButton);
		string cleared = output.Split("\n> ")[4];
		Assert.Contains("sound: holeSound", output);
		Assert.Contains("label SCORE: 118\nlabel HIGHSCORE: 118\nlabel STROKES: 1", cleared);
		Assert.Contains("sound: levelCleared2", cleared);
		Assert.Contains("button 11 \"2\"", Play.Last(output));
	}

	[Fact]
	public void WorseScoreLeavesTheHighScore()
	{
		string view = Play.Last(Level(Play.Shoot, "wait 3", "tap 640 480", "wait 10", Play.Shoot, "wait 3"));
		Assert.Contains("label SCORE: 108\nlabel HIGHSCORE: 118", view);
	}

	[Fact]
	public void NextOnLevelTwentyGoesToTheMainMenu()
	{
		string[] hole = { Play.Shoot, "wait 3", "tap 895 483" };
		string output = Level(Enumerable.Repeat(hole, 20).SelectMany(c => c).ToArray());
		Assert.Contains("scene: level20", output);
		Assert.Contains("scene: mainMenu", Play.Last(output));
	}
}
