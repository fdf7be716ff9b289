// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Charting.ColumnSeries and
// ColumnDataPoint), which no registry here serves. The Chart draws one column per item; a column takes the
// Background that DataPointStyle gives its ColumnDataPoint (whose DataContext is the item), else the series' colour.
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class ColumnSeries : DataPointSeriesWithAxes
    {
        private Style _dataPointStyle;

        /// <summary>Style of the series' ColumnDataPoints, whose DataContext is their item.</summary>
        public Style DataPointStyle
        {
            get { return _dataPointStyle; }
            set { _dataPointStyle = value; Invalider(); }
        }

        /// <summary>Brush of the column of an item: the Background its styled data point gets, or null.</summary>
        internal Brush Couleur(object item)
        {
            if (_dataPointStyle == null)
                return null;
            ColumnDataPoint point = new ColumnDataPoint();
            point.DataContext = item;
            point.Style = _dataPointStyle;
            return point.Background;
        }
    }

    /// <summary>The column of one item of a ColumnSeries (styled through ColumnSeries.DataPointStyle).</summary>
    public class ColumnDataPoint : Control
    {
    }
}
