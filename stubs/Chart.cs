// Stand-in for the chart control, written from its callers in MainPage.xaml.cs: RadChart, its
// series mappings and the theme. Setting ItemsSource builds one series per mapping, which the
// host writes out as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Setting IsApplicationTheme only stores the flag in this stub, whereas in Telerik's controls
    /// setting it to true makes the theme apply to the controls of the whole application.
    /// </summary>
    public class Windows7Theme
    {
        private bool isApplicationTheme;
        public bool IsApplicationTheme
        {
            get { return isApplicationTheme; }
            set { isApplicationTheme = value; }
        }
    }

    public class RadChart : FrameworkElement
    {
        private List<SeriesMapping> seriesMappings = new List<SeriesMapping>();
        public List<SeriesMapping> SeriesMappings
        {
            get { return seriesMappings; }
        }

        private List<DataSeries> series = new List<DataSeries>();

        private IEnumerable itemsSource;
        /// <summary>
        /// Builds the series through the mappings held now: a point per item in order, each
        /// ItemMapping naming the item's property that gives the point's member. "#STSUM" in a
        /// series' ItemLabelFormat becomes the running total of its values.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                this.series.Clear();
                foreach (SeriesMapping mapping in this.seriesMappings)
                {
                    DataSeries dataSeries = new DataSeries();
                    dataSeries.LegendLabel = mapping.LegendLabel;
                    double sum = 0;
                    foreach (object item in value)
                    {
                        DataPoint point = new DataPoint();
                        foreach (ItemMapping itemMapping in mapping.ItemMappings)
                        {
                            object member = item.GetType().GetProperty(itemMapping.FieldName).GetValue(item);
                            if (itemMapping.DataPointMember == DataPointMember.YValue)
                            {
                                point.YValue = Convert.ToDouble(member, CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                point.XCategory = Convert.ToString(member, CultureInfo.InvariantCulture);
                            }
                        }
                        sum += point.YValue;
                        if (mapping.SeriesDefinition.ItemLabelFormat != null)
                        {
                            point.Label = mapping.SeriesDefinition.ItemLabelFormat.Replace("#STSUM", sum.ToString(CultureInfo.InvariantCulture));
                        }
                        dataSeries.Add(point);
                    }
                    this.series.Add(dataSeries);
                }
            }
        }

        internal override void Write(TextWriter writer, string indent)
        {
            base.Write(writer, indent);
            foreach (DataSeries dataSeries in this.series)
            {
                List<string> points = new List<string>();
                foreach (DataPoint point in dataSeries)
                {
                    points.Add(point.XCategory + " = " + point.YValue.ToString(CultureInfo.InvariantCulture) + (point.Label == null ? "" : " (label " + point.Label + ")"));
                }
                writer.WriteLine("{0}  {1}: {2}", indent, dataSeries.LegendLabel, string.Join(", ", points));
            }
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember
    {
        YValue,
        XCategory
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            this.fieldName = fieldName;
            this.dataPointMember = dataPointMember;
        }

        private string fieldName;
        public string FieldName
        {
            get { return fieldName; }
        }

        private DataPointMember dataPointMember;
        public DataPointMember DataPointMember
        {
            get { return dataPointMember; }
        }
    }

    public class LineSeriesDefinition
    {
        private string itemLabelFormat;
        public string ItemLabelFormat
        {
            get { return itemLabelFormat; }
            set { itemLabelFormat = value; }
        }
    }

    public class SeriesMapping
    {
        private LineSeriesDefinition seriesDefinition;
        public LineSeriesDefinition SeriesDefinition
        {
            get { return seriesDefinition; }
            set { seriesDefinition = value; }
        }

        private string legendLabel;
        public string LegendLabel
        {
            get { return legendLabel; }
            set { legendLabel = value; }
        }

        private List<ItemMapping> itemMappings = new List<ItemMapping>();
        public List<ItemMapping> ItemMappings
        {
            get { return itemMappings; }
        }
    }

    // A series that RadChart built: its legend label and its points in order.
    internal class DataSeries : List<DataPoint>
    {
        internal string LegendLabel;
    }

    internal class DataPoint
    {
        internal string XCategory;
        internal double YValue;
        internal string Label;
    }
}
