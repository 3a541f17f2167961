/*
 * Holds global constants: the starting cash and the links for rating the app, by store scheme or
 * web page, a blog and more games.
 */
using UnityEngine;

public class Config {
    public static uint INIT_CASH = 5;
	public static string RATE_URL = "market://details?id=com.example.cattooth";
	public static string RATE_URL_HTTP = "https://play.google.com/store/apps/details?id=com.example.cattooth";
	public static string URL_BLOG = "http://blog.naver.com/PostList.nhn?blogId=exampleblog";
	public static string MORE_GAMES = "https://play.google.com/store/apps/developer?id=ExampleDeveloper";
}
