/*
 * Shows one language choice, labelled by the name of the entry at array position idx. It polls
 * twice a second to show its check mark when the current language id equals idx. Clicking it
 * switches language and refreshes tagged text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LangButton : MonoBehaviour
{
    public int idx;
    public Text txt;
    public GameObject checker;
    // Start is called before the first frame update
    void Start()
    {
        // GetLang(idx) indexes by array position, while the checker and OnClick compare against
        // the id string; both point to the same language only if ids match positions.
        txt.text = GameManager.Instance.LangMgr.GetLang(idx).name;
        StartCoroutine(ChkProcess());
    }

    public void OnClick()
    {
        GameManager.Instance.LangMgr.SetLang(idx);
        GameManager.Instance.LangMgr.ResetLangObj();
    }

    private IEnumerator ChkProcess()
    {
        while(true)
        {
            if(GameManager.Instance.LangMgr.GetLang().id == idx.ToString())
            {
                checker.SetActive(true);
            }
            else
            {
                checker.SetActive(false);
            }

            yield return new WaitForSeconds(0.5f);
        }
    }
}
