/*
 * Renders a flat list of TreeNode entries as an indented, expandable navigation tree. Each GetView
 * call inflates a new row and indents it by depth. It chooses the expand arrow from the node's
 * child and expanded state and sets an icon: menu entries take it from a name lookup, while sites,
 * parks and units get a tinted image. The arrow's click is wired to SharedMethods.ExpandClick
 * together with the shared item list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using connect.Utility;

namespace connect.Adapters
{
    sealed class MenuAdapter : BaseAdapter<TreeNode>
    {
        private readonly List<TreeNode> _items;
        private readonly Activity _context;
        private const int TreeElementPaddingVal = 7;
        /// <summary>
        /// Display density, used to turn the padding value into pixels.
        /// </summary>
        private float scale;

        public MenuAdapter(Activity context, List<TreeNode> items)
        {
            _context = context;
            _items = items;
            scale = context.Resources.DisplayMetrics.Density;
        }
        public override int Count => _items.Count;
        public override long GetItemId(int position)
        {
            return position;
        }

        public override TreeNode this[int position] => _items[position];

        public override View GetView(int position, View view, ViewGroup parent)
        {

            // Outside MainActivity the incoming view is returned as is, and it may be null.
            if (!(_context is MainActivity))
                return view;

            view = _context.LayoutInflater.Inflate(Resource.Layout.TreeElement, null);


            var title = view.FindViewById<TextView>(Resource.Id.title);
            var arrowDown = view.FindViewById<ImageView>(Resource.Id.arrowDown);
            var leftPlantImage = view.FindViewById<ImageView>(Resource.Id.imgPlantImage);
            var treeRoot = view.FindViewById<RelativeLayout>(Resource.Id.treeRoot);

            var treeNode = this[position];
            var level = treeNode.Level;

            // Levels 0 and 1 keep the layout's padding. Deeper rows get TreeElementPaddingVal
            // times density times (level + 1) pixels on the left; at density 2 and level 2 that is
            // 7 × 2 × 3 = 42.
            if (level > 1)
            {
                leftPlantImage.SetPadding((int)((TreeElementPaddingVal * scale) * (level + 1)), arrowDown.PaddingTop, 0, arrowDown.PaddingBottom);
            }
            title.Text = treeNode.OutlineTitle;

            if (treeNode.HasChild && !treeNode.Expanded)
            {
                arrowDown.SetImageBitmap(BitmapCache.DecodeResource(Resource.Drawable.back_dark));
            }
            else if (treeNode.HasChild && treeNode.Expanded)
            {
                arrowDown.SetImageBitmap(BitmapCache.DecodeResource(Resource.Drawable.down_dark));
            }
			else if (!treeNode.HasChild)
			{
				// A leaf still gets the arrow image, but set invisible, so it keeps its space and
				// the titles line up.
				arrowDown.SetImageBitmap(BitmapCache.DecodeResource(Resource.Drawable.back_dark));
				arrowDown.Visibility = ViewStates.Invisible;
			}

            switch (this[position].NodeMenuType)
            {
                case MenuType.Menu:
                    leftPlantImage.SetImageResource(Constants.MenuItems.Map[this[position].Name]);
                    break;

                case MenuType.Site:
                case MenuType.Park:
                case MenuType.Unit:
                    var color = this[position].Item.CurrentColor;
                    var colorNode = this[position];

                    // A node with no color of its own takes the nearest ancestor's color, stopping
                    // at a parent without an Item. If no ancestor has one, Color.Empty goes to the
                    // filter.
                    while (color == System.Drawing.Color.Empty && colorNode.Parent != null && colorNode.Parent.Item != null)
					{
                        colorNode = colorNode.Parent;
                        color = colorNode.Item.CurrentColor;
					}

					if (this[position].Item.IsBlink)
                    {
                        AnimationHelpers.Blink(leftPlantImage);
                    }
                    else
                    {
                        AnimationHelpers.Stop(leftPlantImage);
                    }

                    leftPlantImage.SetImageBitmap(BitmapCache.DecodeResource(Resource.Drawable.wind_white));
                    leftPlantImage.SetColorFilter(DrawingUtils.CreateColorFromDrawingsColor(color));
                    break;
            }

            // The add and remove actions for the arrow's Click are handed to
            // WeakEventManager.SetAnyHandler, with a handler that calls ExpandClick for this row's
            // position.
            WeakEventManager.SetAnyHandler<MenuAdapter>(this,
             x => { arrowDown.Click += x; },
             x => { arrowDown.Click -= x; },
             (s, e) =>
             {
                 SharedMethods.ExpandClick(position,_items,this);
             });
            return view;
        }
    }
}
