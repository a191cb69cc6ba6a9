// Stand-in for Unity's rendering data: no geometry is drawn; a renderer only holds its materials and
// the lightmap settings only hold the lightmaps set; a material holds its colour, texture and each
// texture's offset; a shader is a name only.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}
	}

	public class Shader : Object
	{
	}

	public class MeshFilter : Component
	{
	}

	public class MeshRenderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material = new Material();
	}

	public class LightmapData
	{
		public Texture2D lightmapFar;
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps = new LightmapData[0];
	}
}
