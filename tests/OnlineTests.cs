/*
 * Drives the online lobby and online games through the harness's peer commands, which add
 * simulated room members, send their setReady RPCs or Photon events, or make them leave. Lobby
 * tests check the seat layout by place in the room, the ready count and countdown, a failed
 * connection, leaving and captions. Game tests set pawn positions directly on the seat components,
 * then check that this player's rolls and moves go out as "photon event" lines and that a peer's
 * events move only the pawns of its own seat.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class OnlineTests
{
	/// <summary>
	/// Seat captions in seat order 1 to 4.
	/// </summary>
	static string[] Labels(Ludo ludo) => new[] { 1, 2, 3, 4 }.Select(n => ludo.Text("Player_" + n + "_TXT_GO")).ToArray();

	[Fact]
	public void TwoReadyPlayersCountDownIntoAnOnlineGame()
	{
		var ludo = Ludo.Lobby(0);
		Assert.True(ludo.Said("photon connected"));
		Assert.Equal("waiting for player...", ludo.Text("MultiplayerStatus_GO"));
		Assert.Equal(new[] { "PLAYER", "NONE", "NONE", "NONE" }, Labels(ludo));
		// In a two-player room the joining peer takes seat 3.
		ludo.Do("peer join");
		Assert.Equal(new[] { "PLAYER", "NONE", "INTERNET", "NONE" }, Labels(ludo));
		Assert.Equal("Waiting for other players...(0 Ready)", ludo.Text("MultiplayerStatus_GO"));
		ludo.Do("tap ReadyBtn_GO");
		Assert.True(ludo.Said("photon rpc setReady 1 to All"));
		Assert.Equal("i'm ready...", ludo.Text("ReadyBtn_GO"));
		Assert.False(ludo.ButtonOn("ReadyBtn_GO"));
		Assert.Equal("Waiting for other players...(1 Ready)", ludo.Text("MultiplayerStatus_GO"));
		// Once both players are ready a 3 s countdown starts; it shows 1 s after 2 s, and the Game
		// scene has loaded by 5 s, with the lobby seats and LudoMultiplayer "true" saved.
		ludo.Do("peer 2 rpc setReady 2");
		Assert.Equal("Game will start after 3 s", ludo.Text("MultiplayerStatus_GO"));
		ludo.Do("wait 2");
		Assert.Equal("Game will start after 1 s", ludo.Text("MultiplayerStatus_GO"));
		ludo.Do("wait 3");
		Assert.Equal("Game", Engine.LoadedScene);
		Assert.Equal("true", PlayerPrefs.GetString("LudoMultiplayer"));
		Assert.Equal(new[] { "PLAYER", "NONE", "INTERNET", "NONE" }, new[] { 1, 2, 3, 4 }.Select(n => PlayerPrefs.GetString("Player_" + n)));
	}

	[Theory]
	[InlineData(1, 0, "INTERNET NONE PLAYER NONE")]
	[InlineData(1, 1, "INTERNET INTERNET PLAYER NONE")]
	[InlineData(2, 0, "INTERNET PLAYER INTERNET NONE")]
	[InlineData(2, 1, "INTERNET PLAYER INTERNET INTERNET")]
	[InlineData(0, 3, "PLAYER INTERNET INTERNET INTERNET")]
	public void EachPlayerTakesTheSeatOfItsPlaceInTheRoom(int before, int after, string seats)
	{
		// playerID is the place in the room, before + 1. For example, before 1 and after 0 puts
		// the first peer on seat 1 and this player on seat 3. The room list is capped at four:
		// before 0 and after 3 gives min(4, 5) = 4.
		var ludo = Ludo.Lobby(before);
		for (var i = 0; i < after; i++) ludo.Do("peer join");
		Assert.Equal(before + 1, ludo.Obj("Multiplayer_GO").GetComponent<Multiplayer>().playerID);
		Assert.Equal(seats.Split(' '), Labels(ludo));
		ludo.Do("peer join");
		Assert.Equal(Math.Min(4, before + after + 2), PhotonNetwork.playerList.Length);
	}

	[Fact]
	public void AnUnreachableServerShowsTheFailure()
	{
		var ludo = new Ludo("FirstScene", "isSecondStart=true");
		// Set after the constructor clears it and before the tap, so the connection started by the
		// tap fails: "Synchronizing..." at 2.6 s, then the failure by 3.2 s.
		Environment.SetEnvironmentVariable("PHOTON_SERVER", "unreachable");
		ludo.Do("wait 1.3", "tap MultiplayerBtn_GO", "wait 2.6");
		Assert.Equal("Synchronizing...", ludo.Text("MultiplayerStatus_GO"));
		ludo.Do("wait 0.6");
		Assert.Equal("Failed To Connect To Server", ludo.Text("MultiplayerStatus_GO"));
		Assert.False(ludo.Active("ReadyBtn_GO"));
	}

	[Fact]
	public void BackLeavesTheRoomForTheModeChoice()
	{
		var ludo = Ludo.Lobby(1);
		// Back disconnects, leaves the room and hides the status at once; the mode choice returns
		// after 1.3 s.
		ludo.Do("tap BackBtn_GO");
		Assert.True(ludo.Said("photon disconnected"));
		Assert.False(PhotonNetwork.inRoom);
		Assert.False(ludo.Active("MultiplayerStatus_GO"));
		ludo.Do("wait 1.3");
		Assert.True(ludo.Active("MultiplayerPopUp_GO"));
		Assert.True(ludo.ButtonOn("MultiplayerBtn_GO"));
	}

	[Fact]
	public void APlayerLeavingTheLobbyIsAnnouncedAndTheSeatsLaidOutAgain()
	{
		var ludo = Ludo.Lobby(1);
		// This player is second in the room and peer 3 third; the ready players are this player
		// and peer 3.
		ludo.Do("peer join", "tap ReadyBtn_GO", "peer 3 rpc setReady 3");
		Assert.Equal("Waiting for other players...(2 Ready)", ludo.Text("MultiplayerStatus_GO"));
		// After peer 1 leaves, the two remaining players are laid out as a two-player room, and
		// since both are ready the countdown starts within 2 s.
		ludo.Do("peer 1 leave");
		Assert.Equal("Player leaves the room", ludo.Text("MultiplayerStatus_GO"));
		Assert.Equal(new[] { "PLAYER", "NONE", "INTERNET", "NONE" }, Labels(ludo));
		ludo.Do("wait 2");
		Assert.Equal("Game will start after 3 s", ludo.Text("MultiplayerStatus_GO"));
	}

	[Fact]
	public void TheLobbyCaptionsFollowTheLanguage()
	{
		var ludo = Ludo.Lobby(1);
		ludo.Do("tap Settings_GO", "wait 0.4", "tap LangBtn_GO", "wait 0.6", "tap ButtonDE_GO");
		Assert.Equal("Warten auf andere Spieler...(0 fertig)", ludo.Text("MultiplayerStatus_GO"));
		Assert.Equal("bist du fertig?", ludo.Text("ReadyBtn_GO"));
		// This player is second in the room, so seat 1 holds the other player.
		Assert.Equal("INTERNET", ludo.Text("Player_1_TXT_GO"));
		ludo.Do("tap Settings_GO");
		Assert.True(ludo.ButtonOn("ReadyBtn_GO"));
	}

	/// <summary>Green (this player) rolls and moves pawn 1 until the turn passes.</summary>
	static void PlayGreenTurn(Ludo ludo)
	{
		// Loops while the caption still names green. The roll event carries seat 1 and the shown
		// dice face, and the move event carries seat 1 and pawn 1.
		while (ludo.Text("Player_Name_Txt_GO") == "GREEN'S  TURN")
		{
			ludo.Do("tap DiceBtn_GO");
			Assert.True(ludo.Said("photon event 1 1 " + ludo.Text("Dice_GO")));
			ludo.Do("tap Pawn_1_BlackPath_GO.Tile_Button_GO", "wait 2");
			Assert.True(ludo.Said("photon event 2 1 1"));
		}
	}

	[Fact]
	public void RollsAndMovesTravelBothWaysAndALeavingPlayersSeatIsPlayedByTheComputer()
	{
		var ludo = Ludo.OnlineGame(1);
		Assert.Equal("Game", Engine.LoadedScene);
		// The pawns are placed so that moves exist: green pawn 1 at 5 and blue pawn 2 at 10.
		ludo.Seat(1).positionOnThePawn_1 = 5;
		ludo.Seat(3).positionOnThePawn_2 = 10;
		ludo.Do("wait 1");
		PlayGreenTurn(ludo);
		Assert.Equal("BLUE'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		Assert.False(ludo.ButtonOn("DiceBtn_GO"));

		// Peer 2 (blue, seat 3) rolls 4: the dice caption updates but this player gets no pawn
		// button; its move of pawn 2 gives 10 + 4 = 14 and hands the turn back.
		ludo.Do("peer 2 event 1 3 4", "wait 0.1");
		Assert.Equal("4", ludo.Text("Dice_GO"));
		Assert.False(ludo.Active("Pawn_2_BlackPath_GO.Tile_Button_GO"));
		ludo.Do("peer 2 event 2 3 2", "wait 1.5");
		Assert.Equal(14, ludo.Seat(3).positionOnThePawn_2);
		Assert.Equal("GREEN'S  TURN", ludo.Text("Player_Name_Txt_GO"));

		PlayGreenTurn(ludo);
		// After blue leaves, the seat is flagged and a roll event for seat 3 is sent from this
		// side within 3 s.
		ludo.Do("peer 2 leave");
		Assert.Equal("Blue Player has Left The game", ludo.Text("inGamePlayerLeftGame_GO"));
		Assert.True(ludo.Seat(3).playerLeftTheGameB);
		ludo.Do("wait 3");
		Assert.Contains(Engine.Output, l => l.StartsWith("photon event 1 3 "));
		Assert.False(ludo.Active("inGamePlayerLeftGame_GO"));

		// Leaving by the pause menu disconnects and clears PhotonNetwork.OnEventCall.
		ludo.Do("wait 1", "tap PauseBtn_GO", "tap MainMenuBtn_GO", "wait 0.1");
		Assert.True(ludo.Said("photon disconnected"));
		Assert.Null(PhotonNetwork.OnEventCall);
		Assert.Equal("MainMenu", Engine.LoadedScene);
	}

	[Fact]
	public void AnInternetSeatTakesMovesFromItsOwnPlayerOnly()
	{
		// With three players, seat 2 (purple) belongs to peer 3, the third in the room; peer 2's
		// roll and move for seat 2 are ignored (pawn stays at 0), and peer 3's roll of 3 moves it
		// to 0 + 3 = 3.
		var ludo = Ludo.OnlineGame(2);
		ludo.Seat(1).positionOnThePawn_1 = 5;
		ludo.Seat(2).positionOnThePawn_1 = 0;
		ludo.Do("wait 1");
		PlayGreenTurn(ludo);
		Assert.Equal("PURPLE'S  TURN", ludo.Text("Player_Name_Txt_GO"));
		ludo.Do("peer 2 event 1 2 5", "peer 2 event 2 2 1", "wait 1");
		Assert.Equal(0, ludo.Seat(2).positionOnThePawn_1);
		ludo.Do("peer 3 event 1 2 3", "peer 3 event 2 2 1", "wait 1.5");
		Assert.Equal("3", ludo.Text("Dice_GO"));
		Assert.Equal(3, ludo.Seat(2).positionOnThePawn_1);
		Assert.Equal("BLUE'S  TURN", ludo.Text("Player_Name_Txt_GO"));
	}

	[Fact]
	public void TheResultButtonDisconnects()
	{
		var ludo = Ludo.OnlineGame(1);
		var seat = ludo.Seat(1);
		// Three pawns at 56 and pawn 4 one short at 55; showPaths(1) offers the move, and after it
		// the result screen's YesBtn_GO disconnects and loads MainMenu.
		seat.positionOnThePawn_1 = seat.positionOnThePawn_2 = seat.positionOnThePawn_3 = 56;
		seat.positionOnThePawn_4 = 55;
		seat.showPaths(1);
		ludo.Do("tap Pawn_4_BlackPath_GO.Tile_Button_GO", "wait 0.5", "tap YesBtn_GO", "wait 0.1");
		Assert.True(ludo.Said("photon disconnected"));
		Assert.Equal("MainMenu", Engine.LoadedScene);
	}
}
