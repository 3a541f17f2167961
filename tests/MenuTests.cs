using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	const string ENGLISH_LINE = "Brush the cat's teeth, but mind its claws!";

	[Fact]
	public void OptionsOpenTheirWindowsAndClose()
	{
		Do("MainMenu OnClickSetting");
		Assert.Contains("OpenURL: " + Config.MORE_GAMES, Do("OptionWin OnClickMoreGames"));
		Do("OptionWin OnClickHowtoplay", "wait 0.5");
		Assert.Null(Find("OptionWin"));
		Assert.NotNull(Find("TutorialMsg"));
		Do("MainMenu OnClickSetting", "OptionWin OnClickSound", "wait 0.5");
		Assert.NotNull(Find("SoundOptionWin"));
		Do("MainMenu OnClickSetting", "OptionWin OnClickOK", "wait 0.5");
		Assert.Null(Find("OptionWin"));
	}

	[Fact]
	public void SoundOptionsFlipAndAreKeptAtTheNextStart()
	{
		Do("MainMenu OnClickSetting", "OptionWin OnClickSound", "SoundOptionWin OnClickSound", "SoundOptionWin OnClickMusic");
		Assert.Equal(("Sound OFF", "Music OFF"), (Find("Sound").GetComponentInChildren<Text>().text, Find("Music").GetComponentInChildren<Text>().text));
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), Find<Image>("Sound").color);
		SoundManager sound = GameManager.Instance.SoundMgr;
		Assert.Equal((0f, 0f, 0f), (sound.soundAudio.volume, sound.effectAudio.volume, sound.musicAudio.volume));
		Do("quit");
		Start("ko-KR");
		Do("MainMenu OnClickSetting", "OptionWin OnClickSound", "wait 1", "SoundOptionWin OnClickSound");
		sound = GameManager.Instance.SoundMgr;
		Assert.Equal(("Sound ON", "Music OFF"), (Find("Sound").GetComponentInChildren<Text>().text, Find("Music").GetComponentInChildren<Text>().text));
		Assert.Equal((1f, 0f), (sound.soundAudio.volume, sound.musicAudio.volume));
	}

	[Fact]
	public void CreditsOpenTheirAddressesAndGoHome()
	{
		Do("MainMenu OnClickCredit");
		string log = Do("Credit OnClickRate", "Credit OnClickBlog", "Credit OnClickSNS", "Credit OnClickCartoon");
		Assert.Contains("OpenURL: " + Config.RATE_URL + "\n", log);
		Assert.Contains("OpenURL: " + Config.URL_BLOG, log);
		Assert.Contains(Config.RATE_URL_HTTP + " #", log);
		Assert.Equal("", Find<Text>("Subtitle").text);
		Do("Credit OnClickHome", "wait 0.5");
		Assert.Null(Find("Credit"));
		Assert.NotNull(Find("MainMenu"));
	}

	[Fact]
	public void LanguageSwitchesMoveTheCheckAndRefreshTheSubtitle()
	{
		Do("MainMenu OnClickCredit", "Credit OnClickCartoon", "GameManager ShowMessage Huds/LanguagePage");
		LangButton kor = Find<LangButton>("LangKor"), eng = Find<LangButton>("LangEng");
		Assert.Equal(("한국어", "English"), (kor.txt.text, eng.txt.text));
		Assert.True(kor.checker.activeSelf && !eng.checker.activeSelf);
		Do("LangEng OnClick");
		Assert.Equal(ENGLISH_LINE, Find<Text>("Subtitle").text);
		Do("wait 0.5");
		Assert.True(eng.checker.activeSelf && !kor.checker.activeSelf);
		Do("LanguagePage OnClickKOR");
		Assert.Equal("", Find<Text>("Subtitle").text);

		Start("en-US");
		Assert.Equal("English", GameManager.Instance.LangMgr.GetLang().code);
		Start("");
		Assert.Equal("Korean", GameManager.Instance.LangMgr.GetLang().code);
	}

	[Fact]
	public void RankingAndAchievementsShowTheBoardsOnceSignedIn()
	{
		Do("wait 3");
		string log = Do("MainMenu OnClickRanking", "Achievements OnButtonClick");
		Assert.Contains("Score submitted, new player high score: 0", log);
		Assert.Contains("[Leaderboards]", log);
		Assert.Contains("[Achievements]", log);
		Do("GameManager Logout", "MainMenu OnClickRanking");
		Assert.Equal("Login...", Find<Text>("LoginMsg").text);
		log = Do("");
		Assert.Null(Find("LoginMsg"));
		Assert.Contains("[Leaderboards]", log);
		Assert.Contains("0 : 1 Player 0", Do("GameManager GetScores"));
	}

	[Fact]
	public void APurchaseIsUnpaidUnlessTheBillingStandInIsSwitchedToPaid()
	{
		Do("MainMenu OnClickCash");
		Assert.Contains("result.ResponceCode = " + UM_BillingClient.NOT_PAID, Do("CashWin OnClickOK", ""));
		Assert.False(Stat.isIapUser);
		IAPManager iap = GameManager.Instance.IAPMgr;
		Assert.Equal(("", "", ""), (iap.GetPruductPrice(1), iap.GetPruductTitle(-1), iap.GetPruductDesc(0)));

		UM_InAppPurchaseManager.Client.SetPaidForTest(true);
		Do("MainMenu OnClickCash", "CashWin OnClickOK", "", "wait 0.5");
		Assert.True(Stat.isIapUser);
		Assert.Contains("\"isIapUser\":\"True\"", File.ReadAllText(Path.Combine(saveDir, "prefs.json")));
		Assert.Null(Find("CashBefore"));
		Assert.NotNull(Find("CashAfter"));
		Do("MainMenu OnClickCash_OK");
		Assert.NotNull(Find("PurchaseOKWin"));
	}

	[Fact]
	public void TheBackKeyAsksToQuitGoesHomeClosesWindowsAndIsIgnoredInARound()
	{
		Do("key Escape");
		Do("ConfirmQuit OnClickOK", "wait 0.5");
		Assert.Null(Find("ConfirmQuit"));
		Do("MainMenu OnClickCredit", "key Escape", "wait 0.5");
		Assert.Null(Find("Credit"));
		Do("MainMenu OnClickSetting", "key Escape");
		Assert.Null(Find("OptionWin"));
		Do("MainMenu OnClickPlay", "wait 1", "key Escape", "key Escape");
		Assert.Null(Find("TutorialMsg"));
		Assert.NotNull(Find("Play"));

		Start("ko-KR");
		Do("key Escape");
		Assert.Contains("Analytics QUIT_GAME", Do("ConfirmQuit OnClickQuit"));
		Assert.Contains("playTime", File.ReadAllText(Path.Combine(saveDir, "prefs.json")));
	}

	[Fact]
	public void AdsRunTheirCallbackAndAnalyticsSendTheEvent()
	{
		bool finished = false;
		GameManager.Instance.AdMgr.ShowAD_Video(() => finished = true);
		Assert.True(finished);
		GameManager.Instance.AnalyticsMgr.SendEvent("Brush");
		Assert.Contains("Analytics EVENT: EventName=Brush", Printed);
	}
}
