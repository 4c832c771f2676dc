/// <summary>
/// Pairs a string label with an untyped payload, both set by the constructor and exposed only
/// through read-only getters.
/// </summary>
public class LabeledValue {
    private string label;
    private object payload;

    public LabeledValue(string label, object payload) {
        this.label = label;
        this.payload = payload;
    }

    public object Payload {
        get {
            return payload;
        }
    }

    public string Label {
        get {
            return label;
        }
    }
}
