// A plain stand-in for the Unity engine: only the members that src/, example/ and tests/ call.
// The host (example/Program.cs, a test) runs the frames and paints Screen.pixels, row by row.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// This stub does nothing here, while Unity's Object.Destroy removes the object at the end
		/// of the frame.
		/// </summary>
		public static void Destroy(Object obj) { }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		/// <summary>
		/// In this stub a method that no component has is skipped silently. Unity's SendMessage by
		/// default logs an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				Send(component, methodName);
		}

		static void Send(Component component, string methodName)
		{
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class Transform { public Vector3 position; }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public static readonly Color black = new Color(0, 0, 0);
		public float r, g, b;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
	}

	public static class Mathf { public const float Infinity = float.PositiveInfinity; }

	/// <summary>
	/// Here this is a settable field for the host, while in Unity Time.deltaTime is read-only and
	/// set by the engine each frame.
	/// </summary>
	public static class Time { public static float deltaTime; }

	public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }

	public static class Screen
	{
		public static int width = 64, height = 48;
		public static Color[] pixels = new Color[width * height];
	}

	public class Texture2D : Object
	{
		Color[,] pixels;

		public Texture2D(int width, int height) => pixels = new Color[width, height];

		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int x = 0; x < source.width; x++)
				for (int y = 0; y < source.height; y++)
					pixels[destX + x, destY + y] = Screen.pixels[((int)source.y + y) * Screen.width + (int)source.x + x];
		}

		public Color GetPixel(int x, int y) => pixels[x, y];
	}

	public class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[0];
		public string sortingLayerName;

		public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }

		public void SetPositions(Vector3[] values) => values.CopyTo(positions, 0);

		public Vector3 GetPosition(int index) => positions[index];
	}
}
