/*
 * Shows "Login..." while enabled. If the object is still active after 30 s it shows a failure text
 * and hides itself 2 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginGP : MonoBehaviour
{
    public Text msg_txt;
    private void OnEnable()
    {
        msg_txt.text = "Login...";
        Invoke("LoginFailed",30);
    }

    private void OnDisable()
    {
        // Cancels both the pending failure and the close, so re-enabling starts a fresh 30 s
        // window.
        CancelInvoke();
    }

    private void LoginFailed()
    {
        msg_txt.text = "Login Failed";
        Invoke("CloseMsg",2);
    }

    private void CloseMsg()
    {
        gameObject.SetActive(false);
    }
}
