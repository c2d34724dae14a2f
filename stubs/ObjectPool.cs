// Stand-in for LemonUI's ObjectPool: processes each added menu.
using System.Collections.Generic;
using LemonUI.Menus;

namespace LemonUI;

public class ObjectPool
{
    private readonly List<NativeMenu> menus = new List<NativeMenu>();

    public void Add(NativeMenu menu)
    {
        menus.Add(menu);
    }

    public void Process()
    {
        menus.ForEach(menu => menu.Process());
    }
}
