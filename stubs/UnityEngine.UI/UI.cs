// Stand-in for the game engine's UI and sprite atlas (UnityEngine.UI, UnityEngine.U2D): what the host's show prints.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		internal override string Describe() => $"Image sprite={sprite?.name} color={color}";
	}

	public class Text : Component
	{
		public string text = "";
		internal override string Describe() => $"Text \"{text}\"";
	}
}

namespace UnityEngine.U2D
{
	public class SpriteAtlas : Object
	{
		// A blank sprite of that name: art is not shipped.
		public Sprite GetSprite(string name) => new Sprite { name = name };
	}
}
