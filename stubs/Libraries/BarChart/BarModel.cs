// Stand-in for BarChart.BarModel (Xamarin BarChart component): one bar's value and its legend.
namespace BarChart
{
    public class BarModel
    {
        public float Value { get; set; }
        public string Legend { get; set; }
    }
}
