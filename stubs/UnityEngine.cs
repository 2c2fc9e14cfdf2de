// A plain stand-in for the Unity engine (and the DOTween namespace): only what the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new();
		/// <summary>The player loop: ticks every component of every active object, frame by frame.</summary>
		public static void Run(float seconds, float step = .02f)
		{
			for (var frames = (int)Math.Round(seconds / step); frames-- > 0;)
			{
				Time.time += Time.deltaTime = step;
				foreach (var g in objects.ToArray())
					foreach (var c in g.components)
						if (g && g.activeSelf) c.Tick();
			}
		}
	}
	public static class Time
	{
		public static float time, deltaTime;
	}
	public class Random {}
	public static class Mathf
	{
		public static float Sqrt(float f) => MathF.Sqrt(f);
		public static float Pow(float f, float p) => MathF.Pow(f, p);
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new();
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Min(t, 1);
			return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}
	public class Object
	{
		internal bool dead;
		public static implicit operator bool(Object o) => o is not null && !o.dead;
		public static bool operator ==(Object a, Object b) => !a && !b || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static void Destroy(GameObject g)
		{
			// Takes effect at once here; Unity destroys the object at the end of the current
			// frame.
			g.dead = true;
			g.components.ForEach(c => c.dead = true);
			Engine.objects.Remove(g);
		}
		public static T[] FindObjectsOfType<T>() where T : Object => Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();
		public static GameObject Instantiate(GameObject original, Transform parent)
		{
			var g = new GameObject();
			// Only non-Transform components are cloned, so the copy keeps the new Transform at the
			// origin and the parent argument is ignored; Unity copies the position and parents the
			// clone under parent.
			foreach (var c in original.components.Skip(1))
			{
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = g;
				g.components.Add(copy);
			}
			g.SetActive(original.activeSelf);
			return g;
		}
	}
	public class GameObject : Object
	{
		internal List<Component> components = new();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public GameObject()
		{
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}
		public Transform transform => (Transform)components[0];
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal virtual void Tick() {}
	}
	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Empty here, so nothing rotates; Unity turns the transform toward the target.
		/// </summary>
		public void LookAt(Transform target) {}
	}
	public class MonoBehaviour : Component
	{
		bool started;
		IEnumerator routine;
		float wake;
		internal override void Tick()
		{
			if (!started)
			{
				started = true;
				if (Call("Start") is IEnumerator start) StartCoroutine(start);
			}
			Call("Update");
			if (routine != null && Time.time >= wake) Resume();
		}
		object Call(string name)
		{
			for (var type = GetType(); type != null; type = type.BaseType)
				if (type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) is { } method)
					return method.Invoke(this, null);
			return null;
		}
		public void StartCoroutine(IEnumerator routine)
		{
			// Replaces any running coroutine and only handles WaitForSeconds yields; Unity runs
			// several coroutines at once and also accepts a null yield.
			this.routine = routine;
			Resume();
		}
		void Resume()
		{
			if (routine.MoveNext()) wake = Time.time + ((WaitForSeconds)routine.Current).seconds;
			else routine = null;
		}
	}
	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
	public class WaitForSecondsRealtime : WaitForSeconds
	{
		public WaitForSecondsRealtime(float time) : base(time) {}
	}
	public class Animator : Component
	{
		public bool enabled = true;
		AnimatorStateInfo state;
		Dictionary<string, bool> parameters = new();
		internal override void Tick()
		{
			if (enabled) state.normalizedTime += Time.deltaTime;
		}
		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.GetValueOrDefault(name);
		public void SetTrigger(string name) => SetBool(name, true);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => state;
	}
	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}
	public class AudioSource : Component
	{
		public int plays;
		public void Play() => plays++;
	}
	public class Sprite : Object {}
	public class PropertyAttribute : Attribute {}
	public class HideInInspector : Attribute {}
}
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static int loadedScene = -1;
		/// <summary>
		/// Only records the index; Unity actually loads the scene.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex) => loadedScene = sceneBuildIndex;
	}
}
namespace UnityEngine.UI {}
namespace DG.Tweening {}
