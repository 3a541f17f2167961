/// <summary>
/// SystemLanguage names in Lang id order; each matches a Lang Code in LangInfo.xml.
/// </summary>
public enum LangCode {
	Korean,
	English
}
