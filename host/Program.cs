// The start: a short program that does Unity's part. It builds each scene, runs frames on game
// time and reads commands from standard input, one a line:
//   tap OBJECT   tap a tk2d button        key escape   press the back key
//   wait SECONDS run frames for that long  screen       print the active objects
//   prefs        print the PlayerPrefs
//   peer join | peer ID leave | peer ID rpc METHOD ARGS | peer ID event CODE ARGS
//                another online player (the Photon stand-in's peer) joins the room, leaves it,
//                calls an RPC or raises an event; ARGS are whole numbers
// Arguments: --scene NAME starts in that scene; --set KEY=VALUE and --set-int KEY=N write
// PlayerPrefs before the start; --seed N seeds Random.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public const float FrameTime = 1f / 60;

		public static void Main(string[] args)
		{
			var scene = "FirstScene";
			for (var i = 0; i + 1 < args.Length; i += 2)
			{
				var kv = args[i + 1].Split('=', 2);
				if (args[i] == "--scene") scene = args[i + 1];
				else if (args[i] == "--set") PlayerPrefs.SetString(kv[0], kv[1]);
				else if (args[i] == "--set-int") PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
				else if (args[i] == "--seed") UnityEngine.Random.seed = int.Parse(args[i + 1]);
			}
			Launch(scene);
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Command(line);
		}

		/// <summary>A fresh launch: every static state cleared, the first scene loaded and its
		/// first frame run.</summary>
		public static void Launch(string scene)
		{
			Engine.Reset();
			PhotonNetwork.Reset();
			Scenes.Register();
			Engine.Load(scene);
			Engine.Frame(FrameTime);
		}

		public static void Wait(float seconds)
		{
			for (var i = 0; i < Math.Round(seconds / FrameTime) && !Engine.QuitRequested; i++) Engine.Frame(FrameTime);
		}

		public static void Command(string line)
		{
			var p = line.Trim().Split(' ', 2);
			var arg = p.Length > 1 ? p[1].Trim() : "";
			switch (p[0])
			{
				case "tap":
					var button = Engine.Objects.Select(o => o.GetComponent<tk2dButton>()).FirstOrDefault(b => b != null && b.gameObject.name == arg);
					if (button == null || !button.Tap()) Engine.Say("tap " + arg + ": no effect");
					Engine.Frame(FrameTime);
					break;
				case "key":
					Engine.PressKey(KeyCode.Escape);
					Engine.Frame(FrameTime);
					break;
				case "wait":
					Wait(float.Parse(arg, CultureInfo.InvariantCulture));
					break;
				case "screen":
					foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy)) Engine.Say(Describe(go));
					break;
				case "peer":
					var w = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					var values = w.Skip(3).Select(v => (object)int.Parse(v)).ToArray();
					if (w[0] == "join") PhotonNetwork.PeerJoins();
					else if (w[1] == "leave") PhotonNetwork.PeerLeaves(int.Parse(w[0]));
					else if (w[1] == "rpc") PhotonNetwork.PeerRpc(int.Parse(w[0]), w[2], values);
					else if (w[1] == "event") PhotonNetwork.PeerEvent(int.Parse(w[0]), byte.Parse(w[2]), values);
					Engine.Frame(FrameTime);
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.All()) Engine.Say("pref " + pref);
					break;
				case "":
					break;
				default:
					Engine.Say("unknown command: " + line);
					break;
			}
		}

		/// <summary>One object: name, position, scale, and what its tk2d parts show.</summary>
		public static string Describe(GameObject go)
		{
			var s = go.name + " pos=" + go.transform.position + " scale=" + go.transform.localScale;
			var text = go.GetComponent<tk2dTextMesh>();
			if (text != null && text.text != "") s += " text=\"" + text.text.Replace("\n", "\\n") + "\"";
			var sprite = go.GetComponent<tk2dSprite>();
			if (sprite != null && sprite.color.ToString() != "255,255,255,255") s += " color=" + sprite.color;
			var button = go.GetComponent<tk2dButton>();
			if (button != null) s += button.enabled ? " button=on" : " button=off";
			var anim = go.GetComponent<tk2dSpriteAnimator>();
			if (anim != null && anim.CurrentClip != null) s += " clip=" + anim.CurrentClip.name + (anim.Playing ? "(playing)" : "");
			var particles = go.GetComponent<ParticleSystem>();
			if (particles != null && particles.isPlaying) s += " particles";
			return s;
		}
	}
}
