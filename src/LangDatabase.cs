/*
 * Loads the LangInfo XML and builds a Lang from the LangList entry whose id attribute equals the
 * requested ID.
 */
using System.Xml;
using UnityEngine;

public class LangDatabase : XMLLoader {
	public LangDatabase(): base("LangInfo") {}
	
	public Lang GetLang(int langID) {
		XmlNode langNode = SelectSingleNode("LangList/Lang[@id='" + langID + "']");
		
		return new Lang(langNode);
	}
}
