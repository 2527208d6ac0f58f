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

	public class Texture2D {
		public FilterMode filterMode = FilterMode.Bilinear;
		public int anisoLevel = 1;
		public TextureWrapMode wrapMode;
		public float mipMapBias;
		byte[] data;

		/// <summary>
		/// Four bytes a pixel, as an RGBA32 texture holds them.
		/// </summary>
		public Texture2D(int width, int height) {
			data = new byte[width * height * 4];
		}

		public byte[] GetRawTextureData() {
			return (byte[])data.Clone();
		}

		public void LoadRawTextureData(byte[] data) {
			this.data = (byte[])data.Clone();
		}

		/// <summary>
		/// Uploading to the GPU is the renderer's part; the stand-in has none.
		/// </summary>
		public void Apply() {
		}
	}
}
