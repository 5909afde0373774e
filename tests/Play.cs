// Plays the game as the example builds it, with simulated time: fresh PlayerPrefs, a fresh scene and what the screen printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	/// <summary>
	/// The quiz is read once from Quiz.xml in the output folder and shared by all tests.
	/// </summary>
	protected static readonly XElement[] quiz = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Quiz.xml")).Root.Elements().ToArray();

	protected readonly StringWriter screen = new StringWriter();

	static Play()
	{
		Scenes.Register();
	}

	/// <summary>
	/// Engine state is static, so each test clears prefs, restores timeScale and captures output
	/// anew. Parallel runs are disabled for the same reason.
	/// </summary>
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Console.SetOut(screen);
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		// A zero-length frame runs the deferred scene load without advancing time.
		Engine.Frame(0);
	}

	protected static void Run(float seconds)
	{
		// Frames are 0.1 s, so Run(0.6f) is 6 frames and Run(2.5f) is 25.
		for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
			Engine.Frame(0.1f);
	}

	protected static void Click(string button)
	{
		Assert.True(Engine.Click(button), button);
		Engine.Frame(0);
	}

	protected static void Escape()
	{
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0);
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected static string Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<Image>().sprite?.name;
	}

	protected static float Value(string name)
	{
		return GameObject.Find(name).GetComponent<Slider>().value;
	}

	protected static XElement Asked()
	{
		return quiz.Single(q => q.Element("question").Value == Text("Question"));
	}

	// The answer button whose text is (or is not) the quiz file's correct answer.
	protected static string Answer(bool right)
	{
		string correct = Asked().Element("correct").Value;
		// First throws if no button matches the request.
		return "btAnswer" + "ABCD".First(c => (Text("answer" + c) == correct) == right);
	}

	// Loads GameQuiz until the correct answer has stood on each of the four buttons, and checks each time.
	protected static void WithTheCorrectAnswerOnEachButton(Action<string> check)
	{
		HashSet<string> rights = new HashSet<string>();
		for (int load = 0; rights.Count < 4; load++)
		{
			// The cap fails the test instead of looping forever if one button never gets the
			// correct answer.
			Assert.True(load < 100);
			Load("GameQuiz");
			string right = Answer(true);
			check(right);
			rights.Add(right);
		}
	}
}
