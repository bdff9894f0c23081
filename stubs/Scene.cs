// Stand-in for the engine's player loop (part of the UnityEngine stand-in): holds the loaded scene,
// runs Awake, Start before the first Update, frames that advance Time, Invoke timers and coroutines,
// and logs an exception per callback as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Exception> exceptions = new List<Exception>();
		internal static bool loaded;
		private static readonly List<KeyValuePair<MonoBehaviour, string>> invokes = new List<KeyValuePair<MonoBehaviour, string>>();
		private static readonly List<float> invokeTimes = new List<float>();
		private static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

		// Unloads everything: the next scene starts at time 0 with no timers.
		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray()) Destroy(go);
			objects.Clear();
			invokes.Clear();
			invokeTimes.Clear();
			routines.Clear();
			exceptions.Clear();
			loaded = false;
			Time.time = 0;
			Time.deltaTime = 0;
		}

		// Takes an object and its children out of the scene: a prefab, found by nothing.
		public static void Asset(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Asset(child.gameObject);
		}

		public static void Load()
		{
			loaded = true;
			foreach (GameObject go in objects.ToArray()) if (go.activeInHierarchy) Wake(go);
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy) foreach (Component c in go.components) if (c is MonoBehaviour && c.awoken) live.Add((MonoBehaviour)c);
			foreach (MonoBehaviour mb in live)
				if (!mb.started) { mb.started = true; Call(mb, "Start", null); }
			foreach (MonoBehaviour mb in live) if (mb) Call(mb, "Update", null);
			for (int i = 0; i < invokes.Count; i++)
			{
				if (invokeTimes[i] > Time.time + 0.0001f) continue;
				KeyValuePair<MonoBehaviour, string> due = invokes[i];
				invokes.RemoveAt(i);
				invokeTimes.RemoveAt(i--);
				if (due.Key) Call(due.Key, due.Value, null);
			}
			// Unlike Unity, a coroutine here keeps running after its owner is destroyed or
			// deactivated, and any yielded value other than an unfinished WWW resumes on the next
			// frame.
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> r in routines.ToArray())
			{
				WWW www = r.Value.Current as WWW;
				if (www != null && !www.isDone) continue;
				routines.Remove(r);
				Step(r.Key, r.Value);
			}
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.001f; t += 0.02f) Frame(0.02f);
		}

		internal static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.awoken) { c.awoken = true; Call((MonoBehaviour)c, "Awake", null); }
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Wake(child.gameObject);
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			bool wasLoaded = loaded;
			loaded = false;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			// Copies keep every field of the source, so references into the source hierarchy are
			// not remapped to the copy as Unity's Instantiate does.
			foreach (Component c in source.components) if (!(c is Transform)) copy.Add(c.Copy());
			copy.transform.parent = parent;
			foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform);
			loaded = wasLoaded;
			if (parent == null && loaded && copy.activeInHierarchy) Wake(copy);
			return copy;
		}

		/// <summary>
		/// Destruction is immediate here, with OnDestroy called at once, whereas Unity defers it to
		/// the end of the frame.
		/// </summary>
		internal static void Destroy(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour && c.awoken) Call((MonoBehaviour)c, "OnDestroy", null);
			}
			foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		internal static void Invoke(MonoBehaviour target, string method, float delay)
		{
			invokes.Add(new KeyValuePair<MonoBehaviour, string>(target, method));
			invokeTimes.Add(Time.time + delay);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Step(owner, routine);
		}

		private static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext()) routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine));
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		// Calls a script's method by name, as the engine's messages do; false when it has none.
		internal static bool Call(MonoBehaviour target, string method, object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null) return false;
			try
			{
				info.Invoke(target, info.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}
	}
}
