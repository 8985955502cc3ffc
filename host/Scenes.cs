// The scenes, built as the Unity editor would have held them.
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public static void Register()
		{
			Engine.Scenes["FirstScene"] = FirstScene;
			Engine.Scenes["MainMenu"] = MainMenu;
		}

		static void FirstScene()
		{
			var b = new SceneBuilder();
			b.Script<FirstScene>("MainScript").BannerAdUnitId = "banner";
			b.Wire();
		}

		static void MainMenu()
		{
			var b = new SceneBuilder();
			b.Alias["MainMenuScript_GO"] = "MainMenu_GO";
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
				b.EventButtons.Add("Player_" + i + "_Btn_GO");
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
	}
}
