// Stand-in for the Unity engine (not Unity's code): assets, renderers, physics, sound and the UI
// components, only the members that the game's scripts and the start call. Nothing is drawn; a
// sound started prints "audio: NAME".
namespace UnityEngine
{
	public class Material : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class MeshRenderer : Component
	{
		public Material material;
		public Material sharedMaterial { get { return material; } set { material = value; } }
	}

	public class Rigidbody : Component { public bool isKinematic; }
	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = gameObject.activeInHierarchy;
			PlayOneShot(clip, 1f);
		}
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (gameObject.activeInHierarchy) Debug.Log("audio: " + clip.name);
		}
	}

	public class Skybox : Behaviour { public Material material; }
	public class Light : Behaviour { public Color color; }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Button : Behaviour { public bool interactable = true; }
}
