// Stand-in for Android.Views menus (IMenu, IMenuItem, MenuInflater): items read from the app's menu XML.
using System.Collections.Generic;
using System.Linq;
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
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title, bool visible = true, bool enabled = true)
        {
            ItemId = id;
            TitleFormatted = title;
            IsVisible = visible;
            IsEnabled = enabled;
        }

        public int ItemId { get; }
        public string TitleFormatted { get; }
        public bool IsVisible { get; }
        public bool IsEnabled { get; }
        public override string ToString() => TitleFormatted;
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();

        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        /// <summary>Adds the &lt;item&gt;s of Resources/menu/&lt;name&gt;.xml (id, title, visible, enabled).</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var document = ResourceTable.GetXml("Menu", "menu", menuRes);
            // Only item elements are read, and the cast below throws for any IMenu not created by
            // this stub, unlike Android, whose MenuInflater fills any Menu it is given.
            foreach (var element in document.Descendants("item"))
            {
                string Attr(string name) => (string)element.Attribute(ResourceTable.AndroidNs + name);
                ((Menu)menu).Items.Add(new MenuItem(ResourceTable.ResolveReference(Attr("id")), ResourceTable.ResolveText(Attr("title")),
                    Attr("visible") != "false", Attr("enabled") != "false"));
            }
        }
    }
}
