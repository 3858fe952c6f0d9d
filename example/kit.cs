/*
 * Shared builder helpers that make named objects under an optional parent and attach components,
 * clips, sounds and textures with the given settings. Each returns what it made, so calls nest, as
 * in kit.at(kit.make(...)).
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers the scene builders share: objects, clips, textures, colliders and UI parts.
/// </summary>
static class kit
{
	public static GameObject make(string name, GameObject parent = null, bool active = true)
	{
		GameObject obj = new GameObject(name);
		// With no parent the object stays a scene root.
		if (parent != null)
			obj.transform.parent = parent.transform;
		obj.SetActive(active);
		return obj;
	}

	public static GameObject at(GameObject obj, float x, float y, float z)
	{
		// Local position, so it is relative to the parent when there is one.
		obj.transform.localPosition = new Vector3(x, y, z);
		return obj;
	}

	public static GameObject[] children(GameObject parent, bool active, params string[] names)
	{
		GameObject[] made = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
			made[i] = make(names[i], parent, active);
		return made;
	}

	/// <summary>Animation clips of the same length; the first is the default clip.</summary>
	public static Animation clips(GameObject obj, float length, params string[] names)
	{
		// An existing Animation is reused, so a second call adds more clips. The default stays the
		// first clip ever added, because Animation.add sets it only while none is set.
		Animation animation = obj.animation ?? obj.AddComponent<Animation>();
		foreach (string name in names)
			animation.add(name, length);
		return animation;
	}

	public static AudioClip[] sounds(float length, params string[] names)
	{
		AudioClip[] made = new AudioClip[names.Length];
		for (int i = 0; i < names.Length; i++)
			made[i] = new AudioClip(names[i], length);
		return made;
	}

	public static AudioSource source(GameObject obj, AudioClip clip)
	{
		AudioSource source = obj.AddComponent<AudioSource>();
		source.clip = clip;
		return source;
	}

	/// <summary>Blank placeholder textures, prefix_0 to prefix_(count-1).</summary>
	public static Texture[] textures(string prefix, int count)
	{
		Texture[] made = new Texture[count];
		// For prefix bike and count 3 the names are bike_0, bike_1 and bike_2.
		for (int i = 0; i < count; i++)
			made[i] = new Texture(prefix + "_" + i);
		return made;
	}

	public static BoxCollider box(GameObject obj, Vector3 center, Vector3 size, bool trigger)
	{
		BoxCollider box = obj.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	public static Renderer skin(GameObject parent, string name)
	{
		return make(name, parent).AddComponent<Renderer>();
	}

	public static Text text(GameObject parent, string name)
	{
		return make(name, parent).AddComponent<Text>();
	}

	public static Image image(GameObject parent, string name, float fill = 1f, bool active = true)
	{
		Image image = make(name, parent, active).AddComponent<Image>();
		image.fillAmount = fill;
		return image;
	}

	public static Image[] bars(GameObject parent, string prefix, int count)
	{
		Image[] made = new Image[count];
		// Each bar starts empty, with fill 0.
		for (int i = 0; i < count; i++)
			made[i] = image(parent, prefix + "_" + i, 0f);
		return made;
	}

	public static GameObject effect(GameObject parent, string name)
	{
		// Made inactive, so the effect stays hidden until a script turns it on.
		GameObject obj = make(name, parent, false);
		obj.AddComponent<EffectManager>();
		return obj;
	}
}
