// Stand-in for the Unity engine's UnityEngine namespace: only the members this game calls, for
// running it without the engine. This file: textures, sounds and the resources they are loaded
// from. The game's assets are not available: every resource is a blank placeholder.
using System;

namespace UnityEngine {

	public enum TextureFormat {
		RGBA32 = 4,
		ARGB32 = 5,
	}

	/// <summary>
	/// A picture with a pixel buffer, rows from the bottom up.
	/// </summary>
	public class Texture : Object {
		internal Color[] lPixels;

		public int width { get; private set; }
		public int height { get; private set; }

		internal Texture(int lWidth, int lHeight) {
			width = lWidth;
			height = lHeight;
			lPixels = new Color[lWidth * lHeight];
		}
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) {
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : base(width, height) {
		}

		/// <summary>
		/// Coordinates outside the texture repeat it.
		/// </summary>
		public Color GetPixel(int x, int y) {
			x = ((x % width) + width) % width;
			y = ((y % height) + height) % height;
			return lPixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color) {
			if (x >= 0 && x < width && y >= 0 && y < height)
				lPixels[y * width + x] = color;
		}

		public Color[] GetPixels() {
			return (Color[])lPixels.Clone();
		}

		public void SetPixels(Color[] colors) {
			if (colors.Length != lPixels.Length)
				throw new ArgumentException("SetPixels: " + colors.Length + " colours for " + lPixels.Length + " pixels");
			Array.Copy(colors, lPixels, colors.Length);
		}

		/// <summary>
		/// Sends the pixels to the graphics card: nothing to do without one.
		/// </summary>
		public void Apply() {
		}

		/// <summary>
		/// Copies the source rect of the active render texture to (destX, destY); with no active
		/// render texture (the screen) the pixels read are blank.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) {
			RenderTexture lFrom = RenderTexture.active;
			for (int j = 0; j < (int)source.height; j++) {
				for (int i = 0; i < (int)source.width; i++) {
					int sx = (int)source.x + i;
					int sy = (int)source.y + j;
					Color lColor = new Color(0, 0, 0, 0);
					if (lFrom != null && sx >= 0 && sx < lFrom.width && sy >= 0 && sy < lFrom.height)
						lColor = lFrom.lPixels[sy * lFrom.width + sx];
					SetPixel(destX + i, destY + j, lColor);
				}
			}
		}
	}

	public class RenderTexture : Texture {
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth) : base(width, height) {
		}
	}

	public class AudioClip : Object {
		public float length { get; internal set; }
	}

	public static class Resources {
		/// <summary>
		/// A blank 64x64 transparent texture named after the resource.
		/// </summary>
		public static Object Load(string path) {
			Texture2D lTexture = new Texture2D(64, 64);
			lTexture.name = path;
			return lTexture;
		}

		/// <summary>
		/// For typeof(AudioClip) a silent clip of no length, otherwise a blank texture.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) {
			if (systemTypeInstance == typeof(AudioClip)) {
				AudioClip lClip = new AudioClip();
				lClip.name = path;
				lClip.length = 0;
				return lClip;
			}
			return Load(path);
		}
	}

	/// <summary>
	/// A sound channel. It records what it played: plays counts Play and PlayOneShot calls and
	/// lastClipName is the name of the last clip played.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public int plays;
		public string lastClipName;

		public void Play() {
			isPlaying = true;
			plays++;
			lastClipName = clip == null ? null : clip.name;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			plays++;
			lastClipName = clip == null ? null : clip.name;
		}
	}
}
