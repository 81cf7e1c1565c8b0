// Stand-in for the control assembly: the OLAP pie chart's WPF controls are not rebuilt here. These are plain classes
// with exactly the properties that MetadataStore.cs names for them, so that the designer has types to describe.
namespace Infragistics.Controls.Charts
{
    public class OlapAxis
    {
        public object DataSource { get; set; }
        public int ItemsCount { get; set; }
        public object OlapAxisSource { get; set; }
        public object LabelStyle { get; set; }
    }

    public class OlapXAxis
    {
        public object DefaultSeries { get; set; }
        public object YAxis { get; set; }
    }

    public class OlapLabelInfo
    {
        public object Lables { get; set; }
        public int OriginalTupleIndex { get; set; }
    }

    public class OlapLabelControl
    {
        public OlapLabel Label { get; set; }
    }

    public class OlapLabel
    {
        public OlapLabel ParentLabel { get; set; }
        public object Member { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsToggleVisible { get; set; }
    }

    public class OlapLabelPanel
    {
        public int BreadthCount { get; set; }
    }

    public class OlapLabelPanelHorizontal
    {
    }

    public class OlapPieChartLegendItemData
    {
        public bool IsExpanded { get; set; }
        public bool IsEnabled { get; set; }
        public string Name { get; set; }
        public object Fill { get; set; }
        public object Items { get; set; }
        public bool IsLoaded { get; set; }
        public bool HasChildren { get; set; }
    }

    public class OlapSeriesInfo
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int OriginalTupleIndex { get; set; }
        public object ItemsSource { get; set; }
    }

    public class SeriesCreatingEventArgs
    {
        public OlapSeriesInfo SeriesInfo { get; set; }
        public object Series { get; set; }
    }

    public class SeriesInitializingEventArgs
    {
    }

    public class OlapPieChartLegend
    {
    }

    public class OlapPieChartItemsPanel
    {
    }

    public class XamOlapPieChart
    {
        public object DataSource { get; set; }
        public object OlapAxisSource { get; set; }
        public string Title { get; set; }
        public double ItemWidth { get; set; }
        public double ItemHeight { get; set; }
        public object ItemStyle { get; set; }
        public BrushHierarchyCollection BrushesHierarchy { get; set; }
    }

    public class OlapPieChartItem
    {
        public string Title { get; set; }
        public object ItemsSource { get; set; }
        public object Brushes { get; set; }
        public string FullTitle { get; set; }
    }

    public class OlapPieChartItemData
    {
        public double Value { get; set; }
        public string FormattedValue { get; set; }
        public string Name { get; set; }
        public object Tuple { get; set; }
        public string FullName { get; set; }
    }

    public class BrushHierarchyCollection
    {
    }

    public class BrushHierarchy
    {
        public object Brush { get; set; }
        public BrushHierarchyCollection Children { get; set; }
    }

    public class OlapAxisCell
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public object Cell { get; set; }
        public object RowTuple { get; set; }
        public object ColumnTuple { get; set; }
    }
}
