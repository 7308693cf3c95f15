/*
 * Drives each scene only through Host commands and checks a range of things: level changes,
 * visible objects, score text, sound state, save-file contents and ad messages in the captured
 * console output. Waits are chosen to fall just before and just after each timed event.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LogoOpensTheMenu()
	{
		Load(0);
		// The logo is still loaded after 0.9 s and the menu is loaded by 1.1 s, so the switch
		// falls between the two.
		Play("wait 0.9");
		Assert.Equal(0, Application.loadedLevel);
		Play("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuFollowsMuteShowsPlayAfterTheIntroFadesIntoTheMapAndQuits()
	{
		File.WriteAllText(SavePath, "{\"mute_sound\": true}");
		Load(1);
		Assert.False(Shown("sound"));
		Play("click play");
		Assert.False(Shown("play"));
		// After pause and a second click, the camera Animator stays disabled for 0.7 s. During
		// that time the menu level shows at full alpha, and the map loads within 0.7 s more, by
		// which point alpha has faded to between 0.5 and 0.7.
		Play("call camera pause", "click play", "wait 0.7");
		Assert.False(Find<Animator>("camera").enabled);
		Assert.Equal((1, 1f), (Application.loadedLevel, GUI.color.a));
		Play("wait 0.2", "wait 0.5");
		Assert.Equal(2, Application.loadedLevel);
		Assert.InRange(GUI.color.a, 0.5f, 0.7f);
		Play("call map1 selectLevel -1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MapUnlocksSavedLevelsAndOpensOnlyThose()
	{
		File.WriteAllText(SavePath, "{\"open_level\": 2, \"level\": 1}");
		Load(2);
		Assert.Equal((false, false, true), (Shown("map_look1"), Shown("map_look2"), Shown("map_look3")));
		// With open_level 2, clicking map3 leaves the map loaded. Clicking map2 loads slot 4 and
		// saves level 2.
		Play("click map3", "wait 1");
		Assert.Equal(2, Application.loadedLevel);
		Play("click map2", "wait 1");
		Assert.Equal((4, 2), (Application.loadedLevel, Saved().level));
	}

	[Fact]
	public void LevelStartsWithTheSavedScoreAndSoundAndAsksNoAdOnLevel2()
	{
		File.WriteAllText(SavePath, "{\"score\": 5, \"mute_sound\": true}");
		Load(4);
		Assert.Equal("Scores:5", Find<Text>("score").text);
		Assert.Equal((false, true, false), (Shown("sound"), Shown("btn_on_sound"), Shown("btn_off_sound")));
		Assert.DoesNotContain(" ad ", output.ToString());
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(4, false)]
	[InlineData(3, true)]
	public void BatsSpawnOnTheTimerAndDieOfTheirHits(int level, bool muted)
	{
		File.WriteAllText(SavePath, "{\"mute_sound\": " + muted.ToString().ToLower() + "}");
		Load(level);
		// Speed 0 keeps Santa at x 0, so the bat's timing and position decide the hits.
		Find<santa>("santa").speed = 0;
		// The first bat appears between 3.9 and 4.1 s after the first key A.
		Play("key A", "wait 3.9");
		Assert.False(Shown("bat(Clone)"));
		Play("wait 0.2");
		bat bat = Find<bat>("bat(Clone)");
		Assert.Equal(level == 4, bat.ghost.activeSelf);
		bat.transform.position = new Vector3(10, -3);
		// The loop makes level - 2 hits: one for level 3, and two for level 4, whose bat has a
		// ghost. Only the last hit kills it, and the score text reads hit + 1 after each hit.
		for (int hit = 1; hit <= level - 2; hit++) {
			Play("key A", "wait 0.7");
			Assert.Equal((hit == level - 2, false), (bat.is_die, bat.ghost.activeSelf));
			Assert.Equal("Score:" + (hit + 1), Find<Text>("score").text);
		}
		Assert.True(Shown("blood(Clone)"));
		Assert.Equal(!muted, Find<game_handle>("game").sound_bat_die.isPlaying);
		Play("wait 1.5");
		Assert.False(Shown("bat(Clone)"));
		Play("wait 1");
		Assert.False(Shown("blood(Clone)"));
	}

	[Fact]
	public void SantaDiesOnTheSnowmanPlaysAgainAndSeesTheInterstitialOnTheSecondGameOver()
	{
		Load(3);
		Assert.Contains("Banner ad banner-ad-unit shown at Bottom", output.ToString());
		Play("key A", "wait 3.5", "key A", "wait 0.4");
		Assert.Equal((false, "Score:1"), (Shown("bullet(Clone)"), Find<Text>("score").text));
		Play("wait 1");
		Assert.True(Find<santa>("santa").is_die);
		Assert.Equal((true, false), (Shown("game_over"), Shown("game_control")));
		Assert.DoesNotContain("Interstitial ad", output.ToString());
		Play("call game game_play_again");
		Assert.Equal((false, 0f, "Score:0"), (Find<santa>("santa").is_die, Find<santa>("santa").transform.position.x, Find<Text>("score").text));
		// Eight more seconds bring the second death, and only then does the interstitial message
		// appear.
		Play("wait 8");
		Assert.True(Find<santa>("santa").is_die);
		Assert.Contains("Interstitial ad interstitial-ad-unit shown", output.ToString());
	}

	[Fact]
	public void JumpKeyAndButtonLiftSantaOnlyFromTheGround()
	{
		Load(3);
		Transform santa = GameObject.Find("santa").transform;
		Play("key A", "wait 0.2", "key UpArrow", "wait 0.5");
		Assert.True(santa.position.y > 0);
		Play("key UpArrow", "wait 1.6");
		Assert.Equal(-3f, santa.position.y);
		Play("click jump", "wait 0.5");
		Assert.True(santa.position.y > 0);
	}

	[Theory]
	[InlineData(3, 2)]
	[InlineData(5, 1)]
	public void SantaShootsTheMouseJumpsSnowmanAndCarAndTheParsonCompletesTheLevel(int level, int openLevel)
	{
		File.WriteAllText(SavePath, "{\"score\": 5}");
		Load(level);
		// A bat timer of 1000 s keeps bats out of the run.
		Find<game_handle>("game").time_create_bat = 1000;
		Play("key A", "wait 1");
		Assert.True(Find<mouse>("mouse").is_pause);
		Play("wait 2.9", "key UpArrow", "wait 6.1");
		Assert.True(Find<car>("car").transform.position.x < 46);
		Play("key A", "wait 0.2", "key UpArrow", "wait 0.3");
		Assert.Equal((false, "Score:6"), (Shown("bullet(Clone)"), Find<Text>("score").text));
		Play("wait 4");
		Assert.Equal((true, false), (Shown("game_complete"), Find<santa>("santa").is_die));
		// The saved score of 11 is the starting 5 plus the 6 earned. Level slot 3 saves open level
		// 2, and slot 5 saves 1.
		Assert.Equal((11, openLevel, openLevel), (Saved().score, Saved().open_level, Saved().level));
		Play("wait 3");
		Assert.Equal(46, Find<car>("car").transform.position.x);
	}
}
