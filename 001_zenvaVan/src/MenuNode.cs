/// <summary>
/// Holds one menu entry's caption, position, level, item and child arrays, and a flag byte, each
/// read and written through plain get/set pairs with no checks. Bit 1 drives IsVisible, bit 2
/// IsHidden and bit 4 IsLocked, and the three are independent: flags 3 reports both visible and
/// hidden, and 0 reports none. The arrays are stored and returned as the same references.
/// </summary>
sealed class MenuNode
{
    private string caption;
    private int position;
    private MenuItem[] items;
    private MenuChild[] children;
    private byte flags;
    private int level;

    public MenuNode()
    {
    }

    public MenuItem[] GetItems()
    {
        return items;
    }

    public void SetItems(MenuItem[] items)
    {
        this.items = items;
    }

    public MenuChild[] GetChildren()
    {
        return children;
    }

    public void SetChildren(MenuChild[] children)
    {
        this.children = children;
    }

    public string GetCaption()
    {
        return caption;
    }

    public void SetCaption(string caption)
    {
        this.caption = caption;
    }

    public int GetPosition()
    {
        return position;
    }

    public void SetPosition(int position)
    {
        this.position = position;
    }

    public int GetLevel()
    {
        return level;
    }

    public void SetLevel(int level)
    {
        this.level = level;
    }

    public byte GetFlags()
    {
        return flags;
    }

    public void SetFlags(byte flags)
    {
        this.flags = flags;
    }

    public bool IsHidden()
    {
        return (GetFlags() & 2) != 0;
    }

    public bool IsVisible()
    {
        return (GetFlags() & 1) != 0;
    }

    public bool IsLocked()
    {
        return (GetFlags() & 4) != 0;
    }
}
