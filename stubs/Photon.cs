// Stand-in for Photon PUN, the outside networking plug-in, whose server is a game's server and is
// not rebuilt: the members that the scripts call.
using UnityEngine;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView => GetComponent<PhotonView>();
	}
}

public class PhotonView : Component { }

public static class PhotonNetwork
{
	public static bool connected;
	public static void Disconnect() { connected = false; Engine.Say("photon disconnected"); }
}

public static class GameObjectExtensions
{
	public static bool GetActive(GameObject target) => target.activeInHierarchy;
}
