// Stand-in for Easy Save 2's ES2Reader: reads back, in order, what ES2Writer wrote.
using System;
using System.IO;
using UnityEngine;

public class ES2Reader
{
    public BinaryReader reader;

    internal ES2Reader(BinaryReader reader) { this.reader = reader; }

    public T Read<T>() { return (T)ReadValue(typeof(T)); }

    public T[] ReadArray<T>()
    {
        var a = new T[reader.ReadInt32()];
        for (int i = 0; i < a.Length; i++) a[i] = Read<T>();
        return a;
    }

    // Self-assigning read into an existing object.
    public void Read<T>(ES2Type type, T c) where T : class { type.Read(this, c); }

    internal void ReadInto(object c)
    {
        if (c is Transform t) { t.localPosition = Read<Vector3>(); t.localRotation = Read<Quaternion>(); t.localScale = Read<Vector3>(); }
        else ES2TypeManager.GetES2Type(c.GetType()).Read(this, c);
    }

    object ReadValue(Type t)
    {
        if (t == typeof(int)) return reader.ReadInt32();
        if (t == typeof(float)) return reader.ReadSingle();
        if (t == typeof(bool)) return reader.ReadBoolean();
        if (t == typeof(byte)) return reader.ReadByte();
        if (t == typeof(string)) return reader.ReadString();
        if (t.IsEnum) return Enum.ToObject(t, reader.ReadInt32());
        if (t == typeof(Vector3)) return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        if (t == typeof(Vector4)) return new Vector4(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        if (t == typeof(Quaternion)) return new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        if (t == typeof(Color)) return new Color(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        if (t == typeof(Transform)) { Transform tr = new GameObject().transform; ReadInto(tr); return tr; }
        // A type not listed above, such as a Vector2 or a List, can be read only through a
        // matching ES2Type, or NotSupportedException is thrown. Easy Save 2 reads such types
        // itself.
        ES2Type type = ES2TypeManager.GetES2Type(t);
        if (type == null) throw new NotSupportedException("ES2: no ES2Type for " + t);
        return type.Read(this);
    }
}
