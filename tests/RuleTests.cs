// The rules and branches that the jobs rest on.
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void SecondClickWhileAnAnswerIsPendingIsIgnored()
	{
		Load("GameQuiz");
		string right = Answer(true);
		string wrong = Answer(false);
		// The wrong click comes while the right answer is still pending. Click still finds the
		// button clickable, but the click must leave no sprite and add no score.
		Click(right);
		Click(wrong);
		Run(3);
		Assert.Null(Sprite(wrong));
		Assert.Equal("btCorrect", Sprite(right));
		Assert.Equal("10 Pts", Text("txtScore"));
	}

	[Fact]
	public void WrongAnswerLeavesTheCorrectOneUnmarkedWhenShowIsOff()
	{
		Load("GameQuiz");
		string right = Answer(true);
		Click(Answer(false));
		Run(4);
		Assert.Null(Sprite(right));
		Assert.True(Shown("infoGameOver"));
	}

	[Fact]
	public void TimerStandsStillWhilePendingAndMoreTimeNeverPassesTen()
	{
		Load("GameTime");
		Run(2);
		float left = Value("slTimer");
		// While the answer is pending the slider keeps its value, and btTime then stops at 10
		// rather than going past it.
		Click(Answer(true));
		Run(2);
		Assert.Equal(left, Value("slTimer"));
		Click("btTime");
		Assert.Equal(10, Value("slTimer"));
	}

	[Fact]
	public void EachHelpWorksOnce()
	{
		Load("GameTime");
		// The second try calls Engine.Click directly because the Click helper asserts success. A
		// false result means the help button is no longer active or interactable.
		foreach (string help in new[] { "btNextQuestion", "btHalfChance", "btProbabilidade", "btTime" })
		{
			Click(help);
			Assert.False(Engine.Click(help), help);
		}
		PlayerPrefs.SetInt("SMS", 1);
		Load("GameQuiz");
		Click("btTelefone");
		Assert.False(Engine.Click("btTelefone"));
	}

	[Fact]
	public void SecondEscapeResumesTime()
	{
		Load("GameTime");
		// With the dialog open, timeScale is 0, so Frame adds no game time and the slider stays
		// full. A second Escape closes the dialog and time runs again.
		Escape();
		Run(3);
		Assert.Equal(10, Value("slTimer"));
		Escape();
		Assert.False(Shown("closeWindow"));
		Run(3);
		Assert.True(Value("slTimer") < 10);
	}

	[Fact]
	public void RateUsAsksAgainAfterMaisTardeButNeverAfterNaoObrigado()
	{
		for (int visit = 1; visit <= 10; visit++)
			Load("MenuPrincipal");
		Click("Mais tarde");
		Assert.False(Shown("maskRateUs"));
		for (int visit = 1; visit <= 10; visit++)
			Load("MenuPrincipal");
		Assert.True(Shown("maskRateUs"));
		Click("Não obrigado");
		for (int visit = 1; visit <= 20; visit++)
		{
			Load("MenuPrincipal");
			Assert.False(Shown("maskRateUs"));
		}
	}
}
