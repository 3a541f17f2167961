using System.Xml;
using UnityEngine;

/// <summary>
/// An XmlDocument read from the TextAsset of that Resources name.
/// </summary>
public class XMLLoader : XmlDocument {
	public XMLLoader(string resName) {
		LoadXml(Resources.Load<TextAsset>(resName).text);
	}
}
