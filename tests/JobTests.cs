// One test a job of the game, played through its buttons, keys and frames.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so the Play constructor empties PlayerPrefs, sets
/// timeScale to 1 and captures output into a new screen. Load, Click and Escape each end with a
/// zero-second frame, so a scene that a button asks for has already loaded by the next line.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void MenuShowsTheModesAndLoadsEachPage()
	{
		Load("MenuPrincipal");
		Assert.False(Shown("btMaratona"));
		string[][] pages = { new[] { "btMaratona", "GameQuiz" }, new[] { "btCampanha", "GameCampanha" }, new[] { "btRelogio", "GameTime" }, new[] { "Definições", "Definicoes" }, new[] { "Créditos", "Creditos" } };
		foreach (string[] page in pages)
		{
			Load("MenuPrincipal");
			Click("Jogar");
			Click(page[0]);
			Assert.Equal(page[1], Application.loadedLevelName);
		}
		// screen holds every line printed since the test began, and SetActive prints "background
		// shown" only when background turns from hidden to shown.
		Assert.Contains("background shown", screen.ToString());
		Click("Menu");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
		Click("Termos de uso");
		Click("Privacidade");
		Assert.Contains("open https://www.quizstudio.example/termos-de-uso.html\nopen https://www.quizstudio.example/declaracao-de-privacidade.html", screen.ToString());
	}

	[Fact]
	public void RoundAsksEveryQuestionOnceShuffledThenLoadsGameOver()
	{
		Load("GameQuiz");
		List<string> asked = new List<string>();
		int inFileOrder = 0;
		// There is one pass per question in the file: each pass reads the shown answers, answers
		// correctly and waits 5 seconds (50 frames of 0.1 s) for the next question.
		for (int i = 0; i < quiz.Length; i++)
		{
			Assert.Equal("GameQuiz", Application.loadedLevelName);
			string[] file = "ABCD".Select(c => Asked().Element("answer" + c).Value).ToArray();
			string[] shown = "ABCD".Select(c => Text("answer" + c)).ToArray();
			// Sorting both lists checks that the same four answers are on screen in any order,
			// while inFileOrder counts the questions whose answers kept the order that Quiz.xml
			// gives them.
			Assert.Equal(file.OrderBy(a => a), shown.OrderBy(a => a));
			inFileOrder += file.SequenceEqual(shown) ? 1 : 0;
			asked.Add(Text("Question"));
			Click(Answer(true));
			Run(5);
		}
		string[] questions = quiz.Select(q => q.Element("question").Value).ToArray();
		// The three checks together mean: every question was asked once, the questions did not
		// come in file order, and at least one question had its answers moved.
		Assert.Equal(questions.OrderBy(q => q), asked.OrderBy(q => q));
		Assert.NotEqual(questions, asked);
		Assert.True(inFileOrder < quiz.Length);
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void AnswerBlinksThenRightScoresAndWrongShowsTheCorrectOneAndEndsTheGame()
	{
		PlayerPrefs.SetInt("Show", 1);
		Load("GameQuiz");
		string question = Text("Question");
		string right = Answer(true);
		Click(right);
		// A clicked answer takes btTouch, is back to btNormal 0.6 s later, and only after about 3
		// s in all shows btCorrect. By then the score reads 10 Pts and SuspenseAnswer has played
		// from that button.
		Assert.Equal("btTouch", Sprite(right));
		Run(0.6f);
		Assert.Equal("btNormal", Sprite(right));
		Run(2.5f);
		Assert.Equal("btCorrect", Sprite(right));
		Assert.Equal("10 Pts", Text("txtScore"));
		Assert.Contains(right + " plays SuspenseAnswer", screen.ToString());
		Run(2);
		Assert.NotEqual(question, Text("Question"));

		right = Answer(true);
		string wrong = Answer(false);
		Click(wrong);
		// 3.1 s after a wrong click, that button shows btError, and because Show is on, the right
		// button shows correct. The game over panel only appears within the next second.
		Run(3.1f);
		Assert.Equal("btError", Sprite(wrong));
		Assert.Equal("correct", Sprite(right));
		Assert.False(Shown("infoGameOver"));
		Run(1);
		Assert.True(Shown("infoGameOver"));
		Click("Terminar");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(10, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void FiveRightAnswersShowTheNextLevelUntilClosed()
	{
		Load("GameQuiz");
		for (int i = 0; i < 5; i++)
		{
			// infoNivel stays hidden through the first four right answers. The fifth one raises
			// txtNivel to 2, plays NivelUp from MainGameObject and shows the panel until Continuar
			// is clicked.
			Assert.False(Shown("infoNivel"));
			Click(Answer(true));
			Run(5);
		}
		Assert.Equal("2", Text("txtNivel"));
		Assert.Contains("MainGameObject plays NivelUp", screen.ToString());
		Click("Continuar");
		Assert.False(Shown("infoNivel"));
	}

	[Fact]
	public void GameOverShowsThePointsAddsThemToTheTotalAndRepeatsTheMode()
	{
		PlayerPrefs.SetInt("scoretotal", 30);
		Load("GameCampanha");
		Click(Answer(true));
		Run(5);
		Click(Answer(false));
		// The earlier test puts the game over panel between 3.1 s and 4.1 s after a wrong click,
		// and 4 s here is enough for Terminar to be clickable. The 10 points from this game added
		// to the total of 30 give the 40 on the menu.
		Run(4);
		Click("Terminar");
		Assert.Equal("Fizeste 10 Pontos", Text("txtScoreFinal"));
		Click("Repetir");
		Assert.Equal("GameCampanha", Application.loadedLevelName);
		Load("MenuPrincipal");
		Assert.Equal("40", Text("txtScoreTotal"));
	}

	[Fact]
	public void TimerRunsDownIsRefilledByEachQuestionAndByMoreTime()
	{
		Load("GameTime");
		Run(7);
		Assert.InRange(Value("slTimer"), 3.8f, 4.2f);
		Click("btTime");
		Assert.InRange(Value("slTimer"), 8.8f, 9.2f);
		Run(2);
		Click(Answer(true));
		Run(5);
		// The right answer refills the slider to 10. The range allows for the few tenths that run
		// down after the new question appears.
		Assert.InRange(Value("slTimer"), 9.8f, 10);
		// From a full slider the game lasts more than 9.5 s and at most 10.5 s, and the slider
		// ends at 0.
		Run(9.5f);
		Assert.False(Shown("infoGameOver"));
		Run(1);
		Assert.Equal(0, Value("slTimer"));
		Assert.True(Shown("infoGameOver"));
	}

	[Fact]
	public void CampaignPlaysWithThePollHiddenAtStart()
	{
		Load("GameCampanha");
		Assert.False(Shown("ShowProbabilidade"));
		Click(Answer(true));
		Run(3);
		Assert.Equal("10 Pts", Text("txtScore"));
	}

	[Fact]
	public void SkipHelpAsksTheNextQuestionWithAllAnswers()
	{
		Load("GameQuiz");
		string question = Text("Question");
		// HalfChance hides two answers first, so finding all four buttons shown proves that the
		// skip brings them back for the new question.
		Click("btHalfChance");
		Click("btNextQuestion");
		Assert.NotEqual(question, Text("Question"));
		Assert.All("ABCD", c => Assert.True(Shown("btAnswer" + c)));
	}

	[Fact]
	public void HalfChanceHidesTwoWrongAnswers()
	{
		WithTheCorrectAnswerOnEachButton(right =>
		{
			Click("btHalfChance");
			string[] left = "ABCD".Select(c => "btAnswer" + c).Where(Shown).ToArray();
			Assert.Equal(2, left.Length);
			Assert.Contains(right, left);
		});
	}

	[Fact]
	public void AudiencePollGivesTheCorrectAnswerTheLargestShare()
	{
		WithTheCorrectAnswerOnEachButton(right =>
		{
			Click("btProbabilidade");
			Assert.True(Shown("ShowProbabilidade"));
			Assert.Equal("D: " + Text("answerD"), Text("txtD"));
			// Each share text ends in %, so "45%" parses to 45. The shares must add up to 100 and
			// all differ, and the largest must belong to the right button. Its last letter gives
			// the index, so btAnswerC points to shares[2].
			int[] shares = "ABCD".Select(c => int.Parse(Text("txt" + c + "per").TrimEnd('%'))).ToArray();
			Assert.Equal(100, shares.Sum());
			Assert.Equal(4, shares.Distinct().Count());
			Assert.Equal(shares.Max(), shares["ABCD".IndexOf(right.Last())]);
			Assert.Equal(shares[3], Value("perGraficoD"));
		});
		Click("Fechar");
		Assert.False(Shown("ShowProbabilidade"));
	}

	[Fact]
	public void SmsHelpSendsTheQuestionToTheSavedNumber()
	{
		PlayerPrefs.SetInt("SMS", 1);
		PlayerPrefs.SetString("TelefoneNumber", "923000000");
		Load("GameQuiz");
		Assert.False(Shown("btHalfChance"));
		Click("btTelefone");
		Assert.Equal("923000000", Text("txtTelefone"));
		Assert.True(Engine.Enter("txtTelefone", "923111222"));
		Click("btEnviarMsg");
		// The sms link carries the question and a signature, escaped with Uri.EscapeDataString.
		// Sending also saves the typed number and hides MaskTelefone.
		Assert.Contains("open sms:923111222?body=" + System.Uri.EscapeDataString(Text("Question") + "\n\nEnviado do jogo Conheço Angola") + "\n", screen.ToString());
		Assert.Equal("923111222", PlayerPrefs.GetString("TelefoneNumber"));
		Assert.False(Shown("MaskTelefone"));
	}

	[Fact]
	public void SettingsSwitchSoundShowAndSmsAndKeepThem()
	{
		Load("Definicoes");
		Assert.Equal("imgSound", Sprite("btSound"));
		Click("btSound");
		Assert.Equal("imgSoundOff", Sprite("btSound"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Contains("Musica stops", screen.ToString());
		Click("btSound");
		Assert.Equal("imgSound", Sprite("btSound"));
		Assert.Contains("Musica plays", screen.ToString());
		// The third btSound click leaves sound off, btShow turns Show on, and clicking btSMS twice
		// leaves SMS off. Reloading the scene must then read all three back from PlayerPrefs.
		Click("btSound");
		Click("btShow");
		Click("btSMS");
		Click("btSMS");
		Load("Definicoes");
		Assert.Equal("imgSoundOff", Sprite("btSound"));
		Assert.Equal("imgShowOn", Sprite("btShow"));
		Assert.Equal("imgSMSOff", Sprite("btSMS"));
		Assert.Equal(1, PlayerPrefs.GetInt("Show"));
		Assert.Equal(0, PlayerPrefs.GetInt("SMS"));
	}

	[Fact]
	public void EscapeOpensTheCloseDialogOrGoesBack()
	{
		Load("MenuPrincipal");
		// Escape() marks the key for a single frame: Update sees it through Input.GetKeyDown, and
		// Engine.Frame clears it right after.
		Escape();
		Assert.True(Shown("closeWindow"));
		Assert.Equal(0, Time.timeScale);
		Click("Não");
		Assert.False(Shown("closeWindow"));
		Assert.Equal(1, Time.timeScale);
		Escape();
		Click("Sim");
		Assert.EndsWith("quit\n", screen.ToString());
		Assert.Equal(1, Time.timeScale);
		Load("GameQuiz");
		Assert.False(Shown("closeWindow"));
		Escape();
		Click("Sim");
		Assert.Equal("MenuPrincipal", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		// On these pages Escape goes back one step: Creditos goes to Sobre, and the others go to
		// the menu.
		string[][] back = { new[] { "Creditos", "Sobre" }, new[] { "Sobre", "MenuPrincipal" }, new[] { "Definicoes", "MenuPrincipal" } };
		foreach (string[] page in back)
		{
			Load(page[0]);
			Escape();
			Assert.Equal(page[1], Application.loadedLevelName);
		}
	}

	[Fact]
	public void RateUsAsksAfterTenVisitsAndAvaliarOpensTheStore()
	{
		// Each load of the menu counts as a visit, and the rating mask shows on the tenth visit
		// only. After Avaliar opens the store page, the mask does not come back over ten more
		// visits.
		for (int visit = 1; visit <= 10; visit++)
		{
			Load("MenuPrincipal");
			Assert.Equal(visit == 10, Shown("maskRateUs"));
		}
		Click("Avaliar");
		Assert.Contains("open market://details?id=com.quizstudio.conhecoangola", screen.ToString());
		for (int visit = 1; visit <= 10; visit++)
		{
			Load("MenuPrincipal");
			Assert.False(Shown("maskRateUs"));
		}
	}
}
