/*
 * Saves a Texture2D as its raw pixel bytes plus its sampling settings, and restores them onto a
 * given texture. Write emits a field count of five, then the size, format and byte data, then
 * filter mode, aniso level, wrap mode and mip-map bias. Read handles one field per loop index, so
 * data holding fewer fields still loads the fields that are present.
 */
using UnityEngine;

public sealed class ES2_RawTexture2D : ES2Type
{
    public ES2_RawTexture2D() : base(typeof(Texture2D))
    {
        key = 17;
    }

    public override void Write(object data, ES2Writer writer)
    {
        Texture2D tex = (Texture2D)data;
        writer.writer.Write((byte)5);
        byte[] texData = tex.GetRawTextureData();
        writer.writer.Write(tex.width);
        writer.writer.Write(tex.height);
        writer.writer.Write((int)tex.format);
        writer.writer.Write(texData.Length);
        writer.writer.Write(texData);
        writer.writer.Write((int)tex.filterMode);
        writer.writer.Write(tex.anisoLevel);
        writer.writer.Write((int)tex.wrapMode);
        writer.writer.Write(tex.mipMapBias);
    }

    public override object Read(ES2Reader reader)
    {
        // The 0 by 0 texture is only a placeholder, because field 0 resizes it to the stored size
        // and format.
        Texture2D tex = new Texture2D(0, 0);
        Read(reader, tex);
        return tex;
    }

    public override void Read(ES2Reader reader, object obj)
    {
        Texture2D tex = (Texture2D)obj;
        var fieldCount = reader.reader.ReadByte();

        // One pass for each value this Type uses.
        for (int i = 0; i < fieldCount; ++i)
        {
            switch (i)
            {
                case 0: // size, format and raw texture data
                    // C# evaluates arguments left to right, so width, height and format are read
                    // in the order Write put them.
                    tex.Resize(reader.reader.ReadInt32(), reader.reader.ReadInt32(), (TextureFormat)reader.reader.ReadInt32(), false);
                    // The inner ReadInt32 returns the stored byte length, so ReadBytes takes
                    // exactly the written pixel data.
                    tex.LoadRawTextureData(reader.reader.ReadBytes(reader.reader.ReadInt32()));
                    // Apply uploads the loaded bytes to the GPU so that rendering uses them.
                    tex.Apply();
                    break;
                case 1: // filter mode
                    tex.filterMode = (FilterMode)reader.reader.ReadInt32();
                    break;
                case 2: // aniso level
                    tex.anisoLevel = reader.reader.ReadInt32();
                    break;
                case 3: // wrap mode
                    tex.wrapMode = (TextureWrapMode)reader.reader.ReadInt32();
                    break;
                case 4: // mip map bias
                    tex.mipMapBias = reader.reader.ReadSingle();
                    break;

                default:
                    // Any field index beyond 4 stops reading.
                    return;
            }
        }
    }
}
