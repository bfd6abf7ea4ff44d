using System;
using System.Windows.Forms;

/// <summary>
/// Carries one string to event handlers; GetText returns it exactly as given, null included.
/// </summary>
public sealed class TextEventArgs : System.EventArgs
{
    private string text;

    public TextEventArgs(string text)
    {
        this.text = text;
    }

    public string GetText()
    {
        return text;
    }
}

/// <summary>
/// Bundles a NodeItem with a Control so that one event argument hands a handler both values
/// together.
/// </summary>
sealed class ItemControlEventArgs:
    System.EventArgs
{

    private NodeItem item;
    private System.Windows.Forms.Control control;

    public ItemControlEventArgs(NodeItem item, System.Windows.Forms.Control control)
    {
        this.item = item;
        this.control = control;
    }

    public NodeItem GetItem()
    {
        return item;
    }

    public System.Windows.Forms.Control GetControl()
    {
        return control;
    }


}

/// <summary>
/// Bundles a NodeKinds.NodeKind with a Control so a handler receives both together.
/// </summary>
sealed class KindControlEventArgs :
    System.EventArgs
{

    private NodeKinds.NodeKind kind;
    private System.Windows.Forms.Control control;
    public KindControlEventArgs(NodeKinds.NodeKind kind, System.Windows.Forms.Control control)
    {
        this.kind = kind;
        this.control = control;
    }

    public NodeKinds.NodeKind GetKind()
    {
        return kind;
    }

    public System.Windows.Forms.Control GetControl()
    {
        return control;
    }


}

public sealed class TreeNodeEventArgs : 
    System.EventArgs
{

    private System.Windows.Forms.TreeNode node;
    private NodeItem item;

    public TreeNodeEventArgs(System.Windows.Forms.TreeNode node)
    {
        this.node = node;
        // The item is read from Tag once, here: a null node throws, a Tag that is not a NodeItem
        // fails the cast, and later changes to Tag leave item unchanged.
        item = (NodeItem)node.Tag;
    }

    public System.Windows.Forms.TreeNode GetNode()
    {
        return node;
    }

    public NodeItem GetItem()
    {
        return item;
    }

    /// <summary>
    /// Passes the item cached at construction to NodeItem.smethod_6 rather than reading the node's
    /// current Tag.
    /// </summary>
    public string GetItemName()
    {
        return NodeItem.smethod_6(item);
    }
}
