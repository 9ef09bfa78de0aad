/*
 * Walks the app's site, park and turbine views through the host harness, after a fresh login in
 * each test's constructor. It checks the text of charts, progress bars, gauges and menu rows
 * against the farm server's data, and back navigation from a turbine down to logout.
 * TurbineDataTests first restarts the server with an edited farm, so that one turbine lacks two
 * values, and then checks that the turbine view still shows the rest.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Connect.Tests
{
    public class MonitoringTests : HostTestBase
    {
        public MonitoringTests(WebServiceFixture server) : base(server)
        {
            LogIn();
        }

        [Fact]
        public void SiteView_FiveDayPageShowsFiveBarsInOneUnit()
        {
            // The app numbers its site pagers itself, on from the last site view it built.
            var firstPager = Regex.Match(Run("screen"), "(#\\d+) SmartViewPager").Groups[1].Value;
            // Page 1 of the first site pager holds the five-day chart; the wait gives it time to
            // load before the screen dump.
            var screen = Run("page " + firstPager + " 1", "wait 2", "screen");

            Assert.Contains("textSite TextView \"North Coast - last 5 days, MWh\"", screen);
            // The text between the braces lists one entry per bar, separated by "; ", so the split
            // count equals the number of bars.
            var chart = Regex.Match(screen, "CustomBarChartView \\{(.*)\\}").Groups[1].Value;
            Assert.Equal(5, chart.Split("; ").Length);
            Assert.Contains(": 80 (", chart);
            // 55.2 matches the 55.20 that the site view shows as North Coast's total production.
            Assert.Contains(": 55.2 (", chart);

            // Paging away and back loads the chart again in place of the first one.
            var again = Run("page " + firstPager + " 0", "wait 1", "page " + firstPager + " 1", "wait 2", "screen");
            Assert.Single(Regex.Matches(again, "CustomBarChartView"));
        }

        [Fact]
        public void ParkView_OpensFromTheMenuWithStateColours_AndBackShowsTheSite()
        {
            var menu = OpenMenuDownToTurbines();
            // Menu rows read "[index] colour | name"; the colours are the state colours of a site,
            // a turbine and the second site.
            Assert.Contains("[1] #FF9ACD32 | North Coast", menu);
            Assert.Contains("[3] #FF008000 | WTG 01", menu);
            Assert.Contains("[6] #FFFF0000 | Highland Ridge", menu);
            // Tapping row 0 collapses the menu to four rows. Tapping it again and pressing the
            // arrow at row 1 leaves rows 2 and 3 as North Coast's two parks, which this test and
            // the next open.
            Assert.Contains("drawerList ListView (4 rows)", Run("item drawerList 0", "wait 1", "screen"));
            Run("item drawerList 0", "wait 1", "click arrowDown 1", "wait 1");

            var park = Run("item drawerList 2", "wait 3", "screen");
            Assert.Contains("== MainActivity \"Park-North Coast\"", park);
            Assert.Contains("parksView_Pager SmartViewPager (page 0 of 2: Dune Park)", park);
            Assert.Contains("singlePark_powerProgressBar CustomProgressBar \"3.47\"", park);
            Assert.Contains("singlePark_windProgressBar CustomProgressBar \"8.15\"", park);

            // Back from the park view returns to the site view, still on North Coast.
            var site = Run("back", "wait 2", "screen");
            Assert.Contains("== MainActivity \"Your sites: 2\"", site);
            Assert.Contains("txtStatistics TextView \"North Coast turbine status\"", site);
        }

        [Fact]
        public void ParkView_OpenedAtTheSecondPark_ShowsItsLiveValues_AndItsUnits()
        {
            Run("menu home", "item drawerList 0", "wait 1", "click arrowDown 1", "wait 1");

            var park = Run("item drawerList 3", "wait 3", "screen");
            // Row 3 opens the park pager at page 1, Marsh Park, not at page 0.
            Assert.Contains("parksView_Pager SmartViewPager (page 1 of 2: Marsh Park)", park);
            Assert.Contains("singlePark_powerProgressBar CustomProgressBar \"940.00\"", park);
            Assert.Contains("singlePark_statusCodeData TextView \"Standby\"", park);

            // singlePark_button opens the units of the park shown, so the unit pager starts at
            // that park's first turbine, WTG 03.
            var units = Run("click singlePark_button", "wait 3", "screen");
            Assert.Contains("== MainActivity \"Your park-Marsh Park\"", units);
            Assert.Contains("pagerUnitFragment SmartViewPager (page 0 of 2: WTG 03)", units);
        }

        [Fact]
        public void TurbineView_ShowsItsGauges_AndBackWalksToLogin()
        {
            OpenMenuDownToTurbines();
            // Row 2 is Dune Park, whose first unit is WTG 01.
            var unit = Run("item drawerList 2", "wait 3", "click singlePark_button", "wait 3", "screen");
            Assert.Contains("pagerUnitFragment SmartViewPager (page 0 of 2: WTG 01)", unit);
            Assert.Contains("progress_bar2 CustomProgressBar \"1.85\"", unit);
            Assert.Contains("Gauge1 GaugeView {Rotor speed: 14.2 rpm}", unit);
            Assert.Contains("Gauge2 GaugeView {Generator speed: 1450 rpm}", unit);

            Assert.Contains("Park-North Coast", Run("back", "wait 2", "screen"));
            Assert.Contains("Your sites: 2", Run("back", "wait 2", "screen"));
            // At the site view the first back only shows a toast; the second back switches to
            // LoginActivity, which the output marks with "->".
            Assert.Contains("toast: Press back again to log out", Run("back"));
            Assert.Contains("-> LoginActivity", Run("back", "wait 2"));
        }
    }

    public class TurbineDataTests : HostTestBase
    {
        public TurbineDataTests(WebServiceFixture server) : base(server)
        {
        }

        [Fact]
        public void TurbineWithoutMaxPowerOrMonthlyAvailability_ShowsItsOtherValues()
        {
            // WTG 01, the farm's first unit, reports a maximum power of 0 and no monthly availability.
            RestartServerWithFarm("(?s)\"maxActivePowerKW\": 3000,(.*?), \"WTUR.TotAvlMly.mag.f\": 97.2", "\"maxActivePowerKW\": 0,$1");
            LogIn();
            OpenMenuDownToTurbines();

            var unit = Run("item drawerList 2", "wait 3", "click singlePark_button", "wait 3", "screen");

            Assert.Contains("progress_bar2 CustomProgressBar \"1.85\"", unit);
            Assert.Contains("progressBar1 CustomProgressBar \"100.00\"", unit);
            Assert.Contains("progressBar2 CustomProgressBar \"-\"", unit);
            Assert.Contains("progressBar3 CustomProgressBar \"98.10\"", unit);
            // An empty AndroidPlatform.Errors shows that the absent values were handled without
            // recording a platform error.
            Assert.Empty(Android.App.AndroidPlatform.Errors);
        }
    }
}
