namespace connect.Utility
{
    public static class DrawingUtils
    {
        /// <summary>
        /// Color.Empty has every channel at zero, so it becomes transparent.
        /// </summary>
        public static Android.Graphics.Color CreateColorFromDrawingsColor(this System.Drawing.Color color)
        {
            return new Android.Graphics.Color(color.R, color.G, color.B, color.A);
        }
    }
}
