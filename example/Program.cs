// The example plays the Unity engine's part: builds a scene from a text file, sends Start, then each frame the
// messages and Update, and prints every object. "name x,y,z Component field=value ..." makes an object (a Transform
// or Rigidbody field names one made before); "@N name Message" is sent before frame N's Update.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program
{
	static void Main(string[] args)
	{
		foreach (GameObject o in Run(File.ReadAllLines(args[0]), int.Parse(args[1])))
		{
			Console.WriteLine(o.name + string.Concat(o.components.Select(c => "  " + c.GetType().Name
				+ string.Concat(c.GetType().GetFields().Select(f => " " + f.Name + "=" + f.GetValue(c))))));
		}
	}

	public static List<GameObject> Run(string[] lines, int frames)
	{
		GameObject.scene.Clear();
		string[][] all = lines.Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			.Where(w => w.Length > 0 && !w[0].StartsWith("#")).ToArray();
		foreach (string[] words in all.Where(w => !w[0].StartsWith("@")))
		{
			GameObject o = new GameObject(words[0]);
			o.transform.position = (Vector3)Parse(words[1], typeof(Vector3));
			Component component = null;
			foreach (string[] pair in words.Skip(2).Select(w => w.Split('=')))
			{
				if (pair.Length == 1)
					component = o.AddComponent(Type.GetType(pair[0]) ?? Type.GetType("UnityEngine." + pair[0]));
				else
				{
					FieldInfo field = component.GetType().GetField(pair[0]);
					field.SetValue(component, Parse(pair[1], field.FieldType));
				}
			}
		}
		Send("Start", GameObject.scene);
		for (int frame = 1; frame <= frames; frame++)
		{
			foreach (string[] m in all.Where(m => m[0] == "@" + frame))
				Send(m[2], GameObject.scene.Where(o => o.name == m[1]));
			Send("Update", GameObject.scene);
		}
		return GameObject.scene;
	}

	static object Parse(string text, Type type)
	{
		if (type == typeof(Vector3))
		{
			float[] v = Array.ConvertAll(text.Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));
			return new Vector3(v[0], v[1], v[2]);
		}
		if (typeof(Component).IsAssignableFrom(type))
			return GameObject.Find(text).GetComponent(type);
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	// Calls the method by name, private or not, as Unity does.
	static void Send(string message, IEnumerable<GameObject> objects)
	{
		foreach (Component c in objects.SelectMany(o => o.components).ToList())
		{
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke(c, method.GetParameters().Length > 0 ? new[] { new Collision() } : null);
		}
	}
}
