/*
 * Fills its Text with the entry of subtitles whose index equals the current language id, and
 * leaves it empty for Korean. It runs at Start and again when ResetLangObj calls LangReset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Subtitle : MonoBehaviour, ILangGameObject
{
    public string[] subtitles;
    private Text subtitle_txt;
    private void Awake()
    {
        subtitle_txt = GetComponent<Text>();
    }
    // Start is called before the first frame update
    void Start()
    {
        LangReset();
    }

    public void LangReset()
    {
        if(GameManager.Instance.LangMgr.GetLang().code == LangCode.Korean.ToString())
        {
            subtitle_txt.text = string.Empty;
            return;
        }

        // The id must parse as an integer within the bounds of subtitles, so the array is ordered
        // by language id.
        int key = int.Parse(GameManager.Instance.LangMgr.GetLang().id);
        subtitle_txt.text = subtitles[key];
    }
}
