// Stand-in for the Unity engine's renderer, not the engine: nothing is drawn. Textures and fonts
// are names and sizes, and a material keeps what is set on it for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();

		public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;

		public void SetTextureOffset(string propertyName, Vector2 offset) => textureOffsets[propertyName] = offset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;

		public Color color = Color.white;
	}
}
