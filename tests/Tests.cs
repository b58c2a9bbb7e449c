/*
 * Runs Program.Main on scripted input lines and checks the last state line it prints. Play swaps
 * standard input and output, so a test feeds its frames as text and reads back the final frame's
 * line. The theory cases look for a substring of that line, and the facts match it against a
 * regular expression or compare enum values.
 */
using CnControls;
using Xunit;

public class Tests
{
	static string Play(params string[] frames)
	{
		Console.SetIn(new StringReader(string.Join("\n", frames) + "\n"));
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Main();
		// Trim drops the trailing newline, so [^1] is the last frame's line and not an empty
		// string.
		return output.ToString().Trim().Split('\n')[^1];
	}

	[Theory]
	[InlineData("velocity -5.00 0.00 scale.x -1", "-0.5")]
	[InlineData("velocity 0.00 0.00 scale.x -1", "-0.5", "0")]
	[InlineData("velocity 0.00 14.00 scale.x 1 color 1 1 1 jumps 1", "jump")]
	[InlineData("jumps 0", "air jump")]
	[InlineData("velocity 17.32 -10.00 scale.x 1 color 1 0 0", "Enemy")]
	[InlineData("[collide, True]", "Enemy", "")]
	[InlineData("color 1 1 1", "Enemy", "-Enemy")]
	[InlineData("[punching, False] [Ground, True] [vSpeed, 0] [Dead, True] [collide, False] [slide, False] [Speed, 0.5]", "Deadly", "-0.5")]
	public void LastLineHolds(string expected, params string[] frames) => Assert.Contains(expected, Play(frames));

	[Fact]
	public void WallsGoAndLevel2LoadsOneAndAHalfSecondsAfterTheTouch()
	{
		var frames = Enumerable.Repeat("", 76).Prepend("breakableWall1 breakableWall2 breakableWall3 Deadly").ToArray();
		Assert.Matches("color 1 0 0 jumps 0 level 0 .* breakableWall1 breakableWall2 breakableWall3 Deadly$", Play(frames[..74]));
		Assert.Matches("level 2 .* groundCheck Deadly$", Play(frames));
	}

	[Fact]
	public void BothIsHorizontalAndVertical() =>
		Assert.Equal(ControlMovementDirection.Both, ControlMovementDirection.Horizontal | ControlMovementDirection.Vertical);
}
