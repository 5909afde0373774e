// Stands in for Unity's UI (UnityEngine.UI): it is not the engine, only the members that the game's scripts and the example call.
// What a screen would show goes to standard output (a slider when its whole value changes).
using System;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string current = string.Empty;

		public string text
		{
			get { return current; }
			set
			{
				current = value;
				Console.WriteLine(gameObject.name + " = " + value);
			}
		}
	}

	public class Image : Component
	{
		Sprite current;

		public Sprite sprite
		{
			get { return current; }
			set
			{
				current = value;
				Console.WriteLine(gameObject.name + " sprite " + value.name);
			}
		}
	}

	public class Button : Component
	{
		public class ButtonClickedEvent
		{
			Action listeners;

			public void AddListener(Action call)
			{
				listeners += call;
			}

			public void Invoke()
			{
				listeners();
			}
		}

		public bool interactable = true;

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Component
	{
		float current;

		public float minValue;

		public float maxValue = 1;

		public float value
		{
			get { return current; }
			set
			{
				float whole = MathF.Ceiling(current);
				current = Math.Clamp(value, minValue, maxValue);
				if (MathF.Ceiling(current) != whole)
					Console.WriteLine(gameObject.name + " " + MathF.Ceiling(current));
			}
		}
	}
}
