/*
 * Saves and restores a Unity LineRenderer through ES2 readers and writers. Write emits width,
 * colour, geometry, rendering, lightmap, probe and sorting settings in one fixed sequence and ends
 * with the point array. The two-argument Read consumes that same sequence in the same order and
 * assigns each value back onto an existing renderer. Read(reader) first obtains a renderer and
 * then fills it. Every other public method just passes its arguments to Write or to one of the
 * Read overloads.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class LineRendererSerializer : ES2Type
{
/// <summary>
/// Forwards unchanged to Write; like the other Write-named wrappers below, it adds no behaviour of
/// its own.
/// </summary>
public void WriteLineRendererState(object data, ES2Writer writer)
{
Write(data, writer);
}
public override object Read(ES2Reader reader)
{
// The instance comes from ES2Type.GetOrCreate and is then filled in place by the two-argument
// Read, so the returned object carries the stored values.
LineRenderer line = ES2Type.GetOrCreate<LineRenderer>();
Read(reader, (Component)line);
return line;
}
public void ReadLineRendererState(ES2Reader reader, object component)
{
Read(reader, component);
}
public void ReadLineRendererData(ES2Reader reader, object component)
{
Read(reader, component);
}
public void ReadLineRendererSnapshot(ES2Reader reader, object component)
{
Read(reader, component);
}
public void WriteLineRendererData(object data, ES2Writer writer)
{
Write(data, writer);
}
public void ReadLineRendererValues(ES2Reader reader, object component)
{
Read(reader, component);
}
public void ReadLineRendererProperties(ES2Reader reader, object component)
{
Read(reader, component);
}
public void WriteLineRendererSnapshot(object data, ES2Writer writer)
{
Write(data, writer);
}
/// <summary>
/// Values are read strictly in the order Write wrote them, and each Read call consumes the next
/// stored entry. Adding, removing or reordering a line here without the matching change in Write
/// shifts every later value onto the wrong property.
/// </summary>
public override void Read(ES2Reader reader, object component)
{
// The cast throws InvalidCastException if the component is not a LineRenderer.
LineRenderer line = (LineRenderer)component;
line.startWidth = reader.Read<float>();
line.endWidth = reader.Read<float>();
line.widthMultiplier = reader.Read<float>();
line.startColor = reader.Read<Color>();
line.endColor = reader.Read<Color>();
line.colorGradient = reader.Read<Gradient>();
// positionCount is set here, before the point array is read at the end, so the renderer already
// has that many points when SetPositions runs.
line.positionCount = reader.Read<int>();
line.useWorldSpace = reader.Read<bool>();
line.loop = reader.Read<bool>();
line.numCornerVertices = reader.Read<int>();
line.numCapVertices = reader.Read<int>();
line.textureMode = reader.Read<LineTextureMode>();
line.alignment = reader.Read<LineAlignment>();
line.enabled = reader.Read<bool>();
line.shadowCastingMode = reader.Read<ShadowCastingMode>();
line.receiveShadows = reader.Read<bool>();
// The four material entries are assigned in sequence. Where they target the same renderer slots,
// the later assignments, ending with sharedMaterials, are the ones left in place.
line.material = reader.Read<Material>();
line.sharedMaterial = reader.Read<Material>();
line.materials = reader.ReadArray<Material>();
line.sharedMaterials = reader.ReadArray<Material>();
line.lightmapIndex = reader.Read<int>();
line.realtimeLightmapIndex = reader.Read<int>();
line.lightmapScaleOffset = reader.Read<Vector4>();
line.motionVectorGenerationMode = reader.Read<MotionVectorGenerationMode>();
line.realtimeLightmapScaleOffset = reader.Read<Vector4>();
line.lightProbeUsage = reader.Read<LightProbeUsage>();
line.lightProbeProxyVolumeOverride = reader.Read<GameObject>();
line.probeAnchor = reader.Read<Transform>();
line.reflectionProbeUsage = reader.Read<ReflectionProbeUsage>();
line.sortingLayerName = reader.Read<string>();
line.sortingLayerID = reader.Read<int>();
line.sortingOrder = reader.Read<int>();
// These four entries repeat properties already read above. They must still be consumed here
// because Write emits them again at this point, and these second values are the ones that remain
// on the renderer.
line.lightmapScaleOffset = reader.Read<Vector4>();
line.probeAnchor = reader.Read<Transform>();
line.shadowCastingMode = reader.Read<ShadowCastingMode>();
line.lightProbeUsage = reader.Read<LightProbeUsage>();
// The point array is the last entry in the stream; for a stored positionCount of 3 it holds three
// Vector3 values.
line.SetPositions(reader.ReadArray<Vector3>());
}
public object ReadNewLineRenderer(ES2Reader reader)
{
return Read(reader);
}
public object ReadNewLineRendererInstance(ES2Reader reader)
{
return Read(reader);
}
/// <summary>
/// Passes typeof(LineRenderer) to the ES2Type base constructor, tying this handler to that
/// component type.
/// </summary>
public LineRendererSerializer() : base(typeof(LineRenderer))
{
}
public void WriteLineRendererValues(object data, ES2Writer writer)
{
Write(data, writer);
}
public void ReadLineRendererSettings(ES2Reader reader, object component)
{
Read(reader, component);
}
public void WriteLineRendererProperties(object data, ES2Writer writer)
{
Write(data, writer);
}
/// <summary>
/// Emits the sequence that the two-argument Read consumes, so every entry here needs a matching
/// Read at the same position.
/// </summary>
public override void Write(object data, ES2Writer writer)
{
LineRenderer line = (LineRenderer)data;
writer.Write<float>(line.startWidth);
writer.Write<float>(line.endWidth);
writer.Write<float>(line.widthMultiplier);
writer.Write<Color>(line.startColor);
writer.Write<Color>(line.endColor);
writer.Write<Gradient>(line.colorGradient);
writer.Write<int>(line.positionCount);
writer.Write<bool>(line.useWorldSpace);
writer.Write<bool>(line.loop);
writer.Write<int>(line.numCornerVertices);
writer.Write<int>(line.numCapVertices);
writer.Write<LineTextureMode>(line.textureMode);
writer.Write<LineAlignment>(line.alignment);
writer.Write<bool>(line.enabled);
writer.Write<ShadowCastingMode>(line.shadowCastingMode);
writer.Write<bool>(line.receiveShadows);
writer.Write<Material>(line.material);
writer.Write<Material>(line.sharedMaterial);
writer.Write<Material>(line.materials);
writer.Write<Material>(line.sharedMaterials);
writer.Write<int>(line.lightmapIndex);
writer.Write<int>(line.realtimeLightmapIndex);
writer.Write<Vector4>(line.lightmapScaleOffset);
writer.Write<MotionVectorGenerationMode>(line.motionVectorGenerationMode);
writer.Write<Vector4>(line.realtimeLightmapScaleOffset);
writer.Write<LightProbeUsage>(line.lightProbeUsage);
writer.Write<GameObject>(line.lightProbeProxyVolumeOverride);
writer.Write<Transform>(line.probeAnchor);
writer.Write<ReflectionProbeUsage>(line.reflectionProbeUsage);
writer.Write<string>(line.sortingLayerName);
writer.Write<int>(line.sortingLayerID);
writer.Write<int>(line.sortingOrder);
// Repeats four earlier entries; Read expects them again at this point to stay aligned.
writer.Write<Vector4>(line.lightmapScaleOffset);
writer.Write<Transform>(line.probeAnchor);
writer.Write<ShadowCastingMode>(line.shadowCastingMode);
writer.Write<LightProbeUsage>(line.lightProbeUsage);
// The buffer is sized from positionCount so GetPositions fills exactly the current points; with
// positionCount 0 an empty array is written.
Vector3[] positions = new Vector3[line.positionCount];
line.GetPositions(positions);
writer.Write<Vector3>(positions);
}
public void WriteLineRendererSettings(object data, ES2Writer writer)
{
Write(data, writer);
}
public void WriteLineRendererFields(object data, ES2Writer writer)
{
Write(data, writer);
}
public void ReadLineRendererFields(ES2Reader reader, object component)
{
Read(reader, component);
}
public void WriteLineRendererOutput(object data, ES2Writer writer)
{
Write(data, writer);
}
public void ReadLineRendererOutput(ES2Reader reader, object component)
{
Read(reader, component);
}
/// <summary>
/// Another pass-through to Write, so the stored layout is the same whichever wrapper is called.
/// </summary>
public void WriteLineRendererBytes(object data, ES2Writer writer)
{
Write(data, writer);
}
public void WriteLineRendererContents(object data, ES2Writer writer)
{
Write(data, writer);
}
}
