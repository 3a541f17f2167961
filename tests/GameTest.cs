using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the scene that Program builds, with its own save folder, and drives the host's commands.
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	protected readonly string saveDir = Path.Combine(Path.GetTempPath(), "cattooth-" + Guid.NewGuid());

	protected GameTest()
	{
		Application.persistentDataPath = saveDir;
		UM_InAppPurchaseManager.Client.SetPaidForTest(false);
		Console.SetOut(output);
		Start("ko-KR");
	}

	// A new start of the game, as the program makes it, in that UI language.
	protected void Start(string culture)
	{
		Player.Reset();
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Program.BuildScene();
	}

	// Runs the commands and gives what they printed.
	protected string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands) Player.Command(c);
		return output.ToString().Substring(from);
	}

	protected string Printed => output.ToString();

	protected static GameObject Find(string name) => Player.Find(name);

	protected static T Find<T>(string name) => Player.Find(name).GetComponent<T>();

	protected static StatManager Stat => GameManager.Instance.StatMgr;

	public void Dispose()
	{
		Console.SetOut(console);
		if (Directory.Exists(saveDir)) Directory.Delete(saveDir, true);
	}
}
