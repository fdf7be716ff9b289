// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Charting.LineSeries),
// which no registry here serves. The Chart draws it as a line through its points, in the series' Foreground
// when one is set on it, else in the series' colour.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class LineSeries : DataPointSeriesWithAxes
    {
    }
}
