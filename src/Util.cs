/*
 * Static helpers that each open one Config URL through Application.OpenURL.
 */
using UnityEngine;

public class Util {
	public static void GoRate() {
		Application.OpenURL(Config.RATE_URL);
	}
	
	public static void GoBlog() {
		Application.OpenURL(Config.URL_BLOG);
	}
	
	public static void MoreGames() {
		Application.OpenURL(Config.MORE_GAMES);
	}
}
