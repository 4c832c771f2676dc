/*
 * Saves and restores five layout and style settings of a UI Text component, but not its string,
 * through ES2Writer and ES2Reader. Write and the two-argument Read must handle the values in the
 * same order.
 */
using UnityEngine;

public class TextSerializer : ES2Type
{
    public TextSerializer() : base(typeof(UnityEngine.UI.Text))
    {
    }

    public override void Write(object c, ES2Writer writer)
    {
        UnityEngine.UI.Text genericClass = (UnityEngine.UI.Text)c;
        // Adding or reordering a field here changes the saved format and must be mirrored in Read.
        writer.Write<UnityEngine.TextAnchor>(genericClass.alignment);
        writer.Write<UnityEngine.HorizontalWrapMode>(genericClass.horizontalOverflow);
        writer.Write<UnityEngine.VerticalWrapMode>(genericClass.verticalOverflow);
        writer.Write<UnityEngine.FontStyle>(genericClass.fontStyle);
        writer.Write<UnityEngine.HideFlags>(genericClass.hideFlags);
    }

    public override object Read(ES2Reader reader)
    {
        // Gets an instance from GetOrCreate, then fills it through the overload below.
        UnityEngine.UI.Text genericClass = ES2Type.GetOrCreate<UnityEngine.UI.Text>();
        Read(reader, (UnityEngine.Component)genericClass);
        return genericClass;
    }

    public override void Read(ES2Reader reader, object c)
    {
        UnityEngine.UI.Text genericClass = (UnityEngine.UI.Text)c;
        // Values come back in exactly the order Write stored them.
        genericClass.alignment = reader.Read<UnityEngine.TextAnchor>();
        genericClass.horizontalOverflow = reader.Read<UnityEngine.HorizontalWrapMode>();
        genericClass.verticalOverflow = reader.Read<UnityEngine.VerticalWrapMode>();
        genericClass.fontStyle = reader.Read<UnityEngine.FontStyle>();
        genericClass.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
}
