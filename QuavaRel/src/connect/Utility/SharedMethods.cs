using System.Collections.Generic;
using connect.Adapters;

namespace connect.Utility
{
    static class SharedMethods
    {
        /// <summary>
        /// Expands or collapses the node at position in the flat menu list: its children are
        /// inserted right after it, or all of its visible descendants are removed.
        /// </summary>
        internal static void ExpandClick(int position, List<TreeNode> items, MenuAdapter adapter)
        {
            var node = items[position];
            if (node.Expanded)
            {
                Collapse(node, items);
            }
            else if (node.HasChild)
            {
                items.InsertRange(position + 1, node.Childs);
                node.Expanded = true;
            }
            adapter.NotifyDataSetChanged();
        }

        private static void Collapse(TreeNode node, List<TreeNode> items)
        {
            foreach (var child in node.Childs)
            {
                if (child.Expanded)
                    Collapse(child, items);
                items.Remove(child);
            }
            node.Expanded = false;
        }
    }
}
