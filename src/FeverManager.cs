/*
 * Tracks the fever gauge, which is stored in StatMgr and shared with other game code. Outside
 * NotFever the gauge does not rise. AddFever raises it by 2, and a background coroutine lowers it
 * once a second. A full gauge switches to OpenningFever, which hands control to PlayScene. A later
 * BeginFever call starts Fever, which drains the gauge quickly. Once the gauge is empty,
 * ClosingFever resets the counters, returns the cat to SAFE and restores the normal music before
 * dropping back to NotFever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FeverManager : MonoBehaviour
{
    private enum fsm
    {
        _INIT = 0,
        Initialize,
        NotFever,
        OpenningFever,
        Fever,
        ClosingFever,
        Clear,
    }
    public bool feverMode = false;

    private Cat cat;
    private PlayScene playScene;
    private BrushManager brushMgr;
    private fsm state;
    private Coroutine co;

    /// <summary>
    /// Reads and writes StatMgr directly, so other code sees every change immediately.
    /// </summary>
    private int fever_progress
    {
        get
        {
            return GameManager.Instance.StatMgr.fever_progress;
        }
        set
        {
            GameManager.Instance.StatMgr.fever_progress = value;
        }
    }
    private int fever_progress_max
    {
        get
        {
            return GameManager.Instance.StatMgr.fever_progress_max;
        }
        set
        {
            GameManager.Instance.StatMgr.fever_progress_max = value;
        }
    }

    private void Awake()
    {
        // Expects a child named "Cat" and PlayScene/BrushManager components on this same
        // GameObject.
        cat = transform.Find("Cat").GetComponent<Cat>();
        playScene = GetComponent<PlayScene>();
        brushMgr = GetComponent<BrushManager>();
    }
    public void Init()
    {
        SetState(fsm.Initialize);
    }
    public void Begin()
    {
        SetState(fsm.NotFever);
    }
    public void Clear()
    {
        SetState(fsm.Clear);
    }

    public void BeginFever()
    {
        SetState(fsm.Fever);
    }

    public void AddFever()
    {
        if(state != fsm.NotFever)
        {
            return;
        }

        // With max 100, a full gauge takes 50 calls; the idle drain of max/50 per second undoes
        // one call each second.
        int volume = 2;
        fever_progress += volume;

        if(fever_progress >= fever_progress_max)
        {
            fever_progress = fever_progress_max;
            SetState(fsm.OpenningFever);
        }
    }

    private void SetState(fsm newState)
    {
        if(state == newState)
        {
            return;
        }
        state = newState;
        switch (state)
        {
            // Resets values only; any running coroutine keeps going until a later state stops it.
            case fsm.Initialize:
                fever_progress = 0;
                feverMode = false;
            break;

            case fsm.NotFever:
                if(co != null)
                {
                    StopCoroutine(co);
                }
                co = StartCoroutine(NotFeverProcess());
            break;

            case fsm.OpenningFever:
                fever_progress = fever_progress_max;
                feverMode = true;

                if(co != null)
                {
                    StopCoroutine(co);
                }
                playScene.BeginFever();
                GameManager.Instance.ObjMgr.ShowMessage("Huds/FeverEffect");
                GameManager.Instance.SoundMgr.PlayBGM(MusicInfo.FEVER);
            break;

            case fsm.Fever: //피버 중
                // The previous coroutine was already stopped in OpenningFever, which is the only
                // path that fills the gauge.
                co = StartCoroutine(FeverProcess());
            break;

            case fsm.ClosingFever:
                GameManager.Instance.StatMgr.tooth_progress = 0;
                fever_progress = 0;
                feverMode = false;
                cat.EndFever();

                if(co != null)
                {
                    StopCoroutine(co);
                }
                playScene.FinishFever();
                GameManager.Instance.SoundMgr.PlayBGM(MusicInfo.BASIC);

                // Re-enters NotFever, which restarts the idle drain coroutine.
                SetState(fsm.NotFever);
            break;

            case fsm.Clear:
                // State is already recorded as Clear. During fever the drain coroutine keeps
                // running, so the fever still ends on its own through ClosingFever.
                if(feverMode == true)
                {
                    return;
                }

                if(co != null)
                {
                    StopCoroutine(co);
                }
            break;
        }

    }

    private IEnumerator NotFeverProcess()
    {
        while(true)
        {
            // Recomputed every pass, so a change to the maximum alters the drain rate on the next
            // second.
            int spd = GameManager.Instance.StatMgr.fever_progress_max/50;
            yield return new WaitForSeconds(1f);

            if(fever_progress > 0)
            {
                fever_progress -= spd;
            }
            
            // The subtraction can overshoot below zero, so the value is clamped here.
            if(fever_progress < 0)
            {
                fever_progress = 0;
            }
        }
    }

    private IEnumerator FeverProcess()
    {
        // Removes a tenth of the maximum every 0.5 s; with max 100 that is 10 steps, so about 5
        // seconds of fever.
        int spd = GameManager.Instance.StatMgr.fever_progress_max/10;
        while(fever_progress > 0)
        {
            yield return new WaitForSeconds(0.5f); //발동 딜레이
            fever_progress -= spd; //발동
        }
        SetState(fsm.ClosingFever);
    }
}
