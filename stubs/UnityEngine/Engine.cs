// Stand-in for the Unity engine: saved values, random numbers, math and the plain components.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Kept by key with their types; Save writes them to one file in the working directory, read back at the next start.
	public static class PlayerPrefs
	{
		const string Path = "PlayerPrefs.txt";
		static readonly Dictionary<string, object> values = Read();

		static Dictionary<string, object> Read()
		{
			Dictionary<string, object> read = new Dictionary<string, object>();
			if (File.Exists(Path))
				foreach (string[] line in File.ReadAllLines(Path).Select(l => l.Split('\t', 3)))
					read[line[1]] = line[0] == "i" ? int.Parse(line[2]) : line[0] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : line[2];
			return read;
		}

		public static void Save()
		{
			File.WriteAllLines(Path, values.Select(e => (e.Value is int ? "i" : e.Value is float ? "f" : "s") + "\t" + e.Key + "\t" + Convert.ToString(e.Value, CultureInfo.InvariantCulture)));
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		// Both ends can come out.
		public static float Range(float min, float max)
		{
			return (float)(min + (max - min) * (random.Next(int.MaxValue) / (double)(int.MaxValue - 1)));
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		/// <summary>
		/// A trigger stays set here until it is overwritten, while Unity resets a trigger once a
		/// transition consumes it.
		/// </summary>
		public void SetTrigger(string name) { parameters[name] = true; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
	}

	public enum ForceMode2D { Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		// Mass 1: an impulse adds the force to the velocity.
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			velocity = velocity + force;
		}
	}

	public class Collider2D : Component
	{
	}

	/// <summary>
	/// isPlaying stays true until Stop, as no clip plays here; in Unity it also turns false when a
	/// clip that does not loop ends.
	/// </summary>
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
