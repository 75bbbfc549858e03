/*
 * Runs the example from the main menu and tells its screens apart by the style indexes of the
 * buttons it prints. Buttons 6 to 9 belong to the menu, 36 and 37 are the muted music and sound
 * buttons, 41 is the info screen and 38 the quit dialog.
 */
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartDrawsTheMenuPlaysMusicAndAsksForTheBanner()
	{
		string output = Play.Run();
		Assert.Contains("music started: bdSound", output);
		Assert.Contains("ad: banner at top", output);
		foreach (string button in new[] { "button 6 ", "button 7 ", "button 8 ", "button 9 " })
			Assert.Contains(button, output);
	}

	[Fact]
	public void MusicButtonStopsAndRestartsTheMusicAndLevelsKeepIt()
	{
		string output = Play.Run("tap 530 580");
		Assert.Contains("music stopped: bdSound", Play.Last(output));
		Assert.Contains("button 36 ", Play.Last(output));
		output = Play.Run("tap 530 580", "tap 530 580");
		Assert.Contains("music started: bdSound", Play.Last(output));
		Assert.Contains("button 7 ", Play.Last(output));
		output = Play.Run("tap 530 580", Play.PlayButton, Play.Level1);
		Assert.Contains("scene: level1", output);
		Assert.DoesNotContain("music started", Play.Last(output));
	}

	[Fact]
	public void SoundButtonSilencesTheClicks()
	{
		string output = Play.Run("tap 755 590", Play.PlayButton);
		Assert.Contains("button 37 ", output);
		Assert.DoesNotContain("sound: menu_click_sound", output);
		Assert.Contains("sound: menu_click_sound", Play.Run(Play.PlayButton));
	}

	[Fact]
	public void InfoScreenOpensAndATapCloses()
	{
		string output = Play.Run("tap 925 640");
		Assert.Contains("button 41 ", Play.Last(output));
		Assert.DoesNotContain("button 6 ", Play.Last(output));
		Assert.Contains("button 6 ", Play.Last(Play.Run("tap 925 640", "tap 640 400")));
	}

	[Fact]
	public void LevelSelectOpensLevelOneAndLocksTheRest()
	{
		string output = Play.Run(Play.PlayButton, "tap 425 280", "tap 977 670");
		// first holds the start view and the level-select view: level 1 as button 10 and nine lock
		// textures. Tapping 425 280 loads no level, and after tap 977 670 ten locks show.
		string first = output.Substring(0, output.IndexOf("> tap 425"));
		Assert.Contains("button 10 \"1\"", first);
		Assert.Equal(9, Play.Count(first, "texture lockScreenTexture"));
		Assert.DoesNotContain("\"2\"", first);
		Assert.DoesNotContain("scene: level", output);
		Assert.Equal(10, Play.Count(Play.Last(output), "texture lockScreenTexture"));
		output = Play.Run(Play.PlayButton, "tap 977 670", "tap 257 670", "tap 620 670");
		Assert.Contains("button 6 ", Play.Last(output));
		output = Play.Run(Play.PlayButton, "tap 977 670", "tap 257 670", Play.Level1);
		Assert.Contains("scene: level1", Play.Last(output));
	}

	[Fact]
	public void BackKeyLeavesScreensThenOpensTheQuitDialog()
	{
		string output = Play.Run(Play.PlayButton, "back");
		Assert.Contains("button 6 ", Play.Last(output));
		output = Play.Run("back", "tap 895 450");
		// dialog covers the text from the back command up to the tap, which is the view with the
		// quit dialog open.
		string dialog = output.Substring(output.IndexOf("> back"), output.IndexOf("> tap") - output.IndexOf("> back"));
		Assert.Contains("ad: interstitial", dialog);
		Assert.Contains("ad: StartApp ad on back press", dialog);
		Assert.Contains("button 38 ", dialog);
		Assert.DoesNotContain("button 38 ", Play.Last(output));
		Assert.EndsWith("quit\n", Play.Run("back", "tap 375 450"));
		// StartAppWrapper.onBackPressed clears its loaded flag when it shows an ad. The second
		// back therefore gets false, and the program quits, ending the output with a quit line.
		Assert.EndsWith("quit\n", Play.Run("back", "tap 895 450", "back"));
	}
}
