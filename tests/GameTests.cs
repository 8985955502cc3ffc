/*
 * xUnit tests that play the Ludo scenes headless through the Ludo helper and the Host program.
 * Most tests build a board from a random seed and four seat kinds, run steps such as taps, waits
 * and the back key through Do, and then check texts, world positions, active flags, animation
 * clips, PlayerPrefs and printed output lines. The static state of UnityEngine, Language and
 * PlayerPrefs is shared across tests, so a test that changes the language sets English back before
 * it ends.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Goes through the stub Vector3.ToString, so only x and y are compared, as in "(-6, -1)".
	/// </summary>
	static string Pos(Ludo ludo, string name) => ludo.Obj(name).transform.position.ToString();

	[Fact]
	public void AHumanRollsChoosesAPathAndThePawnWalksThere()
	{
		// The seed is picked so that the first two throws are a 6 and then a 3; the Dice_GO
		// asserts below read them back in that order.
		var ludo = Ludo.Game(Ludo.SeedStartingWith(d => d[0] == 6 && d[1] == 3), "PLAYER", "COMPUTER", "NONE", "NONE");
		Assert.Equal("GREEN'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		ludo.Do("tap DiceBtn_GO");
		Assert.Equal("6", ludo.Text("Dice_GO"));
		// Right after the 6, all four path ends show the same square, (-6, -1), which is where
		// pawn 2 stands once it has walked out.
		Assert.All(new[] { 1, 2, 3, 4 }, n => Assert.Equal("(-6, -1)", Pos(ludo, "Pawn_" + n + "_BlackPath_GO.Tile_End_GO")));
		ludo.Do("tap Pawn_2_BlackPath_GO.Tile_Button_GO");
		Assert.False(ludo.Active("Pawn_1_BlackPath_GO.Tile_End_GO"));
		Assert.Equal("PlayerMoveAnimation", ludo.Clip("Player_1_GO.Pawn_2_Character_GO"));
		Assert.True(ludo.Obj("Player_1_GO.Pawn_2_Character_GO").GetComponent<tk2dSpriteAnimator>().Playing);
		ludo.Do("wait 0.5");
		Assert.Equal("(-6, -1)", Pos(ludo, "Player_1_GO.Pawn_2_Character_GO"));
		Assert.Contains(new[] { 1, 2, 3, 4 }, n => ludo.Clip("Player_1_GO.Pawn_" + n + "_Character_GO") is "PlayerIdleAnimation" or "PlayerWinAnimation");
		// The pawn that came out with the 6 is at position 0.
		Assert.Equal(0, ludo.Seat(1).positionOnThePawn_2);

		// Rolling a 6 grants the bonus throw, so the same seat, green, rolls again.
		Assert.True(ludo.Active("inGameRollBonus_GO"));
		Assert.Equal("+1 Roll Bonus", ludo.Text("inGameRollBonus_GO"));
		ludo.Do("tap DiceBtn_GO");
		Assert.Equal("3", ludo.Text("Dice_GO"));
		Assert.False(ludo.Active("inGameRollBonus_GO"));
		Assert.False(ludo.Active("Pawn_1_BlackPath_GO.Tile_End_GO"));
		// With the 3, the path for pawn 2 starts at (-5, -1) and ends at (-3, -1), one unit of x
		// per square from (-6, -1).
		Assert.Equal("(-5, -1)", Pos(ludo, "Pawn_2_BlackPath_GO.Tile_1_GO"));
		Assert.Equal("(-3, -1)", Pos(ludo, "Pawn_2_BlackPath_GO.Tile_End_GO"));
		ludo.Do("tap Pawn_2_BlackPath_GO.Tile_Button_GO", "wait 1");
		Assert.Equal("(-3, -1)", Pos(ludo, "Player_1_GO.Pawn_2_Character_GO"));

		Assert.Equal("PURPLE'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		ludo.Do("tap DiceBtn_GO");
		// Seat 2 is played by the computer, so a human tap on the dice during its turn is refused.
		Assert.True(ludo.Said("tap DiceBtn_GO: no effect"));
	}

	[Fact]
	public void WithNoPawnOutASeatHasThreeThrowsToRollASix()
	{
		// The seed is picked so that none of the first three throws is a 6.
		var ludo = Ludo.Game(Ludo.SeedStartingWith(d => d.Take(3).All(v => v != 6)), "PLAYER", "PLAYER", "NONE", "NONE");
		// After two misses green still holds the turn; the third miss below passes it to purple.
		ludo.Do("tap DiceBtn_GO", "wait 0.6", "tap DiceBtn_GO", "wait 0.6");
		Assert.Equal("GREEN'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		Assert.False(ludo.Active("Pawn_1_BlackPath_GO.Tile_End_GO"));
		ludo.Do("tap DiceBtn_GO", "wait 0.6");
		Assert.Equal("PURPLE'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		Assert.True(ludo.ButtonOn("DiceBtn_GO"));
	}

	[Fact]
	public void APawnThatRollsOutOfMovesStaysAndTheTurnPasses()
	{
		var ludo = Ludo.Game(Ludo.SeedStartingWith(d => d[0] == 4), "PLAYER", "PLAYER", "NONE", "NONE");
		// 53 + 4 = 57 runs past 56, the position the whole-game test treats as home, so no path is
		// offered for the 4.
		ludo.Seat(1).positionOnThePawn_1 = 53;
		ludo.Do("tap DiceBtn_GO", "wait 0.6");
		Assert.False(ludo.Active("Pawn_1_BlackPath_GO.Tile_End_GO"));
		Assert.Equal("PURPLE'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		Assert.Equal(53, ludo.Seat(1).positionOnThePawn_1);
		// A 3 instead would reach 53 + 3 = 56, and showPaths(3) then returns 1.
		Assert.Equal(1, ludo.Seat(1).showPaths(3));
		// The unused path end is left at the origin.
		Assert.Equal("(0, 0)", Pos(ludo, "Pawn_1_BlackPath_GO.Tile_End_GO"));
	}

	[Fact]
	public void LandingOnAnotherColourSendsItHomeAndUpdatesBothPanels()
	{
		var ludo = Ludo.Game(1, "PLAYER", "COMPUTER", "NONE", "NONE");
		ludo.Seat(1).positionOnThePawn_1 = 10;
		// Seat 1 moves 10 + 3 = 13, onto the square where seat 2's pawn 3 stands at its position
		// 0; seat 2's pawn 4 at position 1 is on another square.
		ludo.Seat(2).positionOnThePawn_3 = 0;
		ludo.Seat(2).positionOnThePawn_4 = 1;
		ludo.Seat(1).showPaths(3);
		ludo.Do("tap Pawn_1_BlackPath_GO.Tile_Button_GO", "wait 1");
		Assert.Equal(13, ludo.Seat(1).positionOnThePawn_1);
		// The captured pawn goes back to -1 and its character moves back to (3, -5).
		Assert.Equal(-1, ludo.Seat(2).positionOnThePawn_3);
		Assert.Equal(1, ludo.Seat(2).positionOnThePawn_4);
		Assert.Equal("(3, -5)", Pos(ludo, "Player_2_GO.Pawn_3_Character_GO"));
		Assert.Equal("6 %", ludo.Text("Player_1_TextData_GO"));
		Assert.Equal("1 %", ludo.Text("Player_2_TextData_GO"));
		Assert.StartsWith("Player", ludo.Clip("Player_1_Pawn_GO"));
		Assert.True(ludo.Obj("Player_1_Pawn_GO").GetComponent<tk2dSpriteAnimator>().Playing);
	}

	[Theory]
	[InlineData("PLAYER COMPUTER NONE NONE", "-1.9 1.9 - -")]
	[InlineData("PLAYER NONE COMPUTER COMPUTER", "-3.7 - 0 3.7")]
	[InlineData("COMPUTER PLAYER PLAYER COMPUTER", "-5.6 -1.9 1.9 5.6")]
	public void EachSeatedSeatHasItsPanelAndPawns(string seats, string panelsX)
	{
		var ludo = Ludo.Game(1, seats.Split(' '));
		var xs = panelsX.Split(' ');
		for (var n = 1; n <= 4; n++)
		{
			var seated = xs[n - 1] != "-";
			Assert.Equal(seated, ludo.Active("Player_" + n + "_Holder_GO"));
			Assert.Equal(seated, ludo.Active("Player_" + n + "_GO.Pawn_1_Character_GO"));
			if (!seated) continue;
			// Seated panels are spread around x = 0 about 3.7 apart: -1.9 and 1.9 for two seats,
			// and -3.7, 0 and 3.7 for three.
			Assert.Equal(float.Parse(xs[n - 1], System.Globalization.CultureInfo.InvariantCulture), ludo.Obj("Player_" + n + "_Holder_GO").transform.position.x);
			Assert.Equal("0 %", ludo.Text("Player_" + n + "_TextData_GO"));
			Assert.Equal(1f, ludo.Obj("Player_" + n + "_GO.Pawn_4_Character_GO").transform.localScale.x);
		}
	}

	[Fact]
	public void PauseStopsTheGameAndPlayOrTheBackKeyResumesIt()
	{
		var ludo = Ludo.Game(1, "PLAYER", "COMPUTER", "NONE", "NONE");
		ludo.Do("tap PauseBtn_GO");
		// Pausing sets timeScale to 0, so Frame adds no game time and no Invoke, timed step or
		// tween can come due.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(ludo.Active("PauseScreen_GO"));
		Assert.False(ludo.ButtonOn("DiceBtn_GO"));
		ludo.Do("tap SoundOnBtn_GO");
		Assert.Equal(0f, AudioListener.volume);
		ludo.Do("tap SoundOffBtn_GO", "key escape");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(ludo.Active("PauseScreen_GO"));
		Assert.True(ludo.ButtonOn("DiceBtn_GO"));
		ludo.Do("tap DiceBtn_GO", "tap PauseBtn_GO");
		// Taps made after the pause menu is open do not show any path.
		var shown = new[] { 1, 2, 3, 4 }.Count(n => ludo.Active("Pawn_" + n + "_BlackPath_GO.Tile_Button_GO"));
		Assert.Equal(0, shown);
		// Because game time stands still while paused, waiting three seconds changes nothing, and
		// green still holds the turn after Play.
		ludo.Do("wait 3", "tap PlayBtn_GO");
		Assert.Equal("GREEN'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		ludo.Do("tap PauseBtn_GO", "tap MainMenuBtn_GO", "wait 0.1");
		Assert.Equal("MainMenu", Engine.LoadedScene);
		// Leaving for the menu sets timeScale back to 1, so the next scene does not start frozen.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheFourthPawnHomeShowsTheResultAndItsButtonGoesBackToTheMenu()
	{
		var ludo = Ludo.Game(1, "COMPUTER", "PLAYER", "NONE", "NONE");
		var seat = ludo.Seat(2);
		// With three pawns already at 56, a throw of 1 takes pawn 4 from 55 to 56 and ends the
		// game for purple.
		seat.positionOnThePawn_1 = seat.positionOnThePawn_2 = seat.positionOnThePawn_3 = 56;
		seat.positionOnThePawn_4 = 55;
		seat.showPaths(1);
		ludo.Do("tap Pawn_4_BlackPath_GO.Tile_Button_GO", "wait 0.3");
		Assert.True(ludo.Active("ResultScreen_GO"));
		Assert.Equal("PURPLE PLAYER", ludo.Text("Title_GO"));
		Assert.Equal("WIN", ludo.Text("WinTF_GO"));
		Assert.Equal("PlayerWinAnimation", ludo.Clip("Player_GO"));
		Assert.True(ludo.Obj("WinParticle_GO").GetComponent<ParticleSystem>().isPlaying);
		Assert.Contains(new[] { 1, 2, 3, 4 }, n => ludo.Obj("Player_2_GO.Pawn_" + n + "_Character_GO").GetComponent<tk2dSpriteAnimator>().Playing);
		// The interstitial ad comes later than the result screen, so it only appears after this
		// wait.
		ludo.Do("wait 2.4");
		Assert.True(ludo.Said("ad interstitial HomeScreen"));
		ludo.Do("tap YesBtn_GO", "wait 0.1");
		Assert.Equal("MainMenu", Engine.LoadedScene);
	}

	[Theory]
	[InlineData("EN", "GREEN'S  TURN", "+1 Roll Bonus")]
	[InlineData("DE", "GRÜNЕ an der Reihe", "+1 Bonuslauf")]
	[InlineData("RU", "ОЧЕРЕДЬ ЗЕЛЕНОГО", "Дополнительный бросок")]
	[InlineData("BG", "ЗЕЛЕНИЯТ Е НА ХОД", "Бонус 1 хвърляне")]
	public void TheInGameCaptionsFollowTheLanguage(string language, string turn, string bonus)
	{
		Language.EN = language == "EN";
		Language.DE = language == "DE";
		Language.RU = language == "RU";
		Language.BG = language == "BG";
		// This test launches the Game scene through the Host program rather than the Ludo helper,
		// so the objects are read straight from the engine.
		Host.Program.Launch("Game");
		Host.Program.Wait(1.1f);
		Assert.Equal(turn, GameObject.Find("Player_Name_Txt_GO").GetComponent<tk2dTextMesh>().text);
		// Find skips inactive objects, so the roll bonus caption, which may be hidden, is looked
		// up in Engine.Objects instead.
		Assert.Equal(bonus, Engine.Objects.First(o => o.name == "inGameRollBonus_GO").GetComponent<tk2dTextMesh>().text);
		// The Language flags are static, so English is set back here so that later tests are not
		// affected.
		Language.EN = true;
		Language.DE = Language.RU = Language.BG = false;
	}

	[Fact]
	public void TwoComputerSeatsPlayAWholeGameToItsResult()
	{
		var ludo = Ludo.Game(42, "NONE", "COMPUTER", "NONE", "COMPUTER");
		// Ten minutes of game time is the limit given for the two computer seats to finish a whole
		// game.
		ludo.Do("wait 600");
		Assert.True(ludo.Active("ResultScreen_GO"));
		// Single requires exactly one seat to have all four pawns at 56.
		var winner = new[] { 2, 4 }.Single(s => new[] { 1, 2, 3, 4 }.All(n => ludo.Seat(s).getPosition(n) == 56));
		Assert.Equal(winner == 2 ? "PURPLE PLAYER" : "RED PLAYER", ludo.Text("Title_GO"));
		Assert.Equal("100 %", ludo.Text("Player_" + winner + "_TextData_GO"));
	}

	[Fact]
	public void AHotSeatGameFromTheMenuReachesTheBoardWithTheChosenSeats()
	{
		var ludo = Ludo.HotSeatMenu();
		// One tap on the seat 2 button stores NONE for it; two taps on the seat 3 button leave it
		// played by the computer, as the CPU clip check below shows.
		ludo.Do("tap Player_2_Btn_GO", "tap Player_3_Btn_GO", "tap Player_3_Btn_GO", "tap Play_GO", "wait 2.5");
		Assert.Equal("Game", Engine.LoadedScene);
		Assert.Equal("NONE", PlayerPrefs.GetString("Player_2"));
		Assert.False(ludo.Active("Player_2_GO.Pawn_1_Character_GO"));
		Assert.True(ludo.Active("Player_3_Holder_GO"));
		Assert.StartsWith("CPU", ludo.Clip("Player_3_GO.Pawn_1_Character_GO"));
		Assert.StartsWith("Player", ludo.Clip("Player_1_GO.Pawn_1_Character_GO"));
		ludo.Do("wait 1", "tap PauseBtn_GO", "tap MainMenuBtn_GO", "wait 0.1");
		Assert.True(ludo.Said("ad banner hidden"));
		Assert.Equal("MainMenu", Engine.LoadedScene);
	}
}
