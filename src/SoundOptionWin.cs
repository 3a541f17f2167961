/*
 * Option window with two toggles for effects and music. Each click flips the SoundMgr flag,
 * applies it, saves it and then redraws the buttons. UpdateBtns sets each button's label and tint
 * from the stored flags, both on Start and after every toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundOptionWin : MsgWin
{

    public GameObject soundBtn;
    public GameObject musicBtn;
    public Color OFF_COLOR;
    // Start is called before the first frame update
    void Start()
    {
        UpdateBtns();
    }

    public override void OnClickOK()
    {
        GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
        CloseWin();
    }

    public void OnClickSound()
    {
        // The order matters: the flag must be flipped before UpdateSoundState applies it and
        // SaveSoundState stores it. UpdateBtns then reads the new value.
        GameManager.Instance.SoundMgr.isSoundOff = !GameManager.Instance.SoundMgr.isSoundOff;
        GameManager.Instance.SoundMgr.UpdateSoundState();
        GameManager.Instance.SoundMgr.SaveSoundState();
        UpdateBtns();
    }

    public void OnClickMusic()
    {
        GameManager.Instance.SoundMgr.isMusicOff = !GameManager.Instance.SoundMgr.isMusicOff;
        GameManager.Instance.SoundMgr.UpdateSoundState();
        GameManager.Instance.SoundMgr.SaveSoundState();
        UpdateBtns();
    }

    private void SoundOn()
    {
        soundBtn.GetComponentInChildren<Text>().text = "Sound ON";
        soundBtn.GetComponent<Image>().color = Color.white;
    }

    private void SoundOff()
    {
        soundBtn.GetComponentInChildren<Text>().text = "Sound OFF";
        // OFF_COLOR is set in the inspector, while the on state always uses white.
        soundBtn.GetComponent<Image>().color = OFF_COLOR;
    }

    private void MusicOn()
    {
        musicBtn.GetComponentInChildren<Text>().text = "Music ON";
        musicBtn.GetComponent<Image>().color = Color.white;
    }

    private void MusicOff()
    {
        musicBtn.GetComponentInChildren<Text>().text = "Music OFF";
        musicBtn.GetComponent<Image>().color = OFF_COLOR;
    }

    private void UpdateBtns()
    {
        if(GameManager.Instance.SoundMgr.isSoundOff)
        {
            SoundOff();
        }
        else
        {
            SoundOn();
        }

        if(GameManager.Instance.SoundMgr.isMusicOff)
        {
            MusicOff();
        }
        else
        {
            MusicOn();
        }
    }
}
