/*
 * Checks the save component's file rules. A missing or cut-off file reads as null. Scores add up,
 * and open_level keeps its highest value. Mute and level survive a reload of the menu.
 */
using System.IO;
using Xunit;

public class SaveTests : GameTest
{
	[Fact]
	public void MissingAndBrokenFilesReadAsNull()
	{
		Load(1);
		save saves = Find<save>("menu");
		Assert.Null(saves.read_scores());
		File.WriteAllText(SavePath, "{\"score\": ");
		Assert.Null(saves.read_scores());
	}

	[Fact]
	public void ScoreAddsUpOpenLevelOnlyRisesAndAllSurviveANewRead()
	{
		Load(1);
		save saves = Find<save>("menu");
		saves.write_score(3);
		saves.write_open_level(3);
		saves.write_open_level(2);
		saves.write_mute_sound(true);
		saves.write_level(2);
		Load(1);
		Find<save>("menu").write_score(4);
		player_scores saved = Saved();
		// The score of 7 is 3 plus 4, written before and after the reload, and open_level stays 3
		// after the later write of 2.
		Assert.Equal((7, 3, true, 2), (saved.score, saved.open_level, saved.mute_sound, saved.level));
	}
}
