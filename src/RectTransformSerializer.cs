/*
 * Stores only a RectTransform's hideFlags through ES2's reader and writer, so Read and Write must
 * keep handling the same values in the same order.
 */
using UnityEngine;

public class RectTransformSerializer : ES2Type{
		public override void Read(ES2Reader reader, object obj)
		{
				UnityEngine.RectTransform h = (UnityEngine.RectTransform)obj;
				h.hideFlags = reader.Read<UnityEngine.HideFlags>();
		}
		public override object Read(ES2Reader reader)
		{
			// Gets an instance, then fills it through the Read overload that takes an existing
			// object.
			UnityEngine.RectTransform h = ES2Type.GetOrCreate<UnityEngine.RectTransform>();
				Read(reader, h);
				return h;
		}

		public override void Write(object obj, ES2Writer writer)
		{
				UnityEngine.RectTransform h = (UnityEngine.RectTransform)obj;
		writer.Write<UnityEngine.HideFlags>(h.hideFlags);
		}

		public RectTransformSerializer() : base(typeof(UnityEngine.RectTransform)){}
}
