// Stand-in for Photon PUN, the outside networking plug-in, whose server is a game's server and is
// not rebuilt: one room in this process, where IDs are given in joining order. The other players
// are peers that the host plays (PeerJoins, PeerLeaves, PeerRpc, PeerEvent); what this player
// sends to them is printed. Connecting takes ConnectTime seconds; the setting
// PHOTON_SERVER=unreachable makes the server unreachable.
// Callbacks reach every script of the scene by name, as PUN's do.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView => GetComponent<PhotonView>();
	}
}

public class PunRPC : Attribute { }

public enum PhotonTargets { All, Others }

public enum DisconnectCause { ExceptionOnConnect }

public class RoomOptions { public byte MaxPlayers; }

public class TypedLobby { }

public class RaiseEventOptions { }

public class PhotonPlayer
{
	public readonly int ID;
	public readonly bool isLocal;
	public PhotonPlayer(bool isLocal, int id) { this.isLocal = isLocal; ID = id; }
}

public class Room
{
	public int MaxPlayers;
}

public class PhotonView : Component
{
	/// <summary>Runs the method here for All, and tells the other players.</summary>
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		Engine.Say("photon rpc " + methodName + " " + string.Join(" ", parameters) + " to " + target);
		if (target == PhotonTargets.All) PhotonNetwork.Deliver(methodName, parameters);
	}
}

public static class PhotonNetwork
{
	public delegate void EventCallback(byte eventCode, object content, int senderId);
	public static EventCallback OnEventCall;

	public static PhotonPlayer player;
	public static Room room;
	static readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
	static int lastId;

	public static PhotonPlayer[] playerList => players.ToArray();
	public static bool inRoom => room != null && players.Contains(player);
	/// <summary>The player with the lowest ID in the room, as the room's creator or its heir.</summary>
	public static bool isMasterClient => inRoom && players.Min(p => p.ID) == player.ID;

	public static void Reset()
	{
		OnEventCall = null; player = null; room = null; players.Clear(); lastId = 0;
	}

	/// <summary>Calls a callback or RPC on every script of the scene that has it.</summary>
	internal static void Deliver(string method, params object[] args)
	{
		foreach (var b in Engine.Objects.SelectMany(o => o.GetComponents<UnityEngine.MonoBehaviour>()).ToList())
			Engine.Call(b, method, args);
	}

	public const float ConnectTime = 0.5f;

	public static bool ConnectUsingSettings(string gameVersion)
	{
		var reachable = Environment.GetEnvironmentVariable("PHOTON_SERVER") != "unreachable";
		Engine.After(ConnectTime, () =>
		{
			if (!reachable)
			{
				Engine.Say("photon server unreachable");
				Deliver("OnFailedToConnectToPhoton", DisconnectCause.ExceptionOnConnect);
				return;
			}
			Engine.Say("photon connected");
			Deliver("OnJoinedLobby");
		});
		return true;
	}

	public static bool JoinRandomRoom()
	{
		if (room == null || players.Count >= room.MaxPlayers)
		{
			Deliver("OnPhotonRandomJoinFailed", (object)new object[] { (short)32760, "No match found" });
			return false;
		}
		Join();
		return true;
	}

	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		room = new Room { MaxPlayers = roomOptions.MaxPlayers };
		players.Clear();
		Join();
		return true;
	}

	static void Join()
	{
		player = new PhotonPlayer(true, ++lastId);
		players.Add(player);
		Engine.Say("photon joined room as " + player.ID);
		Deliver("OnJoinedRoom");
	}

	public static bool LeaveRoom()
	{
		if (!inRoom) return false;
		players.Remove(player);
		Engine.Say("photon left room");
		return true;
	}

	public static void Disconnect()
	{
		LeaveRoom();
		Engine.Say("photon disconnected");
	}

	public static bool RaiseEvent(byte eventCode, object eventContent, bool sendReliable, RaiseEventOptions options)
	{
		Engine.Say("photon event " + eventCode + " " + string.Join(" ", (object[])eventContent));
		return true;
	}

	/// <summary>Another player joins the room (making it, if there is none yet).</summary>
	public static void PeerJoins()
	{
		if (room == null) room = new Room { MaxPlayers = 4 };
		if (players.Count >= room.MaxPlayers) return;
		var peer = new PhotonPlayer(false, ++lastId);
		players.Add(peer);
		Engine.Say("photon player " + peer.ID + " joined");
		if (inRoom) Deliver("OnPhotonPlayerConnected", peer);
	}

	public static void PeerLeaves(int id)
	{
		var peer = players.FirstOrDefault(p => p.ID == id && !p.isLocal);
		if (peer == null) return;
		players.Remove(peer);
		Engine.Say("photon player " + id + " left");
		if (inRoom) Deliver("OnPhotonPlayerDisconnected", peer);
	}

	public static void PeerRpc(int id, string methodName, object[] parameters)
	{
		if (inRoom && players.Any(p => p.ID == id)) Deliver(methodName, parameters);
	}

	public static void PeerEvent(int id, byte eventCode, object[] content)
	{
		if (inRoom && players.Any(p => p.ID == id)) OnEventCall?.Invoke(eventCode, content, id);
	}
}

public static class GameObjectExtensions
{
	public static bool GetActive(this GameObject target) => target.activeInHierarchy;
}
