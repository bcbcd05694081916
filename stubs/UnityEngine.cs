// A plain stand-in for the Unity engine, not the engine: only what the scripts in src/ call, and the
// frame loop that Program.cs drives. No rendering and no collision detection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Enter(copy);
			return copy;
		}

		public static void Destroy(GameObject obj) => Engine.Doomed.Add(obj);

		public static T FindObjectOfType<T>() => Engine.Objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components;
		public bool started;

		public GameObject(params Component[] parts)
		{
			components = parts.ToList();
			foreach (var c in parts) c.gameObject = this;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
		/// <summary>
		/// This print writes straight to standard output, where Unity sends it to the Debug.Log
		/// console. The tests read it from there.
		/// </summary>
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// This stub adds to the stored Euler angles with no wrapping, unlike Unity, which composes
		/// a quaternion and reads eulerAngles back between 0 and 360.
		/// </summary>
		public void Rotate(float x, float y, float z) => rotation.eulerAngles += new Vector3(x, y, z);
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public class Rigidbody2D : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	}

	public record Collision2D(GameObject gameObject);

	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> keys;
		static Dictionary<string, int> Keys => keys ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Keys.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => Keys[key] = value;
		public static void Save() => File.WriteAllLines(FileName, Keys.Select(k => k.Key + "=" + k.Value));
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Time
	{
		/// <summary>
		/// This is a fixed step here, unlike Unity, where Time.deltaTime varies from frame to
		/// frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public record WaitForSeconds(float seconds);

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.Next = name;
		public static int loadedLevel => Array.IndexOf(Engine.Build, Engine.Scene);
		public static string loadedLevelName => Engine.Scene;

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.Quitting = true;
		}
	}

	/// <summary>
	/// The engine's frame loop. The host sets the build list and how each scene is made.
	/// </summary>
	public static class Engine
	{
		public static string[] Build;
		public static Func<string, GameObject[]> Make;
		public static string Scene, Next;
		public static bool Quitting;
		public static int Frames;
		public static List<GameObject> Objects = new List<GameObject>(), Doomed = new List<GameObject>();
		static List<(MonoBehaviour owner, IEnumerator routine, int until)> Routines = new();

		public static void Frame()
		{
			Frames++;
			if (Next != null)
			{
				Doomed.AddRange(Objects);
				Sweep();
				Scene = Next;
				Next = null;
				foreach (var o in Make(Scene)) Enter(o);
			}
			var live = Objects.ToList();
			foreach (var o in live.Where(o => !o.started))
			{
				o.started = true;
				Send(o, "Start");
			}
			foreach (var o in live) Send(o, "FixedUpdate");
			foreach (var body in live.SelectMany(o => o.components).OfType<Rigidbody2D>())
				body.transform.position += body.velocity * Time.deltaTime;
			foreach (var o in live) Send(o, "Update");
			foreach (var r in Routines.Where(r => r.until <= Frames).ToList())
			{
				Routines.Remove(r);
				Run(r.owner, r.routine);
			}
			Sweep();
		}

		public static void Send(GameObject o, string message, params object[] args)
		{
			foreach (var c in o.components.ToList())
				c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
		}

		internal static void Enter(GameObject o)
		{
			Objects.Add(o);
			Send(o, "Awake");
		}

		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			// A coroutine resumes the next frame, or after a WaitForSeconds' time in frames.
			if (routine.MoveNext())
				Routines.Add((owner, routine, Frames + (routine.Current is WaitForSeconds w ? (int)Math.Round(w.seconds / Time.deltaTime) : 1)));
		}

		static void Sweep()
		{
			foreach (var o in Doomed.ToList())
				if (Objects.Remove(o))
				{
					Routines.RemoveAll(r => r.owner.gameObject == o);
					Send(o, "OnDestroy");
				}
			Doomed.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
}
