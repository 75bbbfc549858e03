using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Runs the example's program as a player would, each time in a process of its own, and reads what it prints.
static class Play
{
	public const string PlayButton = "tap 170 560", Level1 = "tap 230 280", Shoot = "hold 1120 660 0.5";

	public static string Run(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\"")
		{
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
		};
		using Process game = Process.Start(start);
		// Standard error is drained and dropped so a full error pipe cannot stall the game while
		// standard output is read to its end.
		game.ErrorDataReceived += (sender, e) => { };
		game.BeginErrorReadLine();
		game.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input marks the end of the commands.
		game.StandardInput.Close();
		string output = game.StandardOutput.ReadToEnd();
		// The test fails if the game has not exited within 60 seconds.
		Assert.True(game.WaitForExit(60000));
		return output;
	}

	// What was printed after the last command.
	public static string Last(string output)
	{
		// The + 1 keeps the result starting at "> ". If no command was given, LastIndexOf gives -1
		// and the whole output is returned.
		return output.Substring(output.LastIndexOf("\n> ") + 1);
	}

	public static int Count(string text, string line)
	{
		return text.Split('\n').Count(l => l == line);
	}

	// x, z and yaw of an object in a view.
	public static float[] Object(string view, string name)
	{
		// The name goes into the pattern as is. y is matched but not captured, and yaw only
		// matches digits.
		Match m = Regex.Match(view, "object " + name + @" \(([-\d.]+), [-\d.]+, ([-\d.]+)\) yaw (\d+)");
		Assert.True(m.Success, name + " is not shown");
		// InvariantCulture is used so a '.' decimal parses the same in every locale.
		return new[] { 1, 2, 3 }.Select(i => float.Parse(m.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
	}
}
