/// <summary>
/// An item of the program's tree, held in a TreeNode's Tag, with the name it was created with.
/// </summary>
public sealed class NodeItem
{
    private string name;

    public NodeItem(string name)
    {
        this.name = name;
    }

    public static string smethod_6(NodeItem item)
    {
        return item.name;
    }
}
