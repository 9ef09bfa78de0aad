// Stand-in for Android.Views menus (IMenu, IMenuItem, MenuInflater): items read from the app's menu XML.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool isChecked);
        IMenuItem SetTitle(string title);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void RemoveItem(int id);
        void Clear();
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title)
        {
            ItemId = id;
            TitleFormatted = title;
        }

        public int ItemId { get; }
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool isChecked) { IsChecked = isChecked; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public override string ToString() => TitleFormatted;
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        private readonly List<IMenuItem> _items = new List<IMenuItem>();

        public Menu(Context context) { }

        public int Size() => _items.Count;
        public IMenuItem GetItem(int index) => _items[index];
        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(itemId, title);
            _items.Add(item);
            return item;
        }

        public void RemoveItem(int id) => _items.RemoveAll(i => i.ItemId == id);
        public void Clear() => _items.Clear();
    }

    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        /// <summary>Adds the &lt;item&gt;s of Resources/menu/&lt;name&gt;.xml (id, title, visible, enabled).</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var document = ResourceTable.GetXml("Menu", "menu", menuRes);
            foreach (var element in document.Descendants("item"))
            {
                string Attr(string name) => (string)element.Attribute(ResourceTable.AndroidNs + name);
                var item = menu.Add(0, ResourceTable.ResolveReference(Attr("id")), 0, ResourceTable.ResolveText(Attr("title")));
                if (Attr("visible") == "false")
                    item.SetVisible(false);
                if (Attr("enabled") == "false")
                    item.SetEnabled(false);
            }
        }
    }
}
