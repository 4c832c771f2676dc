/*
 * Saves and restores a Texture2D as a count byte, then raw pixel data and four sampling settings
 * in a fixed order. Write emits the fields, and the in-place Read consumes them by position. The
 * other Read creates an empty texture and fills it through the in-place Read.
 */
using UnityEngine;

public sealed class Texture2DSerializer : ES2Type
{
	public override void Read(ES2Reader reader, object obj)
	{
		Texture2D texture2D = (Texture2D)obj;
		byte b = reader.reader.ReadByte();
		int num = 0;
		// num is the field index, so the read order must match Write; a count above five returns
		// at the default case once mipMapBias is read.
		while (num < (int)b)
		{
			switch (num)
			{
			case 0:
				texture2D.LoadRawTextureData(reader.reader.ReadBytes(reader.reader.ReadInt32()));
				// Apply uploads the loaded pixels so the texture reflects them.
				texture2D.Apply();
				break;
			case 1:
				texture2D.filterMode = (FilterMode)reader.reader.ReadInt32();
				break;
			case 2:
				texture2D.anisoLevel = reader.reader.ReadInt32();
				break;
			case 3:
				texture2D.wrapMode = (TextureWrapMode)reader.reader.ReadInt32();
				break;
			case 4:
				texture2D.mipMapBias = reader.reader.ReadSingle();
				break;
			default:
				return;
			}
			num++;
		}
	}

	public override void Write(object obj, ES2Writer writer)
	{
		Texture2D texture2D = (Texture2D)obj;
		writer.writer.Write((byte)6);
		byte[] rawTextureData = texture2D.GetRawTextureData();
		writer.writer.Write(rawTextureData.Length);
		writer.writer.Write(rawTextureData);
		writer.writer.Write((int)texture2D.filterMode);
		writer.writer.Write(texture2D.anisoLevel);
		writer.writer.Write((int)texture2D.wrapMode);
		writer.writer.Write(texture2D.mipMapBias);
	}

	public override object Read(ES2Reader reader)
	{
		Texture2D texture2D = new Texture2D(0, 0);
		Read(reader, texture2D);
		return texture2D;
	}

	public Texture2DSerializer() : base(typeof(Texture2D))
	{
		key = 17;
	}
}
