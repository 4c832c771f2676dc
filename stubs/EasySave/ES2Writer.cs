// Stand-in for Easy Save 2's ES2Writer: writes values in order to a BinaryWriter; types it does not know go
// through their registered ES2Type.
using System;
using System.IO;
using UnityEngine;

public class ES2Writer
{
    public BinaryWriter writer;

    internal ES2Writer(BinaryWriter writer) { this.writer = writer; }

    public void Write<T>(T param) { WriteValue(param); }

    public void Write<T>(T[] param)
    {
        writer.Write(param.Length);
        foreach (T p in param) WriteValue(p);
    }

    void WriteValue(object v)
    {
        switch (v)
        {
            case int i: writer.Write(i); break;
            case float f: writer.Write(f); break;
            case bool b: writer.Write(b); break;
            case byte b: writer.Write(b); break;
            case string s: writer.Write(s); break;
            case Enum e: writer.Write(Convert.ToInt32(e)); break;
            case Vector3 a: writer.Write(a.x); writer.Write(a.y); writer.Write(a.z); break;
            case Vector4 a: writer.Write(a.x); writer.Write(a.y); writer.Write(a.z); writer.Write(a.w); break;
            case Quaternion a: writer.Write(a.x); writer.Write(a.y); writer.Write(a.z); writer.Write(a.w); break;
            case Color a: writer.Write(a.r); writer.Write(a.g); writer.Write(a.b); writer.Write(a.a); break;
            case Transform t: WriteValue(t.localPosition); WriteValue(t.localRotation); WriteValue(t.localScale); break;
            // Any other type, such as a Vector2 or a List, needs a matching ES2Type or throws
            // NotSupportedException. Easy Save 2 saves such types itself.
            default:
                ES2Type type = ES2TypeManager.GetES2Type(v.GetType());
                if (type == null) throw new NotSupportedException("ES2: no ES2Type for " + v.GetType());
                type.Write(v, this);
                break;
        }
    }
}
