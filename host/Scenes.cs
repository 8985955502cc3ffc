// The scenes, built as the Unity editor would have held them.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each builder makes a fresh SceneBuilder, fills its tables, adds the scripts, and calls Wire
	/// last, because Wire reads Alias, Buttons, EventButtons and PerInstance and walks only the
	/// scripts added before it.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Engine.Load looks a scene name up in this table, so Launch fills it before loading.
		/// </summary>
		public static void Register()
		{
			Engine.Scenes["FirstScene"] = FirstScene;
			Engine.Scenes["MainMenu"] = MainMenu;
			Engine.Scenes["Game"] = Game;
		}

		static void FirstScene()
		{
			var b = new SceneBuilder();
			// FirstScene has no GameObject, AudioClip or ParticleSystem field, so Wire leaves it
			// as set here.
			b.Script<FirstScene>("MainScript").BannerAdUnitId = "banner";
			b.Wire();
		}

		static void MainMenu()
		{
			var b = new SceneBuilder();
			// MainMenu and AllTextFields both sit on MainMenu_GO, so a field named
			// MainMenuScript_GO resolves to that object.
			b.Alias["MainMenuScript_GO"] = "MainMenu_GO";
			// Keys are field names, so the same handler can serve several buttons, as SoundOn_GO
			// and SoundOff_GO do. A button is wired, and starts disabled, only on a script that
			// has that method.
			foreach (var (field, message) in new[] {
				("Play_GO", "playButtonPressed"), ("Settings_GO", "SettingButtonPressed"), ("Help_GO", "HelpButtonPressed"),
				("LangBtn_GO", "LanguageButtonPressed"), ("SoundOn_GO", "SoundButtonPressed"), ("SoundOff_GO", "SoundButtonPressed"),
				("More_GO", "MoreButtonPressed"), ("BlackBg_GO", "BlackBgButtonPressed"), ("BackBtn_GO", "BackButtonPressed"),
				("ExitPopUpYesBtn_GO", "YesButtonPressed"), ("ExitPopUpNoBtn_GO", "NoButtonPressed"), ("YesBtn_GO", "YesButtonPressed"),
				("ButtonEN_GO", "ENButtonPressed"), ("ButtonDE_GO", "DEButtonPressed"), ("ButtonRU_GO", "RUButtonPressed"),
				("ButtonBG_GO", "BGButtonPressed"), ("CloseBtn_GO", "CloseButtonPressed"),
				("SinglePlayBtn_GO", "SinglePlayButtonPressed"), ("MultiplayerBtn_GO", "MultiplayerButtonPressed"),
				("ReadyBtn_GO", "ReadyButtonPressed") })
				b.Buttons[field] = message;
			for (var i = 1; i <= 4; i++)
			{
				// The seat buttons get a tk2dButton with no target that is left enabled.
				b.EventButtons.Add("Player_" + i + "_Btn_GO");
				// Player_TXT_Holder_GO gains one child per pass, so after the loop it holds all
				// four text objects.
				b.Parents($"Player_{i}_Holder_GO: Player_User_{i}_GO Player_CPU_{i}_GO Player_EMPTY_{i}_GO Player_Multiplayer_{i}_GO Player_{i}_Btn_GO;"
					+ $"Player_User_{i}_GO: Player_{i}_UserEyes_GO; Player_CPU_{i}_GO: Player_{i}_CPU_Eyes_GO;"
					+ $"Player_Multiplayer_{i}_GO: Player_MultiplayerIcon_{i}_GO Player_Internet_{i}_GO Player_InternetEyes_{i}_GO;"
					+ $"Player_TXT_Holder_GO: Player_{i}_TXT_GO");
			}
			b.Parents("MultiplayerPopUp_GO: SinglePlayBtnBg_GO MultiplayerBtnBg_GO SinglePlayPlayers_GO MultiplayerBtnPlayers_GO;"
				+ "SinglePlayBtnBg_GO: SinglePlayBtn_GO SingleTitle_GO SingleData_GO; MultiplayerBtnBg_GO: MultiplayerBtn_GO MultiplayerTitle_GO MultiplayerData_GO;"
				+ "HelpHolder_GO: YesBtn_GO TextData_GO HelpTitle_GO HelpData_GO HelpVersion_GO;"
				+ "PopUpHolder_GO: ButtonEN_GO ButtonDE_GO ButtonRU_GO ButtonBG_GO CloseBtn_GO;"
				+ "ExitScreen_GO: ExitPopUpYesBtn_GO ExitPopUpNoBtn_GO exitData_GO; BackBtn_GO: BackButton_GO;"
				+ "Logo_GO: LogoTitleImages_GO LogoTitleTxt_GO LogoDescText_GO; TipStatsSinglePlayer_GO: mmSingleTip_GO;"
				+ "TipStats_GO: mmMultiplayerTip_GO; MultiplayerLogoH_GO: mmMultiplayerTitle_GO");
			// An entry with @x is also moved to (x, 0): HelpHolder_GO@-18 starts hidden at (-18,
			// 0).
			b.Hidden("HelpHolder_GO@-18 PopUpHolder_GO@-20 ExitScreen_GO@-30 BlackBg_GO MultiplayerStatus_GO ReadyBtn_GO");
			b.Script<MainMenu>("MainMenu_GO");
			b.Script<AllTextFields>("MainMenu_GO");
			b.Script<IconsPlayerCPU>("PlayerScript_GO");
			b.Script<HelpPopUp>("HelpPopUp_GO");
			b.Script<LanguagePopUp>("LanguagePopUp_GO");
			b.Script<MultiplayerPopUp>("MultiplayerPopUp_GO");
			b.Script<HandAnimation>("HandAnimation_GO");
			b.Script<Multiplayer>("Multiplayer_GO");
			b.Wire();
		}
	
		static void Game()
		{
			var b = new SceneBuilder();
			foreach (var (field, message) in new[] {
				("DiceBtn_GO", "diceButtonPressed"), ("PauseBtn_GO", "pauseButtonPressed"), ("MainMenuBtn_GO", "mainMenuButtonPressed"),
				("PlayBtn_GO", "playButtonPressed"), ("SoundOnBtn_GO", "SoundButtonPressed"), ("SoundOffBtn_GO", "SoundButtonPressed"),
				("YesBtn_GO", "yesButtonPressed") })
				b.Buttons[field] = message;
			// Alias is checked before PerInstance and applies to every script, scoped or not.
			b.Alias["resultTitle_GO"] = "Title_GO";
			b.Alias["resultWin_GO"] = "WinTF_GO";
			b.EventButtons.Add("Tile_Button_GO");
			// Inside a scope these fields become "scope.field": Tile_1_GO on the scope
			// Pawn_2_BlackPath_GO names the object "Pawn_2_BlackPath_GO.Tile_1_GO".
			foreach (var field in "Tile_1_GO Tile_2_GO Tile_3_GO Tile_4_GO Tile_5_GO Tile_Button_GO Tile_End_GO".Split(' ')) b.PerInstance.Add(field);
			b.Hidden("PauseScreen_GO@30 PauseScreenBg_GO ResultScreen_GO ResultScreenBg_GO");
			b.Parents("PauseScreen_GO: MainMenuBtn_GO PlayBtn_GO SoundOnBtn_GO SoundOffBtn_GO;"
				+ "ResultScreen_GO: Title_GO WinTF_GO Player_GO PlayerEyes_GO YesBtn_GO Shadow_GO");
			b.Script<Game>("GameScript_GO");
			for (var i = 1; i <= 4; i++)
			{
				b.Alias["Player_" + i] = "Player_" + i + "_GO";
				// Each seat gets its own pawns: on seat 3, Pawn_1_Character_GO resolves to
				// "Player_3_GO.Pawn_1_Character_GO".
				b.PerInstance.Add("Pawn_" + i + "_Character_GO");
				b.PerInstance.Add("Pawn_" + i + "_CharacterEyes_GO");
				b.Parents($"Player_{i}_Holder_GO: Player_{i}_Pawn_GO Player_{i}_TextData_GO Player_{i}_Pawn_PlayerEyes_GO Player_{i}_Pawn_CPU_Eyes_GO");
				var seat = "Player_" + i + "_GO";
				// Both seat scripts share the seat object and take its name as their scope.
				// playerN is set here, before Start, where Player_MovePawn turns the board path by
				// it.
				b.Script<Player_MovePawn>(seat, seat).playerN = i;
				var pawns = b.Script<PawnsAnimation>(seat, seat);
				// The field is found by name, so seat i sets Player_i_Active on its own
				// PawnsAnimation.
				typeof(PawnsAnimation).GetField("Player_" + i + "_Active").SetValue(pawns, true);
				for (var n = 1; n <= 4; n++)
					b.Parents($"{seat}.Pawn_{n}_Character_GO: {seat}.Pawn_{n}_CharacterEyes_GO");
			}
			// Each path is its own scope, so its tiles and its event button Tile_Button_GO are
			// objects of its own.
			b.Script<Pawn_1_BlackPath>("Pawn_1_BlackPath_GO", "Pawn_1_BlackPath_GO");
			b.Script<Pawn_2_BlackPath>("Pawn_2_BlackPath_GO", "Pawn_2_BlackPath_GO");
			b.Script<Pawn_3_BlackPath>("Pawn_3_BlackPath_GO", "Pawn_3_BlackPath_GO");
			b.Script<Pawn_4_BlackPath>("Pawn_4_BlackPath_GO", "Pawn_4_BlackPath_GO");
			b.Script<PlayersPercentMove>("PlayersPercentMove_GO");
			b.Script<Pause>("Pause_GO");
			b.Script<Result>("Result_GO");
			b.Script<InGameAllTextFields>("InGameAllTextFields_GO");
			b.Wire();
		}
	}
}
