using System.Xml;

/// <summary>
/// Reads one node: an attribute, or the text of a child node.
/// </summary>
public class XMLParser {
	protected XmlNode node;
	
	public XMLParser(XmlNode pnode) {
		node = pnode;
	}
	
	public string GetAttribute(string name) {
		return node.Attributes[name].Value;
	}
	
	public string GetNode(string name) {
		return node[name].InnerText;
	}
}
