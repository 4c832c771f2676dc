/// <summary>
/// Routes LabeledValue payloads to callbacks by topic string through one static dictionary shared
/// by all callers, where each topic maps to a single multicast delegate that Subscribe extends and
/// Unsubscribe shrinks.
/// </summary>
public class MessageHub {
	public static System.Collections.Generic.Dictionary<string, MessageHub.MessageHandler> Handlers = new System.Collections.Generic.Dictionary<string, MessageHub.MessageHandler>();
	public delegate void MessageHandler(LabeledValue payload);
	public static void Publish(string topic, LabeledValue payload) {
		MessageHub.MessageHandler h;
		// A topic never subscribed, or whose handlers were all removed, publishes to nothing.
		if (MessageHub.Handlers.TryGetValue(topic, out h) && h != null) {
			h(payload);
		}
	}

	public static void Subscribe(string topic, MessageHub.MessageHandler handler) {
		if (!MessageHub.Handlers.ContainsKey(topic)) {
			// The null entry lets the indexer below read it, and Combine with null yields the
			// handler alone.
			MessageHub.Handlers.Add(topic, null);
		}
		MessageHub.Handlers[topic] = (MessageHub.MessageHandler)System.Delegate.Combine(MessageHub.Handlers[topic], handler);
	}

	public static void Unsubscribe(string topic, MessageHub.MessageHandler handler) {
		if (!MessageHub.Handlers.ContainsKey(topic)) {
			return;
		}
		// Removing the last handler leaves the key mapped to null.
		MessageHub.Handlers[topic] = (MessageHub.MessageHandler)System.Delegate.Remove(MessageHub.Handlers[topic], handler);
	}

	public static void ClearAll() {
		if (MessageHub.Handlers != null) {
			MessageHub.Handlers.Clear();
		}
	}

}
