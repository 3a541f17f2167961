using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void BootsToTheMainMenuWithItsManagersJoined()
	{
		Do("wait 3", "Nobody OnClickPlay");
		string log = Printed;
		Assert.Contains("initialize GameManager.Instance..", log);
		Assert.Contains("Billing Connected", log);
		Assert.Contains("Player Connected!", log);
		Assert.Contains("No active object named Nobody", log);
		Assert.Equal("Container", Find("MainMenu").transform.parent.name);
		AudioSource music = GameManager.Instance.SoundMgr.musicAudio;
		Assert.Equal(("Sounds/Basic", 1f), (music.clip.name, music.volume));
		Assert.Contains("Analytics QUIT_GAME: PlayTime=", Do("quit"));
	}

	[Fact]
	public void WhatIsSavedAtQuitIsLoadedAtTheNextStart()
	{
		Assert.Equal(5u, Stat.cash);
		Stat.cash = 7;
		Stat.isIapUser = true;
		Do("wait 2", "quit");
		Start("ko-KR");
		Assert.Equal((7u, true), (Stat.cash, Stat.isIapUser));
		float first = Stat.playTime;
		Assert.InRange(first, 2f, 2.2f);
		Do("wait 1", "quit");
		Start("ko-KR");
		Assert.InRange(Stat.playTime, first + 1, first + 1.2f);
	}
}
