/*
 * Bar chart view that claims every touch event, both when intercepting and when handling, so
 * neither the chart nor its children respond to touches.
 */
using BarChart;
using Android.Content;
using Android.Views;

namespace connect.CustomControls.CustomChartBar
{
    public class CustomBarChartView : BarChartView
    {
        public CustomBarChartView(Context context) : base(context) { }
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return true;
        }
        public override bool OnTouchEvent(MotionEvent e)
        {
            return true;
        }
    }
}
