/*
 * Observable collection of pie-chart elements that starts with three named slices valued 400, 200
 * and 100.
 */
using System.Collections.ObjectModel;
using PieChart;

namespace BPM2014.Modules.chart
{
    public class PieChartCollection: ObservableCollection<PieChartElement>
    {
        public PieChartCollection()
        {
            this.Add(new PieChartElement { Name = "Code", Value = 400 });
            this.Add(new PieChartElement { Name = "Comments", Value = 200 });
            this.Add(new PieChartElement { Name = "Whitespace", Value=100 });
        }
    }
}
