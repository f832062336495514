// Stand-in for the game engine (not the engine): the host's side. It keeps the scene's objects,
// runs one frame per call (scene load, Start, Update, LateUpdate, coroutines, OnGUI, destroys) and
// copies objects for Instantiate. No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Routine
		{
			public IEnumerator body;
			public double wake;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
		static int frameCount;
		/// <summary>Scaled seconds since the engine was reset.</summary>
		internal static double clock;

		/// <summary>The build's scene names in order, so that names and indices match.</summary>
		public static string[] scenes = new string[0];
		/// <summary>The scene that Application.LoadLevel asked for, loaded at the next frame.</summary>
		public static string requestedLevel;
		public static int requestedIndex = -1;
		public static bool quit;

		/// <summary>A clean engine: no objects, saved prefs, input, scene or time.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			PlayerPrefs.values.Clear();
			Input.Clear();
			Input.mouseHeld = false;
			Input.acceleration = Vector3.zero;
			GUI.drawn.Clear();
			clock = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Screen.width = 1920;
			Screen.height = 1080;
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			requestedLevel = null;
			requestedIndex = -1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = scenes.Length > 0 ? scenes[0] : "";
			quit = false;
		}

		/// <summary>An object that stays out of the scene, as a prefab asset does.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.asset = true;
			return go;
		}

		/// <summary>Runs one frame of the given length in seconds (scaled by Time.timeScale).</summary>
		public static void Frame(float seconds = 0.1f)
		{
			frameCount++;
			if (requestedLevel != null || requestedIndex >= 0) LoadRequested();
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled && !b.gameObject.destroyed) { b.started = true; b.Call("Start", null); }
			Each("Update");
			Each("LateUpdate");
			foreach (MonoBehaviour b in Behaviours())
				foreach (Routine r in b.routines.ToArray())
					if (r.frame < frameCount && clock + 1e-6 >= r.wake && !b.gameObject.destroyed) Step(b, r);
			GUI.drawn.Clear();
			Each("OnGUI");
			foreach (var d in destroys.ToArray())
				if (d.due <= clock + 1e-6) { destroys.Remove(d); Remove(d.target); }
			Input.Clear();
		}

		/// <summary>Runs frames of the given length for this many seconds of unscaled time.</summary>
		public static void Run(float seconds, float frame = 0.1f)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Frame(frame);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.inScene)
					foreach (Component c in go.components)
						if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		static void Each(string callback)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && !b.gameObject.destroyed) b.Call(callback, null);
		}

		/// <summary>Advances a coroutine to its next yield.</summary>
		internal static void Step(MonoBehaviour owner, Routine r)
		{
			r.frame = frameCount;
			if (!r.body.MoveNext()) { owner.routines.Remove(r); return; }
			r.wake = r.body.Current is WaitForSeconds w ? clock + w.seconds : clock;
		}

		static void LoadRequested()
		{
			Application.loadedLevel = requestedLevel != null ? Array.IndexOf(scenes, requestedLevel) : requestedIndex;
			Application.loadedLevelName = requestedLevel ?? (requestedIndex < scenes.Length ? scenes[requestedIndex] : "");
			requestedLevel = null;
			requestedIndex = -1;
			foreach (GameObject go in objects.ToArray())
				if (go.inScene && !go.transform.root.gameObject.keep) Remove(go);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			if (go.transform.parent != null) go.transform.parent = null;
			foreach (Component c in go.components)
				if (c is MonoBehaviour b) b.routines.Clear();
		}

		/// <summary>Instantiate: copies the object with its children and components into the
		/// scene; fields that point inside the copied tree point to the copy's parts.</summary>
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			copy.transform.localRotation = original.transform.rotation;
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform)) Remap(c, map);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			if (parent != null) { parent.children.Add(copy.transform); copy.transform.parentTransform = parent; }
			foreach (Component c in original.components)
				if (!(c is Transform)) map[c] = copy.Attach(c.Clone());
			foreach (Transform child in original.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
					else if (value is IList list && !(value is Array)) f.SetValue(c, Activator.CreateInstance(f.FieldType, list));
				}
		}
	}
}
