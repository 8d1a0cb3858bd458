// Stand-in for the Unity engine's built-in components (GUITexture, GUIText, Camera, AudioSource,
// AudioListener, Animation, Collider) and assets (AudioClip, Texture): only what the game calls.
namespace UnityEngine {
	public class GUITexture : Behaviour {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;

		// position and localScale are fractions of the screen, centred on position, plus pixelInset.
		public Rect GetScreenRect() {
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width - s.x * Screen.width / 2 + pixelInset.x, p.y * Screen.height - s.y * Screen.height / 2 + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		// The first camera of the active objects.
		public static Camera main {
			get {
				GameObject holder = Host.objects.Find(o => o.active && o.camera);
				return holder ? holder.camera : null;
			}
		}
		public static Camera mainCamera { get { return main; } }
	}

	public class AudioClip : Object { }
	public class Texture : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() {
			isPlaying = true;
			Debug.Log("[AudioSource] " + name + " plays " + (clip ? clip.name : "(no art)"));
		}
		public void PlayOneShot(AudioClip sound) {
			Debug.Log("[AudioSource] " + name + " plays once " + (sound ? sound.name : "(no art)"));
		}
	}

	public class AudioListener : Behaviour {
		public static bool pause;
	}

	public class Animation : Behaviour {
		// The clip playing, or null.
		public string playing { get; private set; }
		public void Play(string animation) { playing = animation; }
		public void Stop() { playing = null; }
	}

	public class Collider : Component { }
}
