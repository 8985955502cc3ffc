// The start's part of Unity's editor: it builds a scene in code, an object for each script and
// one for each public GameObject field, the cross references and the tk2d buttons wired.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public class SceneBuilder
	{
		readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
		readonly List<(MonoBehaviour script, string scope)> scripts = new List<(MonoBehaviour, string)>();
		/// <summary>Field name → the object it stands for, where the names differ.</summary>
		public readonly Dictionary<string, string> Alias = new Dictionary<string, string>();
		/// <summary>Button field → the handler that its message names.</summary>
		public readonly Dictionary<string, string> Buttons = new Dictionary<string, string>();
		/// <summary>Buttons that work through ButtonPressedEvent alone, enabled from the start.</summary>
		public readonly HashSet<string> EventButtons = new HashSet<string>();
		/// <summary>Fields that each script instance holds on its own, named "scope.field".</summary>
		public readonly HashSet<string> PerInstance = new HashSet<string>();

		/// <summary>The object of that name, made with the tk2d parts that the scripts ask of a
		/// scene object the first time it is named.</summary>
		public GameObject Obj(string name)
		{
			if (named.TryGetValue(name, out var go)) return go;
			go = new GameObject(name);
			go.AddComponent<tk2dSprite>();
			go.AddComponent<tk2dTextMesh>();
			go.AddComponent<tk2dSpriteAnimator>();
			return named[name] = go;
		}

		public T Script<T>(string objectName, string scope = null) where T : MonoBehaviour
		{
			var go = Obj(objectName);
			var s = (T)go.AddComponent(typeof(T));
			// A script with sounds to play has its AudioSource.
			if (typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Any(f => f.FieldType == typeof(AudioClip)) && go.GetComponent<AudioSource>() == null)
				go.AddComponent<AudioSource>();
			scripts.Add((s, scope));
			return s;
		}

		/// <summary>Objects that the scene holds hidden at the start, each "name" or "name@x".</summary>
		public void Hidden(string names)
		{
			foreach (var entry in names.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				var p = entry.Split('@');
				Obj(p[0]).SetActive(false);
				if (p.Length > 1) Obj(p[0]).transform.position = new Vector2(float.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture), 0);
			}
		}

		/// <summary>"parent: child child; parent: child" sets the hierarchy.</summary>
		public void Parents(string table)
		{
			foreach (var entry in table.Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				var p = entry.Split(':');
				foreach (var child in p[1].Split(' ', StringSplitOptions.RemoveEmptyEntries))
					Obj(child.Trim()).transform.parent = Obj(p[0].Trim()).transform;
			}
		}

		public string NameOf(string field, string scope) =>
			Alias.TryGetValue(field, out var a) ? a : scope != null && PerInstance.Contains(field) ? scope + "." + field : field;

		/// <summary>Fills every public GameObject, AudioClip and ParticleSystem field.</summary>
		public void Wire()
		{
			foreach (var (script, scope) in scripts)
				foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
					if (f.FieldType == typeof(ParticleSystem)) f.SetValue(script, Obj(NameOf(f.Name, scope)).GetComponent<ParticleSystem>() ?? Obj(NameOf(f.Name, scope)).AddComponent<ParticleSystem>());
					if (f.FieldType != typeof(GameObject)) continue;
					var go = Obj(NameOf(f.Name, scope));
					f.SetValue(script, go);
					var wired = Buttons.TryGetValue(f.Name, out var message) && script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null;
					if (!wired && !EventButtons.Contains(f.Name)) continue;
					var button = go.GetComponent<tk2dButton>() ?? go.AddComponent<tk2dButton>();
					if (!wired) continue;
					button.targetObject = script.gameObject;
					button.messageName = message;
					button.enabled = false;
				}
		}
	}
}
