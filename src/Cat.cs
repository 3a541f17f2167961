/*
 * Drives one on-screen cat (or, one time in ten, a turtle) through a timed state machine. Each
 * state sets the sprite and the static canBrush flag. Begin starts the random loop: SAFE leads to
 * WARNNING, which leads to DANGER or back to SAFE, and DANGER falls back to SAFE. Outside callers
 * use Attack, Clear, BeginFever/EndFever and Move_in/Move_out, and can poll IsDanger. Every state
 * change stops the single running coroutine before starting the next, so at most one state process
 * runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Pose indices passed to SetCat; each value plus one becomes the numeric suffix of the sprite
/// name, e.g. DANGER (2) selects "..._3".
/// </summary>
public class CatType
{
    public static int NORMAL = 0;
    public static int WARNNING = 1;
    public static int DANGER = 2;
    public static int ATTACK = 3;
    public static int CLEAR = 4;
    public static int FEVER = 5;
}
public class Cat : MonoBehaviour
{
    /// <summary>
    /// ATTACK, FEVER, MOVE_IN and MOVE_OUT start no coroutine, so the cat stays in them until an
    /// outside call changes the state.
    /// </summary>
    private enum fsm
    {
        _INIT = 0,
        SAFE,
        WARNNING,
        DANGER,
        TOOTH,
        ATTACK,
        CLEAR,
        MOVE_IN,
        MOVE_OUT,
        FEVER,
    }
    private fsm state;
    private Coroutine co;
    
    public Image cats;
    public Image turtle;
    private float aniDuration;
    [SerializeField]
    private UnityEngine.U2D.SpriteAtlas atlas;
    /// <summary>
    /// 0-3 picks a cat sprite set; 4 means the turtle is shown instead.
    /// </summary>
    private int catIdx;
    public GameObject progressBar;
    public GameObject effect_clear;
    public GameObject effect_fever;

    /// <summary>
    /// Static, so it is shared by every Cat instance and readable without a reference.
    /// </summary>
    public static bool canBrush;

    private void SetState(fsm newState)
    {
        // Asking for the current state again is ignored, so none of the side effects below run
        // twice.
        if(state == newState)
        {
            return;
        }

        state = newState;

        switch (state)
        {
            case fsm.SAFE:
                canBrush = true;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                co = StartCoroutine(SafeProcess());
                SetCat(CatType.NORMAL);
            break;

            case fsm.WARNNING:
                canBrush = true;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                co = StartCoroutine(WarnningProcess());
                SetCat(CatType.WARNNING);
            break;

            case fsm.DANGER:
                canBrush = true;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                co = StartCoroutine(DangerProcess());
                SetCat(CatType.DANGER);
            break;

            case fsm.CLEAR:
                canBrush = false;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                progressBar.SetActive(false);
                effect_clear.SetActive(true);
                co = StartCoroutine(ClearProcess());
                SetCat(CatType.CLEAR);
            break;

            case fsm.ATTACK:
                canBrush = false;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                SetCat(CatType.ATTACK);
            break;

            case fsm.MOVE_IN:
                canBrush = false;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                SetCat(CatType.NORMAL);
                // Snaps to x=700 at once, waits half of aniDuration, then slides to 0 over the
                // other half; with aniDuration 1 it waits 0.5 s and slides for 0.5 s.
                transform.DOLocalMoveX(700,0);
                transform.DOLocalMoveX(0,aniDuration/2).SetDelay(aniDuration/2);
                progressBar.SetActive(true);

            break;

            case fsm.MOVE_OUT:
                canBrush = false;
                if(co != null)
                {
                    StopCoroutine(co);
                }
                progressBar.SetActive(false);
                effect_clear.SetActive(false);
                effect_fever.SetActive(false);

                // Snaps to x=0 and slides to -700 over the full aniDuration.
                transform.DOLocalMoveX(0,0);
                transform.DOLocalMoveX(-700,aniDuration);
            break;

            case fsm.FEVER:
                canBrush = true;

                if(co != null)
                {
                    StopCoroutine(co);
                }
                SetCat(CatType.FEVER);
                effect_fever.SetActive(true);
            break;
        }
    }

    internal void Attack()
    {
        // Scale pops 0.5 to 2 in 0.1 s, then back to 1 over the next 0.1 s, while the position
        // shakes for 1 s (strength 200, vibrato 100, randomness 90).
        transform.DOScale(0.5f,0);
        transform.DOScale(2f,0.1f);
        transform.DOScale(1f,0.1f).SetDelay(0.1f);
        transform.DOShakePosition(1,200,100,90);
        SetState(fsm.ATTACK);
    }

    internal void BeginFever()
    {
        SetState(fsm.FEVER);
    }

    /// <summary>
    /// Shows the clear pose for 2 seconds, then leaves the screen using the aniDuration last set by
    /// Move_in or Move_out.
    /// </summary>
    private IEnumerator ClearProcess()
    {
        yield return new WaitForSeconds(2);
        SetState(fsm.MOVE_OUT);
    }

    private IEnumerator DangerProcess()
    {
        while(true)
        {
            yield return new WaitForSeconds(0.5f);

            float ran = Random.Range(0f,1f);
            if(ran < 0.5f) //50% 확률로 SAFE 상태로 되돌아감
            {
                SetState(fsm.SAFE);
            }
        }
    }

    internal void EndFever()
    {
        SetState(fsm.SAFE);
    }

    private IEnumerator WarnningProcess()
    {
        while(true)
        {
            // Re-read on every pass, so a stage change takes effect on the next warning tick.
            float delay = GetAttackDelay();
            
            yield return new WaitForSeconds(delay);

            // When the wait ends, the odds are even between DANGER and SAFE.
            if(Random.Range(0,1f) < 0.5f)
            {
                SetState(fsm.DANGER);
            }
            else
            {
                SetState(fsm.SAFE);
            }
        }
    }

    /// <summary>
    /// Maps the current stage to the length of the warning window; stage 7, for example, gives 0.25
    /// s.
    /// </summary>
    private float GetAttackDelay()
    {
        Debug.Log(GameManager.Instance.StatMgr.stage);
        int level = GameManager.Instance.StatMgr.stage;

        if(level < 3)
        {
            return 0.4f;
        }
        else if(level < 6)
        {
            return 0.3f;
        }
        else if(level < 10)
        {
            return 0.25f;
        }
        else if(level < 20)
        {
            return 0.2f;
        }
        else
        {
            return 0.15f;
        }
    }

    private IEnumerator SafeProcess()
    {
        while(true)
        {
            yield return new WaitForSeconds(0.5f);

            float ran = Random.Range(0f,1f);
            // Chance grows by 1% per stage: stage 10 gives 0.6, and from stage 50 on almost every
            // tick moves to WARNNING.
            if(ran < 0.5f + GameManager.Instance.StatMgr.stage * 0.01f) //50% + stage*1% 확률로 WARNNING 상태가 됨
            {
                SetState(fsm.WARNNING);
            }
        }
    }

    public void Begin()
    {
        SetState(fsm.SAFE);
    }
    public void Clear()
    {
        SetState(fsm.CLEAR);
    }
    public void Move_in(float delay)
    {
        // Random.Range with int bounds excludes the upper bound, so this yields 0-3; with the 10%
        // turtle override, each cat ends up at 22.5%.
        catIdx = Random.Range(0,4);

        if(Random.Range(0,1f) < 0.1f)
        catIdx = 4;

        // catIdx and aniDuration must be set before SetState, because the MOVE_IN case reads both.
        aniDuration = delay;
        SetState(fsm.MOVE_IN);
    }

    public void Move_out(float delay)
    {
        aniDuration = delay;
        SetState(fsm.MOVE_OUT);
    }

    private void SetCat(int idx)
    {
        if(catIdx == 4)
        {
            cats.gameObject.SetActive(false);
            turtle.gameObject.SetActive(true);
            // Cat sprites are named "{catIdx}_cat_{pose+1}", so catIdx 2 in DANGER loads
            // "2_cat_3"; turtle sprites use only the pose number.
            turtle.sprite = atlas.GetSprite($"turtle_{idx+1}");
        }
        else
        {
            cats.gameObject.SetActive(true);
            turtle.gameObject.SetActive(false);
            cats.sprite = atlas.GetSprite($"{catIdx}_cat_{idx+1}");
        }
    }

    public bool IsDanger()
    {
        return state == fsm.DANGER;
    }
}
