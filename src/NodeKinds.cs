/// <summary>
/// The kinds of the program's tree nodes.
/// </summary>
static class NodeKinds
{
    public enum NodeKind
    {
    }
}
