// Stand-in for LemonUI's menus: they read keys through Game.IsKeyPressed and draw nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;

namespace LemonUI.Menus;

public class NativeMenu
{
    private readonly List<NativeItem> items = new List<NativeItem>();
    private int index;

    /// <summary>
    /// Title and subtitle are ignored here, unlike LemonUI, which keeps them for display.
    /// </summary>
    public NativeMenu(string title, string subtitle)
    {
    }

    public bool Visible { get; set; }

    public void Add(NativeItem item)
    {
        items.Add(item);
    }

    /// <summary>
    /// Reads Windows keys through Game.IsKeyPressed, where LemonUI reads the game's controls.
    /// </summary>
    internal void Process()
    {
        if (!Visible) return;
        if (Game.IsKeyPressed(Keys.Up)) index = (index + items.Count - 1) % items.Count;
        if (Game.IsKeyPressed(Keys.Down)) index = (index + 1) % items.Count;
        if (Game.IsKeyPressed(Keys.Left)) items[index].Step(-1);
        if (Game.IsKeyPressed(Keys.Right)) items[index].Step(1);
        if (Game.IsKeyPressed(Keys.Enter)) items[index].Activate();
    }
}

public abstract class NativeItem
{
    public event EventHandler Activated;

    internal virtual void Activate()
    {
        Activated?.Invoke(this, EventArgs.Empty);
    }

    internal virtual void Step(int direction)
    {
    }
}

public class NativeCheckboxItem : NativeItem
{
    public NativeCheckboxItem(string title, bool check) : this(title, "", check)
    {
    }

    public NativeCheckboxItem(string title, string description, bool check)
    {
        Checked = check;
    }

    public bool Checked { get; private set; }

    internal override void Activate()
    {
        Checked = !Checked;
        base.Activate();
    }
}

public class NativeListItem<T> : NativeItem
{
    private readonly T[] items;
    private int index;

    public NativeListItem(string title, string description, params T[] items)
    {
        this.items = items;
    }

    public T SelectedItem
    {
        get { return items[index]; }
    }

    internal override void Step(int direction)
    {
        index = (index + direction + items.Length) % items.Length;
    }
}

public class NativeSliderItem : NativeItem
{
    private readonly int maximum;

    public NativeSliderItem(string title, string description, int maximum, int value)
    {
        this.maximum = maximum;
        Value = value;
    }

    public int Value { get; private set; }

    internal override void Step(int direction)
    {
        Value = Math.Max(0, Math.Min(maximum, Value + direction));
    }
}
