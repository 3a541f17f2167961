/*
 * Builds the starting objects by hand, then hands standard input to Player.Run. A sound object
 * gets three audio sources and its clip arrays, a Messages object gets a container and a login
 * message, and the GameManager object gets the manager components. GameManager is added last, and
 * nothing is activated until the end.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the first scene as the engine would load it, then runs the typed-command host.
/// </summary>
public class Program {
	
	static void Main() {
		BuildScene();
		Player.Run(Console.In);
	}
	
	/// <summary>
	/// Objects are built inactive, so every field is set before any Awake; GameManager's Awake, last,
	/// starts everything.
	/// </summary>
	public static void BuildScene() {
		GameObject soundObj = Inactive("SoundManager", null);
		SoundManager soundMgr = soundObj.AddComponent<SoundManager>();
		// Each channel gets its own AudioSource on the same object, and GetComponent would return
		// only the first, so the fields are set directly.
		soundMgr.soundAudio = soundObj.AddComponent<AudioSource>();
		soundMgr.musicAudio = soundObj.AddComponent<AudioSource>();
		soundMgr.effectAudio = soundObj.AddComponent<AudioSource>();
		// Each clip's index in its array is its position in this name list.
		soundMgr.sound = Clips("Click", "Hak", "Cleaned", "Dead");
		soundMgr.music = Clips("Basic", "Fever");
		soundMgr.effect = Clips("Brushing");
		
		GameObject msgObj = Inactive("Messages", null);
		Messages messages = msgObj.AddComponent<Messages>();
		// It is set active while Messages is still inactive, so it becomes active in the hierarchy
		// together with Messages; LoginMsg stays inactive here.
		messages.prefebContainer = Inactive("Container", msgObj);
		messages.prefebContainer.SetActive(true);
		GameObject loginMsg = Inactive("LoginMsg", msgObj);
		loginMsg.AddComponent<LoginGP>().msg_txt = loginMsg.AddComponent<Text>();
		
		GameObject gmObj = Inactive("GameManager", null);
		gmObj.AddComponent<sollelin.SceneManager>();
		gmObj.AddComponent<GPManager>().loginMsg = loginMsg;
		gmObj.AddComponent<ObjectManager>();
		gmObj.AddComponent<AdManager>();
		gmObj.AddComponent<LeaderBoard>();
		gmObj.AddComponent<TutorialManager>();
		gmObj.AddComponent<Hud>();
		gmObj.AddComponent<apkVersion>();
		gmObj.AddComponent<GameManager>();
		
		// FindWithTag only sees objects active in the hierarchy, so these tags become findable
		// when the objects are activated, with sound and messages ahead of gmObj.
		soundObj.tag = "SoundManager";
		msgObj.tag = "Messages";
		soundObj.SetActive(true);
		msgObj.SetActive(true);
		gmObj.SetActive(true);
	}
	
	/// <summary>
	/// The object is deactivated before any component is added, so AddComponent runs no Awake yet.
	/// </summary>
	static GameObject Inactive(string name, GameObject parent) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		return go;
	}
	
	static AudioClip[] Clips(params string[] names) {
		return names.Select(n => Resources.Load<AudioClip>("Sounds/" + n)).ToArray();
	}
}
