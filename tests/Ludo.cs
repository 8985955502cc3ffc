using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as the start runs it, in this process: a fresh PlayerPrefs file, a launch, the
/// host's commands and a look at the scene.
/// </summary>
public class Ludo
{
	public readonly string PrefsPath = Path.GetTempFileName();

	public Ludo(string scene = "FirstScene", params string[] prefs)
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", PrefsPath);
		Environment.SetEnvironmentVariable("PHOTON_SERVER", null);
		Language.EN = true;
		Language.DE = Language.RU = Language.BG = false;
		foreach (var pref in prefs)
		{
			var kv = pref.Split('=');
			if (int.TryParse(kv[1], out var n)) PlayerPrefs.SetInt(kv[0], n); else PlayerPrefs.SetString(kv[0], kv[1]);
		}
		Engine.Writer = null;
		UnityEngine.Random.seed = 1;
		Program.Launch(scene);
	}

	/// <summary>The menu in hot-seat mode on a launch after the first one, once the tutorial hand
	/// has played.</summary>
	public static Ludo HotSeatMenu()
	{
		var ludo = new Ludo("FirstScene", "isSecondStart=true");
		ludo.Do("wait 1.3", "tap SinglePlayBtn_GO", "wait 5");
		return ludo;
	}

	/// <summary>The online lobby, after these other players made the room and the connection.</summary>
	public static Ludo Lobby(int playersBefore)
	{
		var ludo = new Ludo("FirstScene", "isSecondStart=true");
		ludo.Do("wait 1.3", "tap MultiplayerBtn_GO");
		for (var i = 0; i < playersBefore; i++) ludo.Do("peer join");
		ludo.Do("wait 3.2");
		return ludo;
	}

	/// <summary>An online game reached from the lobby: this player first in the room (seat 1),
	/// then the others, all ready.</summary>
	public static Ludo OnlineGame(int others)
	{
		var ludo = Lobby(0);
		ludo.Do("tap ReadyBtn_GO");
		for (var id = 2; id <= others + 1; id++) ludo.Do("peer join", "peer " + id + " rpc setReady " + id);
		ludo.Do("wait 6");
		return ludo;
	}

	/// <summary>The game scene with these seats (PLAYER, COMPUTER or NONE) and this dice seed.</summary>
	public static Ludo Game(int seed, params string[] seats)
	{
		var prefs = seats.Select((s, i) => "Player_" + (i + 1) + "=" + s).Append("LudoMultiplayer=false").Append("RandomValue=" + seed);
		var ludo = new Ludo("Game", prefs.ToArray());
		ludo.Do("wait 1.1");
		return ludo;
	}

	public void Do(params string[] commands) { foreach (var c in commands) Program.Command(c); }

	public GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);
	public bool Active(string name) => Obj(name).activeInHierarchy;
	public string Text(string name) => Obj(name).GetComponent<tk2dTextMesh>().text;
	public bool ButtonOn(string name) => Obj(name).GetComponent<tk2dButton>().isActiveAndEnabled;
	public string Clip(string name) => Obj(name).GetComponent<tk2dSpriteAnimator>().CurrentClip?.name;
	public bool Said(string line) => Engine.Output.Contains(line);
	public int Count(string line) => Engine.Output.Count(l => l == line);
	public Player_MovePawn Seat(int n) => Obj("Player_" + n + "_GO").GetComponent<Player_MovePawn>();

	/// <summary>The first seed whose dice, as Game throws them, start with these values.</summary>
	public static int SeedStartingWith(Func<int[], bool> wanted)
	{
		for (var seed = 1; ; seed++)
		{
			var dice = new System.Random(seed);
			if (wanted(Enumerable.Range(0, 8).Select(_ => dice.Next(1, 7)).ToArray())) return seed;
		}
	}
}
