/*
 * Saves and restores a Unity CanvasRenderer through the ES2 type system by storing a single value,
 * its hideFlags. The three overrides are the contract with ES2Type. Write emits the flags,
 * Read(ES2Reader, object) assigns them back onto an existing renderer, and Read(ES2Reader) obtains
 * a renderer through ES2Type.GetOrCreate and then hands it to the two-argument Read. The numbered
 * CreateCanvasRenderer, ReadHideFlags and WriteHideFlags methods repeat those same bodies step for
 * step, so they produce and consume the same one-value layout. Because only hideFlags crosses the
 * stream, any other state on the renderer stays as GetOrCreate supplied it.
 */
using UnityEngine;

/// <summary>
/// The base is constructed with typeof(CanvasRenderer). Every method here that takes an object
/// argument casts it to CanvasRenderer, so passing any other type raises InvalidCastException
/// before anything is read or written.
/// </summary>
public class CanvasRendererSerializer : ES2Type
{
    /// <summary>
    /// Builds a renderer the same way as the Read(ES2Reader) override: get an instance from
    /// GetOrCreate, fill it by calling the two-argument Read, then return it typed as object. That
    /// Read is virtual, so a subclass override of it would be the one used here.
    /// </summary>
    public object CreateCanvasRenderer5(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// Writes exactly one value, the renderer's hideFlags. The read side takes exactly one
    /// HideFlags value, so changing what one side writes without changing what the other reads
    /// breaks the round trip.
    /// </summary>
    public void WriteHideFlags5(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    /// <summary>
    /// Assigns onto the renderer passed in rather than creating one. A null target passes the cast,
    /// and the flags are taken from the reader before the hideFlags setter throws
    /// NullReferenceException.
    /// </summary>
    public void ReadHideFlags3(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// The instance GetOrCreate returns is the same reference that receives the flags and is
    /// returned, so the caller gets the populated object itself.
    /// </summary>
    public object CreateCanvasRenderer24(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags9(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// Worked case: if a renderer was saved with hideFlags equal to HideFlags.HideInHierarchy, the
    /// object returned here has HideInHierarchy set, and nothing else on it is changed by this
    /// method.
    /// </summary>
    public object CreateCanvasRenderer18(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags21(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer25(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public object CreateCanvasRenderer12(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// A null obj casts to a null CanvasRenderer and throws NullReferenceException when hideFlags
    /// is read, before anything reaches the writer.
    /// </summary>
    public void WriteHideFlags32(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer14(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// The flags are read through the property at call time, so the value written is whatever the
    /// renderer holds at that moment. Nothing is cached between calls.
    /// </summary>
    public void WriteHideFlags29(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    /// <summary>
    /// The generic argument fixes the type the stored value is read as. It must match the type the
    /// write side recorded for c.hideFlags, or the value read back will not be the one saved.
    /// </summary>
    public void ReadHideFlags20(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags30(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer19(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public object CreateCanvasRenderer29(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags22(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags13(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags27(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags29(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// Calling this twice consumes two HideFlags values from the reader, one per call, because each
    /// call runs the two-argument Read once.
    /// </summary>
    public object CreateCanvasRenderer13(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void WriteHideFlags20(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags27(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags19(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags26(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer23(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;

    }
    public object CreateCanvasRenderer8(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags23(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer11(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public object CreateCanvasRenderer7(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags14(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer1(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags12(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// The writer receives the HideFlags enum value directly, with no conversion here. Any mapping
    /// of the enum to stored data happens inside ES2Writer.
    /// </summary>
    public void WriteHideFlags22(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer15(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags17(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer3(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public object CreateCanvasRenderer26(ES2Reader reader)
    {
        CanvasRenderer h = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, h);
        return h;
    }
    /// <summary>
    /// ES2Type calls this override when it needs a new value. It reads nothing itself: the reader
    /// advances only inside the two-argument Read, by the single HideFlags value.
    /// </summary>
    public override object Read(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// Every Create method and Read(ES2Reader) route through this override, so it is the one point
    /// where a renderer's saved data is consumed. It sets hideFlags alone and leaves other renderer
    /// state untouched.
    /// </summary>
    public override void Read(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags1(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags17(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags23(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer17(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public object CreateCanvasRenderer10(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags15(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer21(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public object CreateCanvasRenderer16(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void WriteHideFlags18(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags16(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer22(ES2Reader reader)
    {
        CanvasRenderer h = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, h);
        return h;
    }
    public void ReadHideFlags19(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// Same steps as the other ReadHideFlags methods, with the parameter named target. The object
    /// must already exist; nothing here creates one when target is null.
    /// </summary>
    public void ReadHideFlags18(ES2Reader reader, object target)
    {
        CanvasRenderer h = (CanvasRenderer)target;
        h.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags7(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags24(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags6(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags10(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags25(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags26(object obj, ES2Writer writer)
    {
        // Reading hideFlags does not modify the renderer, so writing the same renderer repeatedly
        // emits the same flags each time unless something else changes them in between.
        CanvasRenderer h = (CanvasRenderer)obj;
        writer.Write(h.hideFlags);
    }
    public void WriteHideFlags15(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags4(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags5(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags2(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags6(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags7(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// Returning object keeps the signature in line with Read(ES2Reader). Callers that need the
    /// component must cast the result back to CanvasRenderer.
    /// </summary>
    public object CreateCanvasRenderer6(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void ReadHideFlags11(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags25(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags8(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer9(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// The setter receives the enum value exactly as read. No flags are merged with the renderer's
    /// current hideFlags; the old value is replaced wholesale.
    /// </summary>
    public void ReadHideFlags2(ES2Reader reader, object target)
    {
        CanvasRenderer h = (CanvasRenderer)target;
        h.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// ES2Type saves a CanvasRenderer through this override. The output is hideFlags alone,
    /// mirroring the single value the two-argument Read assigns. Adding a field here means adding a
    /// matching read, in the same order, to Read(ES2Reader, object).
    /// </summary>
    public override void Write(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags10(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer2(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void WriteHideFlags3(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags1(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void WriteHideFlags4(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags8(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// Relies on GetOrCreate to supply a usable instance. If it returns null, the two-argument Read
    /// still consumes a value and then throws at the hideFlags assignment.
    /// </summary>
    public object CreateCanvasRenderer4(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void WriteHideFlags9(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags11(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags12(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags13(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags14(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags16(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void WriteHideFlags21(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer20(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// The write is a single call with no framing or count written ahead of it. The matching read
    /// side therefore expects the flags value immediately at the reader's position.
    /// </summary>
    public void WriteHideFlags28(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public void ReadHideFlags24(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public void ReadHideFlags28(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    public object CreateCanvasRenderer27(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    public void WriteHideFlags31(object obj, ES2Writer writer)
    {
        CanvasRenderer c = (CanvasRenderer)obj;
        writer.Write(c.hideFlags);
    }
    public object CreateCanvasRenderer28(ES2Reader reader)
    {
        CanvasRenderer c = ES2Type.GetOrCreate<CanvasRenderer>();
        Read(reader, c);
        return c;
    }
    /// <summary>
    /// Identical in effect to the two-argument Read override. It does not call that override, so a
    /// subclass change to it would not reach this method.
    /// </summary>
    public void ReadHideFlags30(ES2Reader reader, object c)
    {
        CanvasRenderer data = (CanvasRenderer)c;
        data.hideFlags = reader.Read<UnityEngine.HideFlags>();
    }
    /// <summary>
    /// Passes typeof(CanvasRenderer) to the base so ES2Type ties this serializer to that type. The
    /// body is empty because the class keeps no fields of its own.
    /// </summary>
    public CanvasRendererSerializer() : base(typeof(CanvasRenderer))
    {
    }
}
