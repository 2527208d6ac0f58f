// Stand-in for Unity's sound and texture classes, not Unity itself: they hold real data in memory,
// and there is no audio device or renderer behind them.
using System;

namespace UnityEngine {
	public class AudioClip {
		public string name;
		public int samples;
		public int channels;
		public int frequency;
		float[] data;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
		}

		/// <summary>
		/// Data is interleaved across channels, and offsets count samples of every channel at once.
		/// </summary>
		public bool GetData(float[] data, int offsetSamples) {
			Array.Copy(this.data, offsetSamples * channels, data, 0, data.Length);
			return true;
		}

		public bool SetData(float[] data, int offsetSamples) {
			Array.Copy(data, 0, this.data, offsetSamples * channels, data.Length);
			return true;
		}
	}

	public enum FilterMode { Point, Bilinear, Trilinear }

	public enum TextureWrapMode { Repeat, Clamp }

	public enum TextureFormat { RGBA32 }

	public class Texture2D {
		public FilterMode filterMode = FilterMode.Bilinear;
		public int anisoLevel = 1;
		public TextureWrapMode wrapMode;
		public float mipMapBias;
		public int width { get; private set; }
		public int height { get; private set; }
		public TextureFormat format { get; private set; }
		byte[] data;

		public Texture2D(int width, int height) {
			Resize(width, height, TextureFormat.RGBA32, false);
		}

		/// <summary>
		/// Four bytes a pixel, as an RGBA32 texture holds them, whatever the format; no mip levels are kept.
		/// </summary>
		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) {
			this.width = width;
			this.height = height;
			this.format = format;
			data = new byte[width * height * 4];
			return true;
		}

		public byte[] GetRawTextureData() {
			return (byte[])data.Clone();
		}

		/// <summary>
		/// Too little data fails; bytes beyond the texture's size are not taken.
		/// </summary>
		public void LoadRawTextureData(byte[] data) {
			if (data.Length < this.data.Length)
				throw new ArgumentException("LoadRawTextureData: not enough data provided");
			Array.Copy(data, this.data, this.data.Length);
		}

		/// <summary>
		/// Uploading to the GPU is the renderer's part; the stand-in has none.
		/// </summary>
		public void Apply() {
		}
	}
}
