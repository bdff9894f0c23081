// Stand-in for the Unity 4 engine (namespace UnityEngine): only the members that the game's scripts
// call, doing their work on plain objects. The host part (Scene) loads, frames and runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o)
		{
			// Destroying a component destroys its whole GameObject here, whereas Unity removes
			// only that component.
			if (o is Component) o = ((Component)o).gameObject;
			if (o is GameObject) Scene.Destroy((GameObject)o);
			else if (o != null) o.destroyed = true;
		}

		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			// A non-GameObject original, such as a component, is copied alone and stays on the
			// source's GameObject, whereas Unity clones the whole GameObject and returns the
			// matching component.
			if (source == null) return (Object)original.MemberwiseClone();
			return Scene.Clone(source, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// An original that is not a GameObject throws InvalidCastException in this overload,
			// unlike Unity.
			Object copy = Instantiate(original);
			((GameObject)copy).transform.position = position;
			((GameObject)copy).transform.rotation = rotation;
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject go in Scene.objects)
				if (go.activeInHierarchy) foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal bool awoken, started;

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessageUpwards(string method) { gameObject.SendMessageUpwards(method); }
		public void SendMessageUpwards(string method, SendMessageOptions options) { gameObject.SendMessageUpwards(method, options); }

		internal virtual Component Copy()
		{
			Component copy = (Component)MemberwiseClone();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string method, float delay) { Scene.Invoke(this, method, delay); }
		public void StartCoroutine(IEnumerator routine) { Scene.StartCoroutine(this, routine); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		private bool activeFlag = true;

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Scene.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy { get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		internal T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			if (Scene.loaded && activeInHierarchy && Scene.objects.Contains(this)) Scene.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() { return Add(new T()); }

		/// <summary>
		/// Only UnityEngine types are found, so naming a game script throws TypeLoadException,
		/// whereas Unity 4 also adds scripts by class name.
		/// </summary>
		public Component AddComponent(string className) { return AddComponent(typeof(GameObject).Assembly.GetType("UnityEngine." + className, true)); }
		public Component AddComponent(Type type) { return Add((Component)Activator.CreateInstance(type)); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>
		/// No OnEnable or OnDisable is sent when activity changes, unlike Unity; activating only
		/// runs Awake on components that have not had it yet.
		/// </summary>
		public void SetActive(bool value)
		{
			activeFlag = value;
			if (value && Scene.loaded && activeInHierarchy && Scene.objects.Contains(this)) Scene.Wake(this);
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }

		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			if (!Deliver(method, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		public void SendMessageUpwards(string method) { SendMessageUpwards(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string method, object value) { SendMessageUpwards(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string method, SendMessageOptions options) { SendMessageUpwards(method, null, options); }

		public void SendMessageUpwards(string method, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent) received |= t.gameObject.Deliver(method, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		private bool Deliver(string method, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) received |= Scene.Call((MonoBehaviour)c, method, value == null ? null : new object[] { value });
			return received;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// A tag that no object carries gives an empty array here, whereas Unity throws for a tag
		/// that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public void LookAt(Vector3 target)
		{
			Vector3 d = (target - position).normalized;
			float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(Math.Asin(-d.y) * 180 / Math.PI);
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}

		/// <summary>
		/// Only a direct child with exactly this name is found, whereas Unity's lookup also accepts
		/// a path such as a/b.
		/// </summary>
		public Transform FindChild(string name) { return children.Find(c => c.name == name); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		private static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		// Unity's order: roll about z, then pitch about x, then yaw about y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12))), ey = Math.Atan2(m02, m22), ez = Math.Atan2(m10, m11);
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		private static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < 0 ? d + 360 : d);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		/// <summary>
		/// Colors compare exactly here, whereas Unity's == treats nearly equal colors as equal.
		/// </summary>
		public static bool operator ==(Color c, Color d) { return c.r == d.r && c.g == d.g && c.b == d.b && c.a == d.a; }
		public static bool operator !=(Color c, Color d) { return !(c == d); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }

		/// <summary>
		/// Besides printing, each exception is kept in Scene.exceptions, which the tests read;
		/// Unity only logs it.
		/// </summary>
		public static void LogException(Exception e)
		{
			Scene.exceptions.Add(e);
			Console.WriteLine(e);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		// The stand-in is the device: the game runs as it does on Android.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
	}

	public class AsyncOperation
	{
	}

	public class Camera : Behaviour
	{
		public float fov = 60;
		public static Camera mainCamera
		{
			get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); }
		}
	}

	public class Material : Object
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// No physics step runs in this stub: velocity never moves the object and gravity is never
		/// applied.
		/// </summary>
		public Vector3 velocity = Vector3.zero;

		// A force applied to a mass of 1 over one physics step of 0.02 s.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// playOnAwake is never acted on here, so a source plays only when Play is called, whereas
		/// Unity plays it on Awake.
		/// </summary>
		public bool loop, playOnAwake = true;
		public float volume = 1, minDistance = 1, maxDistance = 500;
		public AudioRolloffMode rolloffMode;
		private bool playing;
		private float startTime;

		public bool isPlaying { get { return playing && clip != null && (loop || Time.time - startTime < clip.length); } }
		public void Play() { playing = true; startTime = Time.time; }
		public void Stop() { playing = false; }
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public string name;
		public float speed = 1;
		public WrapMode wrapMode;
		internal float startTime;
		internal bool playing;

		internal bool running { get { return playing && (wrapMode == WrapMode.Loop || Time.time - startTime < clip.length / speed); } }
	}

	public class Animation : Behaviour
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip clip, string name) { states[name] = new AnimationState { clip = clip, name = name }; }

		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }

		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.running) return true; return false; } }

		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.running; }

		public bool Play(string name)
		{
			AnimationState state = this[name];
			if (state == null)
			{
				Debug.Log("The animation state " + name + " could not be played because it couldn't be found!");
				return false;
			}
			Stop();
			state.playing = true;
			state.startTime = Time.time;
			return true;
		}

		/// <summary>
		/// CrossFade starts the state at once with no blending and stops all others, where Unity
		/// fades over time.
		/// </summary>
		public void CrossFade(string name) { Play(name); }

		public void Stop() { foreach (AnimationState s in states.Values) s.playing = false; }

		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in states.Values) copy.AddClip(s.clip, s.name);
			return copy;
		}
	}

	public class WWW
	{
		private volatile bool done;
		public string text;
		public string error;

		public bool isDone { get { return done; } }

		// A POST through HttpClient, which goes through the proxy that http_proxy names.
		public WWW(string url, byte[] postData)
		{
			Task.Run(async () =>
			{
				try
				{
					using (HttpClient client = new HttpClient())
					{
						HttpResponseMessage response = await client.PostAsync(url, new ByteArrayContent(postData));
						text = await response.Content.ReadAsStringAsync();
						if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					error = e.Message;
				}
				done = true;
			});
		}
	}

	public class AndroidJavaObject
	{
		internal object target;

		public void Call(string method, params object[] args) { Invoke(method, args); }
		public T Call<T>(string method, params object[] args) { return (T)Invoke(method, args); }

		private object Invoke(string method, object[] args)
		{
			return target.GetType().GetMethod(method).Invoke(target, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		/// <summary>
		/// The class name is ignored, and GetStatic ignores the field name and always wraps
		/// Android.Activity.current, so Call runs a C# method of that object by reflection instead
		/// of a Java method.
		/// </summary>
		public AndroidJavaClass(string className) { }

		public T GetStatic<T>(string field) where T : AndroidJavaObject, new()
		{
			T o = new T();
			o.target = Android.Activity.current;
			return o;
		}
	}
}
