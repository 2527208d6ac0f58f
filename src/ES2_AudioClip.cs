/*
 * Saves an AudioClip as a leading field count, then its name, samples, channels, frequency and the
 * float sample array. Read walks the stored field count index by index, so each position in the
 * loop matches one written value. The clip itself is created only at the last field, once its
 * name, size and frequency are known.
 */
using UnityEngine;
using System.ComponentModel;

[EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ES2_AudioClip : ES2Type
{
    public ES2_AudioClip() : base(typeof(UnityEngine.AudioClip))
    {
        key = 25;
    }

    public override void Write(object data, ES2Writer writer)
    {
        AudioClip audio = (AudioClip)data;
        // This is the field count that Read loops over. It must match the five values written
        // after it.
        writer.writer.Write((byte)5);
        // Samples are interleaved per channel, so the buffer is samples times channels long. A
        // stereo clip of 1000 samples gives 2000 floats.
        float[] samples = new float[audio.samples * audio.channels];
        audio.GetData(samples, 0);

        writer.writer.Write(audio.name);
        writer.writer.Write(audio.samples);
        writer.writer.Write(audio.channels);
        writer.writer.Write(audio.frequency);

        writer.Write<float>(samples);
    }

    public override object Read(ES2Reader reader)
    {
        AudioClip audio = null;
        string name = string.Empty;
        int samples = 0;
        int channels = 0;
        int frequency = 0;
        var fieldCount = reader.reader.ReadByte();

        // One pass for each value this Type uses.
        for (int i = 0; i < fieldCount; ++i)
        {
            switch (i)
            {
                case 0: // name
                    name = reader.reader.ReadString();
                    break;
                case 1: // samples
                    samples = reader.reader.ReadInt32();
                    break;
                case 2: // channels
                    channels = reader.reader.ReadInt32();
                    break;
                case 3: // frequency
                    frequency = reader.reader.ReadInt32();
                    break;
                case 4: // data
                    // The clip is built only here, so a stored field count below five makes Read
                    // return null.
                    audio = AudioClip.Create(name, samples, channels, frequency, false);
                    audio.SetData(reader.ReadArray<float>(new ES2_float()), 0);
                    break;

                default:
                    // If the count is above five, Read returns at index 5 without reading the
                    // extra values.
                    return audio;
            }
        }
        return audio;
    }
}
