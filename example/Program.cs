// The start of the game: it does the engine's part and no more, running frames of the scene from
// typed input and printing what the frame shows.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads a step a line: the axes held (Horizontal=1), the buttons pressed on its first frame
/// (Attack) and how many frames to hold it (1 if none).
/// </summary>
public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scene.Build();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Step(line);
			Show();
		}
	}

	public static void Step(string line)
	{
		Input.axes.Clear();
		int frames = 1;
		foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] axis = word.Split('=');
			if (axis.Length == 2)
			{
				Input.axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			}
			else if (int.TryParse(word, out int count))
			{
				frames = count;
			}
			else
			{
				Input.buttonsDown.Add(word);
			}
		}
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Prints each label drawn with its rect, then each live object's name, position and, where it
	/// has a renderer, its texture offset and colour.
	/// </summary>
	private static void Show()
	{
		Console.WriteLine($"-- time {Time.time:0.00}");
		foreach ((Rect rect, object content) in GUI.labels)
		{
			Console.WriteLine($"label {rect} {content}");
		}
		foreach (GameObject thing in Engine.objects)
		{
			Vector3 at = thing.transform.position;
			string shown = $"{thing.name} at ({at.x:0.00}, {at.y:0.00}, {at.z:0.00})";
			Renderer look = thing.GetComponent<Renderer>();
			if (look != null)
			{
				Vector2 offset = look.material.GetTextureOffset("_MainTex");
				Color colour = look.material.GetColor("_Color");
				shown += $" offset ({offset.x:0.00}, {offset.y:0.00}) colour ({colour.r:0.00}, {colour.g:0.00}, {colour.b:0.00}, {colour.a:0.00})";
			}
			Console.WriteLine(shown);
		}
	}
}
