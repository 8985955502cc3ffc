/*
 * Drives the main menu through the Ludo harness: each test launches FirstScene with a fresh
 * PlayerPrefs file, feeds host commands such as tap, wait and key, then reads which objects are
 * active, tk2d texts, button states, the host's output lines and PlayerPrefs. The tests cover the
 * mode choice, the hot-seat seat cycle, saving the seats before the game scene loads, the
 * first-launch tutorial, the settings tray, sound, help, languages, the exit prompt, ad turns and
 * icon blinking. Engine, PlayerPrefs and AudioListener are static, so the assembly runs tests one
 * at a time and the order of commands inside a test matters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void ModeChoiceLeadsToTheHotSeatMenuAndBack()
	{
		// "true" does not parse as an int, so the harness stores isSecondStart as the string
		// "true", the value the tutorial test later finds saved after a first launch.
		var ludo = new Ludo("FirstScene", "isSecondStart=true");
		Assert.True(ludo.Active("MultiplayerPopUp_GO"));
		ludo.Do("wait 1.3", "tap SinglePlayBtn_GO", "wait 2.7");
		Assert.False(ludo.Active("MultiplayerPopUp_GO"));
		// Default seats: seat 1 human, seat 2 computer, seats 3 and 4 empty; the seat icons
		// checked next follow the same layout.
		Assert.Equal(new[] { "PLAYER", "COMPUTER", "NONE", "NONE" }, new[] { 1, 2, 3, 4 }.Select(n => ludo.Text("Player_" + n + "_TXT_GO")));
		Assert.True(ludo.Active("Player_User_1_GO") && ludo.Active("Player_CPU_2_GO") && ludo.Active("Player_EMPTY_3_GO") && ludo.Active("Player_EMPTY_4_GO"));
		// Back returns to the mode choice once its 1.3 s have passed, with the hot-seat button
		// usable again.
		ludo.Do("tap BackBtn_GO", "wait 1.3");
		Assert.True(ludo.Active("MultiplayerPopUp_GO"));
		Assert.True(ludo.ButtonOn("SinglePlayBtn_GO"));
	}

	[Fact]
	public void SeatTapsCycleHumanComputerEmptyAndPlayNeedsTwoSeats()
	{
		var ludo = Ludo.HotSeatMenu();
		// Each tap moves a seat one step through NONE, PLAYER, COMPUTER and back to NONE; the eyes
		// objects follow the label.
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("PLAYER", ludo.Text("Player_3_TXT_GO"));
		Assert.True(ludo.Active("Player_3_UserEyes_GO"));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("COMPUTER", ludo.Text("Player_3_TXT_GO"));
		Assert.True(ludo.Active("Player_3_CPU_Eyes_GO"));
		Assert.False(ludo.Active("Player_3_UserEyes_GO"));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("NONE", ludo.Text("Player_3_TXT_GO"));
		Assert.True(ludo.Active("Player_EMPTY_3_GO"));

		// Seat 2 goes from COMPUTER to NONE, leaving seat 1 as the only seat; Play_GO is then
		// inactive, the host logs the tap as having no effect and no Game scene is loaded even
		// after 2 s.
		ludo.Do("tap Player_2_Btn_GO");
		Assert.Equal("NONE", ludo.Text("Player_2_TXT_GO"));
		Assert.False(ludo.Active("Play_GO"));
		ludo.Do("tap Play_GO", "wait 2");
		Assert.True(ludo.Said("tap Play_GO: no effect"));
		Assert.False(ludo.Said("scene Game"));
		// NONE becomes PLAYER, so two seats are filled again and Play_GO comes back.
		ludo.Do("tap Player_2_Btn_GO");
		Assert.Equal("PLAYER", ludo.Text("Player_2_TXT_GO"));
		Assert.True(ludo.Active("Play_GO"));
	}

	[Fact]
	public void PlaySavesTheSeatsRollsTheDiceAndLoadsTheGame()
	{
		var ludo = Ludo.HotSeatMenu();
		// Seat 4 goes from NONE to PLAYER before Play. The dice animation runs for under 1.3 s and
		// leaves Dice_6_GO; the harness fixes UnityEngine.Random.seed to 1, so the face is the
		// same on every run.
		ludo.Do("tap Player_4_Btn_GO", "tap Play_GO", "wait 0.8");
		Assert.True(ludo.Active("DiceAnimation_GO"));
		Assert.Equal("DiceAnimation", ludo.Clip("DiceAnimation_GO"));
		Assert.True(ludo.Said("sound RollDiceSFX"));
		ludo.Do("wait 0.5");
		Assert.False(ludo.Active("DiceAnimation_GO"));
		Assert.True(ludo.Active("Dice_6_GO"));
		// Seats are saved as strings, LudoMultiplayer as the string "false", and RandomValue as an
		// int between 1 and 9999.
		Assert.Equal(new[] { "PLAYER", "COMPUTER", "NONE", "PLAYER" }, new[] { 1, 2, 3, 4 }.Select(n => PlayerPrefs.GetString("Player_" + n)));
		Assert.Equal("false", PlayerPrefs.GetString("LudoMultiplayer"));
		Assert.InRange(PlayerPrefs.GetInt("RandomValue"), 1, 9999);
		ludo.Do("wait 0.5");
		Assert.Equal("Game", Engine.LoadedScene);
	}

	[Fact]
	public void FirstLaunchTutorialTapsSeatThreeThriceThenTheNextLaunchShowsAnAd()
	{
		// No prefs at all, so this is a first launch and the tutorial hand appears after entering
		// hot seat.
		var ludo = new Ludo();
		ludo.Do("wait 1.3", "tap SinglePlayBtn_GO", "wait 2.5");
		Assert.True(ludo.Active("HandAnimation_GO"));
		ludo.Do("tap Player_1_Btn_GO");
		Assert.Equal("PLAYER", ludo.Text("Player_1_TXT_GO"));
		ludo.Do("wait 0.75");
		// Seat 3 changes without a tap from the test: PLAYER 0.75 s after the tap on seat 1, back
		// to NONE 1.8 s later, and the hand is gone by then.
		Assert.Equal("PLAYER", ludo.Text("Player_3_TXT_GO"));
		ludo.Do("wait 1.8");
		Assert.Equal("NONE", ludo.Text("Player_3_TXT_GO"));
		Assert.False(ludo.Active("HandAnimation_GO"));
		Assert.Equal(3, ludo.Count("sound ButtonClickSFX"));
		// Seat 1 still answers taps after the hand ends (PLAYER to COMPUTER).
		ludo.Do("tap Player_1_Btn_GO");
		Assert.Equal("COMPUTER", ludo.Text("Player_1_TXT_GO"));
		Assert.Equal("true", PlayerPrefs.GetString("isSecondStart"));
		Assert.False(ludo.Said("ad interstitial HomeScreen"));

		// The relaunch reuses the same PlayerPrefs file, so it counts as a second launch; the
		// interstitial shows between 1.9 s and 2.1 s after it.
		Host.Program.Launch("FirstScene");
		Host.Program.Wait(1.9f);
		Assert.False(ludo.Said("ad interstitial HomeScreen"));
		Host.Program.Wait(0.2f);
		Assert.True(ludo.Said("ad interstitial HomeScreen"));
	}

	[Fact]
	public void SettingsOrTheDarkBackgroundOpenAndCloseTheTray()
	{
		var ludo = Ludo.HotSeatMenu();
		// While the tray is open, seat taps have no effect (seat 3 stays NONE); closing it by the
		// dark background or by a second Settings tap makes them work again.
		ludo.Do("tap Settings_GO", "wait 0.4");
		Assert.True(ludo.ButtonOn("SoundOn_GO") && ludo.ButtonOn("Help_GO") && ludo.ButtonOn("LangBtn_GO"));
		Assert.True(ludo.Active("BlackBg_GO"));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("NONE", ludo.Text("Player_3_TXT_GO"));
		ludo.Do("tap BlackBg_GO", "wait 0.4");
		Assert.False(ludo.Active("Help_GO") || ludo.Active("LangBtn_GO") || ludo.Active("SoundOn_GO") || ludo.Active("BlackBg_GO"));
		ludo.Do("tap Settings_GO", "wait 0.4", "tap Settings_GO", "wait 0.4");
		Assert.False(ludo.Active("Help_GO"));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("PLAYER", ludo.Text("Player_3_TXT_GO"));
	}

	[Fact]
	public void SoundButtonsSwapAndMuteTheListener()
	{
		var ludo = Ludo.HotSeatMenu();
		ludo.Do("tap Settings_GO", "wait 0.4", "tap SoundOn_GO");
		// Clicks are counted after muting; unmuting restores volume 1 and logs exactly one more
		// click sound.
		var clicks = ludo.Count("sound ButtonClickSFX");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(ludo.ButtonOn("SoundOff_GO"));
		Assert.False(ludo.Active("SoundOn_GO"));
		ludo.Do("tap SoundOff_GO");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(ludo.ButtonOn("SoundOn_GO"));
		Assert.Equal(clicks + 1, ludo.Count("sound ButtonClickSFX"));
	}

	[Fact]
	public void HelpOpensWithItsTextAndClosesByButtonOrBackKey()
	{
		var ludo = Ludo.HotSeatMenu();
		ludo.Do("tap Settings_GO", "wait 0.4", "tap Help_GO");
		Assert.True(ludo.Active("HelpHolder_GO"));
		// The help text must start with the English rules and contain no run of five slashes.
		Assert.StartsWith("AT THE BEGINNING OF THE GAME EACH PLAYER/COMPUTER HAS FOUR PAWNS IN STARTING POSITION AND EACH OF THESE POSITIONS HAS DIFFERENT COLOR.\nEVERY PLAYER", ludo.Text("HelpData_GO"));
		Assert.DoesNotContain("/////", ludo.Text("HelpData_GO"));
		// YesBtn_GO is disabled right after opening and usable once 0.6 s have passed.
		Assert.False(ludo.ButtonOn("YesBtn_GO"));
		ludo.Do("wait 0.6", "tap YesBtn_GO");
		Assert.False(ludo.Active("HelpHolder_GO"));
		// The escape key closes help without also opening the exit prompt.
		ludo.Do("tap Help_GO", "key escape");
		Assert.False(ludo.Active("HelpHolder_GO"));
		Assert.False(ludo.Active("ExitScreen_GO"));
	}

	[Theory]
	[InlineData("DE", "SPIELER", "EINZELSPIELER", true)]
	[InlineData("RU", "ИГРОК", "СОВМЕСТНАЯ ИГРА", false)]
	[InlineData("BG", "ИГРАЧ", "СЪВМЕСТНА ИГРА", false)]
	[InlineData("EN", "PLAYER", "HOT SEAT", true)]
	public void EachLanguageSetsCaptionsSeatLabelsAndLogo(string language, string player, string hotSeat, bool logoImage)
	{
		var ludo = Ludo.HotSeatMenu();
		// The first pick is a different language (DE when the target is EN, otherwise EN), so the
		// second pick always changes the language.
		ludo.Do("tap Settings_GO", "wait 0.4", "tap LangBtn_GO", "wait 0.6", "tap Button" + (language == "EN" ? "DE" : "EN") + "_GO");
		ludo.Do("tap LangBtn_GO", "wait 0.6", "tap Button" + language + "_GO");
		Assert.Equal(player, ludo.Text("Player_1_TXT_GO"));
		Assert.Equal(hotSeat, ludo.Text("SingleTitle_GO"));
		Assert.Equal(Language.GetDataS("mmRobot"), ludo.Text("Player_2_TXT_GO"));
		Assert.Equal(Language.GetDataS("HelpTitle"), ludo.Text("HelpTitle_GO"));
		// DE and EN show the image logo; RU and BG show the text logo instead.
		Assert.Equal(logoImage, ludo.Active("LogoTitleImages_GO"));
		Assert.Equal(!logoImage, ludo.Active("LogoTitleTxt_GO"));
		Assert.False(ludo.Active("PopUpHolder_GO"));
	}

	[Fact]
	public void BackKeyOpensTheExitPromptNoClosesItYesQuits()
	{
		var ludo = Ludo.HotSeatMenu();
		// The exit prompt disables Settings and blocks seat taps; No restores both, a second
		// escape closes the prompt, and Yes sets Engine.QuitRequested.
		ludo.Do("key escape");
		Assert.True(ludo.Active("ExitScreen_GO"));
		Assert.False(ludo.ButtonOn("Settings_GO"));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("NONE", ludo.Text("Player_3_TXT_GO"));
		ludo.Do("tap ExitPopUpNoBtn_GO");
		Assert.False(ludo.Active("ExitScreen_GO"));
		Assert.True(ludo.ButtonOn("Settings_GO"));
		ludo.Do("key escape", "key escape");
		Assert.False(ludo.Active("ExitScreen_GO"));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("PLAYER", ludo.Text("Player_3_TXT_GO"));
		ludo.Do("key escape", "tap ExitPopUpYesBtn_GO");
		Assert.True(Engine.QuitRequested);
	}

	[Theory]
	[InlineData("key escape|tap ExitPopUpNoBtn_GO|tap SinglePlayBtn_GO|wait 5")]
	[InlineData("tap SinglePlayBtn_GO|wait 1.5|key escape|tap ExitPopUpNoBtn_GO|wait 5")]
	[InlineData("tap SinglePlayBtn_GO|wait 5|tap Settings_GO|wait 0.4|key escape|tap ExitPopUpNoBtn_GO|tap Player_3_Btn_GO|tap Settings_GO|wait 0.4")]
	public void NoOnTheExitPromptDuringTheModeChoiceTheEntryOrTheTrayLeavesASeatTapOneStep(string steps)
	{
		// Each row opens and refuses the exit prompt in a different state; afterwards seat 3 must
		// still be NONE, so that exactly one tap gives PLAYER.
		var ludo = new Ludo("FirstScene", "isSecondStart=true");
		ludo.Do("wait 1.3");
		ludo.Do(steps.Split('|'));
		ludo.Do("tap Player_3_Btn_GO");
		Assert.Equal("PLAYER", ludo.Text("Player_3_TXT_GO"));
	}

	[Fact]
	public void MoreAsksForAppsAndTheFifthAdTurnIsARewardedVideo()
	{
		// isVideoAdsTurn parses as the int 5; at 5 the launch shows a rewarded video and resets
		// the counter to 0, and each later launch shows an interstitial and adds one (0, 1, 2).
		var ludo = new Ludo("FirstScene", "isSecondStart=true", "isVideoAdsTurn=5");
		ludo.Do("wait 2.1");
		Assert.True(ludo.Said("ad rewarded video HomeScreen"));
		Assert.Equal(0, PlayerPrefs.GetInt("isVideoAdsTurn"));
		Host.Program.Launch("FirstScene");
		Host.Program.Wait(2.1f);
		Assert.True(ludo.Said("ad interstitial HomeScreen"));
		Assert.Equal(1, PlayerPrefs.GetInt("isVideoAdsTurn"));
		Host.Program.Launch("FirstScene");
		Host.Program.Wait(2.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("isVideoAdsTurn"));
		ludo.Do("tap SinglePlayBtn_GO", "wait 5", "tap More_GO");
		Assert.True(ludo.Said("ad more apps HomeScreen"));
	}

	[Fact]
	public void SeatedIconsBlinkEveryTwoSeconds()
	{
		var ludo = Ludo.HotSeatMenu();
		var icons = new[] { "Player_User_1_GO", "Player_CPU_2_GO" };
		ludo.Do("wait 0.1");
		// At 0.1 s exactly one of the two seated icons is playing; at 1.1 s neither is.
		var blinking = icons.Where(i => ludo.Obj(i).GetComponent<tk2dSpriteAnimator>().Playing).ToList();
		Assert.Single(blinking);
		ludo.Do("wait 1");
		Assert.DoesNotContain(icons, i => ludo.Obj(i).GetComponent<tk2dSpriteAnimator>().Playing);
		// Samples at 2.1 s and then every 2 s each add exactly one playing icon, so the count is
		// tick + 2. Ordering by "CPU" puts the user icon first, so the final check proves both
		// icons took turns. The empty seat's animator has no clip.
		for (var tick = 0; tick < 8; tick++)
		{
			ludo.Do(tick == 0 ? "wait 1" : "wait 2");
			blinking.AddRange(icons.Where(i => ludo.Obj(i).GetComponent<tk2dSpriteAnimator>().Playing));
			Assert.Equal(tick + 2, blinking.Count);
		}
		Assert.Equal(icons, blinking.Distinct().OrderBy(i => i.Contains("CPU")));
		Assert.Null(ludo.Clip("Player_EMPTY_3_GO"));
	}
}
