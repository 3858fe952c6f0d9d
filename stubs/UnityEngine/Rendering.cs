// Stand-in for the Unity engine's rendering types: nothing is drawn; renderers keep their
// materials, textures and colours so they can be read back.
namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class Material
	{
		public Texture mainTexture;
		public Color color = Color.white;

		public override string ToString()
		{
			return (mainTexture == null ? "no texture" : mainTexture.name) + " " + color;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
		public Material[] materials = { new Material(), new Material(), new Material() };
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
	}
}
