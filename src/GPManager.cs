/*
 * Wraps the game service's connect and disconnect events and calls for login, logout, leaderboards
 * and achievements. While connecting it shows a login message object. It holds one callback in a
 * static event that runs on the next successful connection and is then cleared.
 */
using System;
using System.Collections;
using UnityEngine;

using SA.Common.Pattern;

public class GPManager : MonoBehaviour
{
    public GameObject loginMsg;
    /// <summary>
    /// Starts as an empty delegate so it can be invoked without subscribers; it is set to null
    /// after its first invocation.
    /// </summary>
    public static event Action OnLogined = delegate { };
    private void OnEnable()
    {

        UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
    }
    
    private void OnDisable()
    {
        UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
    }

    void OnPlayerConnected()
    {
        Debug.Log("Player Connected!");
        loginMsg.SetActive(false);

        // Runs once and then clears, so a callback set through Login(Action) fires only on the
        // first connection after it was set.
        if(OnLogined != null)
        {
            OnLogined();
            OnLogined = null;
        }
    }

    void OnPlayerDisconnected()
    {
        Debug.Log("Player Disconnected!");
    }

    public bool isConnected
    {
        get
        {
            return UM_GameServiceManager.Instance.ConnectionSate == UM_ConnectionState.CONNECTED;
        }
    }

    public void Login(bool noLoginWin = false)
    {
        UM_GameServiceManager.Instance.Connect();

        if(!noLoginWin)
        {
            loginMsg.SetActive(true);
        }
    }

    public void Login(Action delg)
    {
        // Assignment replaces any earlier subscribers instead of adding to them.
        OnLogined = delg;
        Login();
    }
    public void Login(float delay)
    {
        // Waits the given seconds, then connects without showing the login message.
        StartCoroutine(DelayedLogin(delay));
    }

    IEnumerator DelayedLogin(float delay)
    {
        yield return new WaitForSeconds(delay);
        Login(true);
    }

    public void Logout()
    {
        UM_GameServiceManager.Instance.Disconnect();
    }

    public void ShowLeaderBoard()
    {
        UM_GameServiceManager.Instance.ShowLeaderBoardsUI();
    }

    public void ShowAchievement()
    {
        UM_GameServiceManager.Instance.ShowAchievementsUI();
    }
}
