/*
 * Builds a page with two Telerik charts that are configured identically and show the same
 * in-memory rows. The constructor adds four line series mappings to each chart and then assigns
 * one shared list as the ItemsSource of both. Each row's Name becomes an X category, and its four
 * numeric properties each feed one line. A Windows7 theme is created last.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// One chart row: Name is read as the category label and Value1 to Value4 as the Y values.
        /// The property names must match the strings passed to ItemMapping exactly, or no data is
        /// bound to that series.
        /// </summary>
        public class User
        {

            public User(string name, double value1, double value2, double value3, double value4)
            {
                this.Name = name;
                this.Value1 = value1;
                this.Value2 = value2;
                this.Value3 = value3;
                this.Value4 = value4;
            }

            private string name;
            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            private double value1;
            public double Value1
            {
                get { return value1; }
                set { value1 = value; }
            }

            private double value2;
            public double Value2
            {
                get { return value2; }
                set { value2 = value; }
            }

            private double value3;
            public double Value3
            {
                get { return value3; }
                set { value3 = value; }
            }

            private double value4;
            public double Value4
            {
                get { return value4; }
                set { value4 = value; }
            }
        }
        /// <summary>
        /// InitializeComponent must run first, because it creates RadChart1 and RadChart2, which
        /// the fill methods and the ItemsSource assignments use.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            // Series mappings are added before any data is assigned, so each chart already knows
            // how to read a User when its ItemsSource is set.
            FillRadchart1();
            FillRadchart2();
            // The order of the rows sets the order of the categories along the X axis. For
            // example, the "Stock Processed" row puts the points 55, 120, 201 and 33 on the
            // Value1, Value2, Value3 and Value4 lines under that category.
            List<User> DataList = new List<User>();
            DataList.Add(new User("Stock Ordered", 20, 37, 56, 67));
            DataList.Add(new User("Stock Processed", 55, 120, 201, 33));
            DataList.Add(new User("Stock Shipped", 23, 49, 55, 66));
            DataList.Add(new User("Stock delivered", 47, 27, 103, 91));
            // Both charts share this one list instance rather than each getting a copy.
            RadChart1.ItemsSource = DataList;
            RadChart2.ItemsSource = DataList;
            // The theme is configured after the charts already have their mappings and data.
            Telerik.Windows.Controls.Windows7Theme theme = new Telerik.Windows.Controls.Windows7Theme();
            theme.IsApplicationTheme = true;
        }
        /// <summary>
        /// Adds four line series to RadChart1, one per Value property, each reading its Y value
        /// from that property and its X category from Name. LegendLabel is the only text that tells
        /// the lines apart in the legend.
        /// </summary>
        void FillRadchart1()
        {
            Telerik.Windows.Controls.Charting.SeriesMapping sm = new Telerik.Windows.Controls.Charting.SeriesMapping();
            sm.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition();
            sm.LegendLabel = "Value1";
            // Each ItemMapping pairs a User property name, given as a string, with the data point
            // member it fills.
            sm.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value1", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));

            Telerik.Windows.Controls.Charting.SeriesMapping sm2 = new Telerik.Windows.Controls.Charting.SeriesMapping();
            // Only the Value2 series sets an item label format; the other three lines use the
            // definition's defaults.
            sm2.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition()
            {
                ItemLabelFormat = "#STSUM"
            };
            sm2.LegendLabel = "Value2";
            sm2.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value2", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm2.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));
            Telerik.Windows.Controls.Charting.SeriesMapping sm3 = new Telerik.Windows.Controls.Charting.SeriesMapping();
            sm3.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition();
            sm3.LegendLabel = "Value3";
            sm3.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value3", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm3.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));
            Telerik.Windows.Controls.Charting.SeriesMapping sm4 = new Telerik.Windows.Controls.Charting.SeriesMapping();
            sm4.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition();
            sm4.LegendLabel = "Value4";
            sm4.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value4", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm4.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));
            // The order of these additions is the order of the series in the chart, which is also
            // the order of the legend entries.
            RadChart1.SeriesMappings.Add(sm);
            RadChart1.SeriesMappings.Add(sm2);
            RadChart1.SeriesMappings.Add(sm3);
            RadChart1.SeriesMappings.Add(sm4);
        }
        /// <summary>
        /// Repeats FillRadchart1 item for item against RadChart2, so a change to one chart's series
        /// must be copied here to keep the two charts the same.
        /// </summary>
        void FillRadchart2()
        {
            Telerik.Windows.Controls.Charting.SeriesMapping sm = new Telerik.Windows.Controls.Charting.SeriesMapping();
            sm.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition();
            sm.LegendLabel = "Value1";
            sm.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value1", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));

            Telerik.Windows.Controls.Charting.SeriesMapping sm2 = new Telerik.Windows.Controls.Charting.SeriesMapping();
            // The label format is again applied only to Value2, matching the first chart.
            sm2.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition()
            {
                ItemLabelFormat = "#STSUM"
            };
            sm2.LegendLabel = "Value2";
            sm2.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value2", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm2.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));
            Telerik.Windows.Controls.Charting.SeriesMapping sm3 = new Telerik.Windows.Controls.Charting.SeriesMapping();
            sm3.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition();
            sm3.LegendLabel = "Value3";
            sm3.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value3", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm3.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));
            Telerik.Windows.Controls.Charting.SeriesMapping sm4 = new Telerik.Windows.Controls.Charting.SeriesMapping();
            sm4.SeriesDefinition = new Telerik.Windows.Controls.Charting.LineSeriesDefinition();
            sm4.LegendLabel = "Value4";
            sm4.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Value4", Telerik.Windows.Controls.Charting.DataPointMember.YValue));
            sm4.ItemMappings.Add(new Telerik.Windows.Controls.Charting.ItemMapping("Name", Telerik.Windows.Controls.Charting.DataPointMember.XCategory));
            // RadChart2 gets the same four mappings in the same order as RadChart1.
            RadChart2.SeriesMappings.Add(sm);
            RadChart2.SeriesMappings.Add(sm2);
            RadChart2.SeriesMappings.Add(sm3);
            RadChart2.SeriesMappings.Add(sm4);
        }
    }
}
