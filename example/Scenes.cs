// Plays Unity's part, not the engine: builds each scene of the game in code, wires the scripts' public fields and binds the buttons.
// Sprites and audio clips are blank placeholders named after their field.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each private method builds one scene from new GameObjects, stores their components in the
/// scripts' public fields and binds button clicks to script methods; Register passes the builders
/// to Engine.AddScene by scene name, and all builders share the Label, Bar and Bind helpers at the
/// end.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("GameOver", GameOver);
		Engine.AddScene("MenuPrincipal", MenuPrincipal);
		// Since C# 5 each foreach pass has its own copy of game, so each lambda builds its own
		// scene: GameTime's lambda calls Game("GameTime").
		foreach (string game in new[] { "GameQuiz", "GameCampanha", "GameTime" })
			Engine.AddScene(game, () => Game(game));
		Engine.AddScene("Definicoes", Definicoes);
		// Creditos and Sobre differ only in the level Pagina hands to Escape (4 against 5).
		Engine.AddScene("Creditos", () => Pagina(4));
		Engine.AddScene("Sobre", () => Pagina(5));
	}

	static void MenuPrincipal()
	{
		MenuLogicScript menu = Menu();
		GameObject main = menu.gameObject;
		SelectGame select = main.AddComponent<SelectGame>();
		RateUsScript rate = main.AddComponent<RateUsScript>();
		// Level 1 is at most 2, so Escape also builds the closeWindow dialog with its Sim and Não
		// buttons here.
		Escape(main, 1);
		main.AddComponent<UnlockLevelScript>().txtScoreTotal = Label("txtScoreTotal");
		Bind("Jogar", null, select.ShowUI);
		// SelectGame keeps the three mode buttons as GameObjects, so only the Button's gameObject
		// is stored while the click still goes to the MenuLogicScript method.
		select.btCampanha = Bind("btCampanha", null, menu.Campanha).gameObject;
		select.btMaratona = Bind("btMaratona", null, menu.Quiz).gameObject;
		select.btRelogio = Bind("btRelogio", null, menu.Relogio).gameObject;
		Bind("Definições", null, menu.Definicoes);
		Bind("Créditos", null, menu.Creditos);
		Bind("Termos de uso", null, menu.TermosUso);
		Bind("Privacidade", null, menu.Privacidade);
		rate.urlRate = "market://details?id=com.quizstudio.conhecoangola";
		rate.maskRateUs = new GameObject("maskRateUs");
		// The three rating buttons are created with maskRateUs as their parent.
		Bind("Avaliar", rate.maskRateUs, rate.RateUs);
		Bind("Mais tarde", rate.maskRateUs, rate.AskLater);
		Bind("Não obrigado", rate.maskRateUs, rate.NoThanks);
	}

	/// <summary>
	/// All three game modes get the same object graph; scene changes only whether the poll starts
	/// active and whether GameTime's timer and extra-time help are added.
	/// </summary>
	static void Game(string scene)
	{
		GameObject main = new GameObject("MainGameObject");
		main.AddComponent<AudioSource>();
		QuizLogicScript quiz = main.AddComponent<QuizLogicScript>();
		ScoreScript score = main.AddComponent<ScoreScript>();
		main.AddComponent<ButtonLogicScript>();
		SelectCorrectScript select = main.AddComponent<SelectCorrectScript>();
		ControlHelpScript control = main.AddComponent<ControlHelpScript>();
		HelpNextQuestionScript next = main.AddComponent<HelpNextQuestionScript>();
		HelpTelefoneScript telefone = main.AddComponent<HelpTelefoneScript>();
		Escape(main, 2);

		quiz.scriptScoreScript = score;
		// Quiz.xml is read from the program's base directory each time a game scene is built;
		// File.ReadAllText throws if the file is not there.
		quiz.QuizFile = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Quiz.xml")));
		// One Text serves as both the quiz's question and the phone help's question.
		quiz.Question = telefone.txtQuestion = Label("Question");
		score.txtScore = Label("txtScore");
		score.NivelUp = new AudioClip { name = "NivelUp" };
		score.infoNivel = new GameObject("infoNivel");
		score.txtNivel = Label("txtNivel", score.infoNivel);
		Bind("Continuar", score.infoNivel, score.HideNivel);
		// The panel is set inactive only after its txtNivel label and Continuar button have been
		// created under it; infoGameOver below follows the same order.
		score.infoNivel.SetActive(false);
		score.infoGameOver = new GameObject("infoGameOver");
		quiz.questionInfo = Label("questionInfo", score.infoGameOver);
		quiz.description = Label("description", score.infoGameOver);
		Bind("Terminar", score.infoGameOver, score.EndGame);
		score.infoGameOver.SetActive(false);

		GameLogicScript[] answers = new GameLogicScript[4];
		for (int i = 0; i < 4; i++)
		{
			// For i = 2 the indexer gives 'C', so this builds btAnswerC, and the loop's last line
			// gives it a child label answerC.
			GameObject button = new GameObject("btAnswer" + "ABCD"[i]);
			button.AddComponent<AudioSource>();
			answers[i] = button.AddComponent<GameLogicScript>();
			// The method group wait becomes the click Action, so each answer button calls its own
			// GameLogicScript.
			answers[i].Button = Bind(button, answers[i].wait);
			answers[i].txtAnswerSelected = Label("answer" + "ABCD"[i], button);
		}
		select.btA = answers[0].Button;
		select.btB = answers[1].Button;
		select.btC = answers[2].Button;
		select.btD = answers[3].Button;
		// Every answer script gets all four buttons, and its own new placeholder sprites and clips
		// rather than ones shared with the other answers.
		foreach (GameLogicScript answer in answers)
		{
			answer.btA = select.btA;
			answer.btB = select.btB;
			answer.btC = select.btC;
			answer.btD = select.btD;
			answer.btNormal = new Sprite { name = "btNormal" };
			answer.btTouch = new Sprite { name = "btTouch" };
			answer.btCorrect = new Sprite { name = "btCorrect" };
			answer.btError = new Sprite { name = "btError" };
			answer.SuspenseAnswer = new AudioClip { name = "SuspenseAnswer" };
			answer.Correct = new AudioClip { name = "Correct" };
			answer.Errado = new AudioClip { name = "Errado" };
		}
		// The chained assignment gives the quiz and SelectCorrectScript the same Text for each
		// answer.
		quiz.answerA = select.btAtext = answers[0].txtAnswerSelected;
		quiz.answerB = select.btBtext = answers[1].txtAnswerSelected;
		quiz.answerC = select.btCtext = answers[2].txtAnswerSelected;
		quiz.answerD = select.btDtext = answers[3].txtAnswerSelected;
		select.correct = new Sprite { name = "correct" };

		next.btNextQuestion = Bind("btNextQuestion", null, next.NextQuestion);
		// The half-chance Button is shared by SelectCorrectScript and ControlHelpScript, as
		// btTelefone is below by the phone help and ControlHelpScript's btSMS.
		select.btHalfChance = control.btHalfChance = Bind("btHalfChance", null, select.Hide2Wrong);
		select.btProbabilidade = Bind("btProbabilidade", null, select.FillOptions);
		telefone.btTelefone = control.btSMS = Bind("btTelefone", null, telefone.AjudaTelefone);

		select.ShowProbabilidade = new GameObject("ShowProbabilidade");
		select.txtA = Label("txtA", select.ShowProbabilidade);
		select.txtB = Label("txtB", select.ShowProbabilidade);
		select.txtC = Label("txtC", select.ShowProbabilidade);
		select.txtD = Label("txtD", select.ShowProbabilidade);
		select.txtAper = Label("txtAper", select.ShowProbabilidade);
		select.txtBper = Label("txtBper", select.ShowProbabilidade);
		select.txtCper = Label("txtCper", select.ShowProbabilidade);
		select.txtDper = Label("txtDper", select.ShowProbabilidade);
		// Each poll bar runs from 0 to 100 and starts at 0.
		select.perGraficoA = Bar("perGraficoA", select.ShowProbabilidade, 100, 0);
		select.perGraficoB = Bar("perGraficoB", select.ShowProbabilidade, 100, 0);
		select.perGraficoC = Bar("perGraficoC", select.ShowProbabilidade, 100, 0);
		select.perGraficoD = Bar("perGraficoD", select.ShowProbabilidade, 100, 0);
		Bind("Fechar", select.ShowProbabilidade, select.CloseProbabilidade);
		// SelectCorrectScript hides the poll in GameCampanha and GameTime; in GameQuiz the scene does
		select.ShowProbabilidade.SetActive(scene != "GameQuiz");

		telefone.MaskTelefone = new GameObject("MaskTelefone");
		telefone.txtTelefone = Label("txtTelefone", telefone.MaskTelefone);
		telefone.btEnviarMsg = Bind("btEnviarMsg", telefone.MaskTelefone, telefone.EnviarSMS);

		if (scene == "GameTime")
		{
			TimerScript timer = main.AddComponent<TimerScript>();
			// The timer bar runs from 0 to 10 and starts full; because the Slider prints only when
			// the ceiling changes, 10 to 9.5 prints nothing while a drop to 9 prints "slTimer 9".
			timer.slTimer = Bar("slTimer", null, 10, 10);
			HelpTempo tempo = main.AddComponent<HelpTempo>();
			tempo.btTime = Bind("btTime", null, tempo.MoreTime);
		}
	}

	static void GameOver()
	{
		MenuLogicScript menu = Menu();
		// Game over reuses Menu's main object and loading screen, adding only the final score
		// label and two buttons.
		menu.gameObject.AddComponent<HighScoreScript>().txtScoreFinal = Label("txtScoreFinal");
		Bind("Repetir", null, menu.RepetirJogo);
		Bind("Menu", null, menu.MenuPrincipal);
	}

	static void Definicoes()
	{
		// Built on Pagina(5), so settings gets Sobre's Escape level and Menu button before its
		// three toggle buttons.
		GameObject main = Pagina(5).gameObject;
		SoundScript sound = main.AddComponent<SoundScript>();
		sound.btSound = Bind("btSound", null, sound.SoundConfig);
		sound.imgSound = new Sprite { name = "imgSound" };
		sound.imgSoundOff = new Sprite { name = "imgSoundOff" };
		OpcaoShowResposta show = main.AddComponent<OpcaoShowResposta>();
		show.btShow = Bind("btShow", null, show.ShowConfig);
		show.imgShowOn = new Sprite { name = "imgShowOn" };
		show.imgShowOff = new Sprite { name = "imgShowOff" };
		OpcaoShowSMS sms = main.AddComponent<OpcaoShowSMS>();
		sms.btSMS = Bind("btSMS", null, sms.ShowConfig);
		sms.imgSMSOn = new Sprite { name = "imgSMSOn" };
		sms.imgSMSOff = new Sprite { name = "imgSMSOff" };
		new GameObject("Musica").AddComponent<AudioSource>();
	}

	// Creditos and Sobre; Definicoes is built on it
	static MenuLogicScript Pagina(int level)
	{
		MenuLogicScript menu = Menu();
		Escape(menu.gameObject, level);
		Bind("Menu", null, menu.MenuPrincipal);
		return menu;
	}

	/// <summary>
	/// Each menu-style scene gets a MainGameObject with MenuLogicScript and a LoadingScreen whose
	/// background holds a progress bar from 0 to 10 starting at 0.
	/// </summary>
	static MenuLogicScript Menu()
	{
		MenuLogicScript menu = new GameObject("MainGameObject").AddComponent<MenuLogicScript>();
		LoadingScreen loading = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
		loading.background = new GameObject("background", loading.gameObject);
		loading.progressBar = Bar("progressBar", loading.background, 10, 0);
		return menu;
	}

	/// <summary>
	/// levelLoaded is set for every level; only levels 1 and 2 (menu and games) build closeWindow
	/// with its Sim and Não buttons, while levels 4 and 5 leave closeWindow unset.
	/// </summary>
	static void Escape(GameObject main, int level)
	{
		EscapeScript escape = main.AddComponent<EscapeScript>();
		escape.levelLoaded = level;
		if (level > 2)
			return;
		escape.closeWindow = new GameObject("closeWindow");
		Bind("Sim", escape.closeWindow, escape.CloseSim);
		Bind("Não", escape.closeWindow, escape.Close);
	}

	static Text Label(string name, GameObject parent = null)
	{
		return new GameObject(name, parent).AddComponent<Text>();
	}

	static Slider Bar(string name, GameObject parent, float max, float value)
	{
		// maxValue must be set before value, because the setter clamps to minValue and maxValue:
		// with the default maxValue of 1, Bar("slTimer", null, 10, 10) would store 1.
		Slider bar = new GameObject(name, parent).AddComponent<Slider>();
		bar.maxValue = max;
		bar.value = value;
		return bar;
	}

	static Button Bind(string name, GameObject parent, Action click)
	{
		return Bind(new GameObject(name, parent), click);
	}

	/// <summary>
	/// Every button built here gets an Image beside its Button and exactly one click listener, and
	/// the Button is returned so callers can store it.
	/// </summary>
	static Button Bind(GameObject button, Action click)
	{
		button.AddComponent<Image>();
		Button bound = button.AddComponent<Button>();
		bound.onClick.AddListener(click);
		return bound;
	}
}
