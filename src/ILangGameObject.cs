/// <summary>
/// A LangObject-tagged object's component that shows the current language again.
/// </summary>
public interface ILangGameObject {
	void LangReset();
}
