/*
 * Loads one Lang entry per LangCode enum name from LangDatabase. At startup it picks the entry
 * whose code matches the OS language name. It can later switch by id, by code or by LangCode and
 * can tell every tagged object to redraw its text.
 */
using UnityEngine;

public class Lang : XMLParser
{
    public string id;
    public string name;
    public string code;
    public Lang(System.Xml.XmlNode pnode):base(pnode)
    {
        // id comes from an attribute and name/code from child elements, read through the XMLParser
        // helpers.
        id = GetAttribute("id");
        name = GetNode("Name");
        code = GetNode("Code");
    }
}
public class LanguageManager
{
    private Lang currentLang;
    private Lang[] langs;
    private LangDatabase db;

    public LanguageManager()
    {
        db = new LangDatabase();

        // The array length follows the LangCode enum, so the database needs an entry for each enum
        // name.
        langs = new Lang[totalLang];

        for(int idx=0; idx<totalLang; idx++)
        {
            langs[idx] = db.GetLang(idx);
        }

        SetCurrentLanguage();
    }

    public int totalLang
    {
        get
        {
            return System.Enum.GetNames(typeof(LangCode)).Length;
        }
    }

    public Lang[] GetLangs()
    {
        return langs;
    }
    public void SetLang(LangCode code)
    {
        SetLang(code.ToString());
    }

    public void SetLang(int idx)
    {
        // Falls back to the first entry when no id matches; if several match, the last one wins.
        currentLang = langs[0];
        for(int i=0;i<totalLang;i++)
        {
            if(langs[i].id == idx.ToString())
            {
                currentLang = langs[i];
            }
        }
        Debug.Log($"currentLang = {currentLang.name}   {currentLang.id}");
    }

    private void SetLang(string code)
    {
        currentLang = langs[0];
        for(int i=0;i<totalLang;i++)
        {
            if(langs[i].code == code)
            {
                currentLang = langs[i];
            }
        }
        Debug.Log($"currentLang = {currentLang.name}   {currentLang.id}");
    }

    public void ResetLangObj()
    {
        // FindGameObjectsWithTag returns only active objects, and each returned object needs an
        // ILangGameObject component.
        GameObject[] langObjects = GameObject.FindGameObjectsWithTag("LangObject");

        foreach(GameObject g in langObjects)
        {
            g.GetComponent<ILangGameObject>().LangReset();
        }
    }
    public Lang GetLang(int idx)
    {
        return langs[idx];
    }
    public Lang GetLang()
    {
        return currentLang;
    }
    private void SetCurrentLanguage()
    {
        SystemLanguage lang = Application.systemLanguage;

        // SystemLanguage names such as "Korean" are compared against each entry's Code, so codes
        // must use those names to be found.
        SetLang(lang.ToString());
    }
}
