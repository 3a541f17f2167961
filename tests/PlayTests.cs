using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
	static Cat cat => Find<Cat>("Cat");

	void WaitUntil(Func<bool> ok)
	{
		for (int i = 0; i < 1000 && !ok(); i++) Do("");
		Assert.True(ok());
	}

	void BrushSafely()
	{
		WaitUntil(() => Cat.canBrush && !cat.IsDanger());
		Do("Play OnClickBrush");
	}

	static string Clip(AudioSource source) => source.clip.name;

	[Fact]
	public void BrushingFillsTheBarAndCleansACatIntoTheNextStage()
	{
		Do("MainMenu OnClickPlay", "wait 1.1");
		BrushSafely();
		Assert.Equal((1, 1), (Stat.tooth_progress, Stat.score));
		Assert.Equal(4f, ((RectTransform)Find("ToothProgressBar").transform.Find("Bar")).sizeDelta.x);
		Stat.tooth_progress = Stat.tooth_progress_max - 1;
		BrushSafely();
		Assert.Equal((1, 0), (Stat.stage, Stat.tooth_progress));
		Assert.Equal("Sounds/Cleaned", Clip(GameManager.Instance.SoundMgr.soundAudio));
		Assert.Null(Find("ToothProgressBar"));
		Do("wait 3");
		Assert.NotNull(Find("ToothProgressBar"));
		Assert.False(Cat.canBrush);
		Do("wait 1");
		Assert.True(Cat.canBrush);
	}

	[Fact]
	public void BrushingACatInDangerEndsTheRoundWithTheRightWindow()
	{
		Do("wait 3", "MainMenu OnClickPlay", "wait 1.1");
		BrushSafely();
		WaitUntil(() => cat.IsDanger());
		Do("Play OnClickBrush");
		Assert.Equal("Cat", Find("Claw").transform.parent.name);
		Assert.Equal("Sounds/Hak", Clip(GameManager.Instance.SoundMgr.soundAudio));
		string log = Do("wait 1");
		Assert.Equal("Sounds/Dead", Clip(GameManager.Instance.SoundMgr.soundAudio));
		Assert.Contains("Score submitted, new player high score: 1", log);
		Assert.Contains("Ad shown: video", log);
		Assert.Equal("1", Find("GameOver_highscore").GetComponentInChildren<Text>().text);
		Do("GameOver_highscore OnClickOK", "wait 0.5");
		Assert.Null(Find("GameOver_highscore"));
		Assert.NotNull(Find("MainMenu"));

		// A score of 0 doesn't beat the best, 1.
		Do("MainMenu OnClickPlay", "wait 1.1");
		WaitUntil(() => cat.IsDanger());
		Do("Play OnClickBrush", "wait 1");
		Assert.Equal("0", Find("GameOver").GetComponentInChildren<Text>().text);
	}

	[Fact]
	public void AFullGaugeRunsAFeverToItsEnd()
	{
		Do("MainMenu OnClickPlay", "wait 1.1");
		WaitUntil(() => Cat.canBrush && !cat.IsDanger());
		Stat.fever_progress = Stat.fever_progress_max - 2;
		Do("Play OnClickBrush");
		SoundManager sound = GameManager.Instance.SoundMgr;
		Assert.NotNull(Find("FeverEffect"));
		Assert.Equal(("Sounds/Fever", "Backgrounds/Fever"), (Clip(sound.musicAudio), Find<Image>("Play").sprite.name));
		Assert.True(Cat.canBrush && !cat.IsDanger());
		Do("wait 4");
		Assert.Equal("Sounds/Fever", Clip(sound.musicAudio));
		Do("wait 1.2");
		Assert.Equal(("Sounds/Basic", "Backgrounds/Basic"), (Clip(sound.musicAudio), Find<Image>("Play").sprite.name));
		Assert.Equal((0, 0), (Stat.tooth_progress, Stat.fever_progress));
	}

	[Fact]
	public void ABrushWhileTheCatWalksInChangesNothing()
	{
		Do("MainMenu OnClickPlay", "Play OnClickBrush");
		Assert.Equal((0, 0), (Stat.tooth_progress, Stat.score));
	}
}
