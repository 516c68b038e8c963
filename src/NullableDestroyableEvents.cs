/// <summary>
/// No-op IDestroyableEvents that DestroyableObject uses when no listener name is set.
/// </summary>
public class nullableDestroyableEvents : IDestroyableEvents{
	public void startObject() {}
	public void updateObject() {}
	public void dieObject() {}
}
