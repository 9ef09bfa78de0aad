using System.Collections.Generic;
using QuavaRel.MiScoutApp.Core.Holders;

namespace connect.Utility
{
    /// <summary>
    /// One entry of the drawer menu tree: the root holds the menu entries, "Park View" the sites,
    /// sites their parks and parks their units.
    /// </summary>
    public class TreeNode
    {
        public TreeNode(string name, string outlineTitle, MenuType type, IHolder item = null)
        {
            Name = name;
            OutlineTitle = outlineTitle;
            NodeMenuType = type;
            Item = item;
            Childs = new List<TreeNode>();
        }

        public string Name { get; private set; }
        public string OutlineTitle { get; private set; }
        public MenuType NodeMenuType { get; private set; }
        public IHolder Item { get; private set; }
        public TreeNode Parent { get; private set; }
        public List<TreeNode> Childs { get; private set; }
        public int Level { get; private set; }
        /// <summary>
        /// Index among the parent's children.
        /// </summary>
        public int ListPosition { get; private set; }
        public bool HasChild { get; set; }
        public bool Expanded { get; set; }

        public void AddChild(TreeNode child)
        {
            child.Parent = this;
            child.Level = Level + 1;
            child.ListPosition = Childs.Count;
            Childs.Add(child);
            HasChild = true;
        }

        public TreeNode GetChild(string name)
        {
            return Childs.Find(c => c.Name == name);
        }
    }
}
