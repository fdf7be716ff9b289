using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using LinesSeries;
using PieChart;

namespace BPM2014.Modules.chart
{
    #region FR
    /// <summary>
    /// définie les meme propriités que le LinearSeries. En gros, le axislabels va fonctionner pour les deux types de chart.
    /// </summary>
    #endregion
    #region ENG
    /// <summary>
    /// Define the same propriety as Linearseries. en gros, the Axislabels will work with the two types of charts.
    /// </summary>
    #endregion
    public partial class guichetChart : UserControl
    {
        AxisLabelsGenerator axisX;
        /// <summary>
        /// These hide the UserControl sizes and set only the inner grid, so the control's own
        /// layout size stays unchanged.
        /// </summary>
        new public int Width { set { this.GridChart.Width = value; } }
        new public int Height { set { this.GridChart.Height = value; } }
        /// <summary>
        /// Chart of lines
        /// </summary>
        public LinearSeries LineSeriesChart;
        /// <summary>
        /// Chart of pies
        /// </summary>
        public PieSeries PieSeriesChart;


        /// <summary>
        /// Variable qui voit si le graph est en pie ou en lineaire
        /// </summary>
        private string Ischart = "";

        #region FR
        /// <summary>
        /// On doit spécifier l'axe X ou l'axe Y, ou le titre du graph
        /// </summary>
        /// <param name="label"></param>
        /// <param name="titre"></param>
        /// <param name="unitex"></param>
        /// <param name="unitey"></param>
        /// <param name="grapheTitle"></param>
        #endregion
        #region EDITED
        /// <summary>
        /// We have to specify the X axis or the Y axis, or the title of graph
        /// </summary>
        /// <param name="label"></param>
        /// <param name="titre"></param>
        /// <param name="unitex"></param>
        /// <param name="unitey"></param>
        /// <param name="grapheTitle"></param>
        #endregion
        public void SetLabels(Labels label, string titre, string unitex, string unitey,string grapheTitle)
        {
            // The X-axis labels are held by this control and the Y-axis labels by the line series.
            // Labels.axisY needs createChart(lines) to have run first, or LineSeriesChart is null.
            switch (label)
            {
                case Labels.axisX:
                    this.axisX.Label = titre;
                    this.axisX.Unit = unitex;
                    this.axisX.Title = grapheTitle;
                    break;
                case Labels.axisY:
                    LineSeriesChart.AxisLabelsY.Label = titre;
                    LineSeriesChart.AxisLabelsY.Unit = unitey;
                    LineSeriesChart.AxisLabelsY.Title = grapheTitle;
                    break;
            }
        }

        #region FR
        /// <summary>
        /// Générateur du graph courbe.
        /// pour l'instant, on peut plus s'occuper des axes Y 
        /// L'axeLabelsGenerator peut gerer les axes X de cette façon :
        /// - 01/01/2014
        /// - 12/2014
        /// - 2014
        /// </summary>
        /// <param name="xValue">la liste dates du graph</param>
        /// <param name="yValue">valeurs</param>
        /// <param name="legend">texte légende</param>
        /// <param name="type">empty : to make the LineSeries works with the axis
        /// day: to make the LineSeries works by day
        /// month to make the LineSeries works by month
        /// year to make the LineSeries works by year</param>
        #endregion
        #region EDITED
        /// <summary>
        /// settings the curva graph.
        /// Actually, we can't configure the axes of the LineSeries
        /// The axelablesGenerator can work with dates like that :
        /// - 01/01/2014
        /// - 12/2014
        /// - 2014
        /// </summary>
        /// <param name="xValue">list of dates to the graph</param>
        /// <param name="yValue">values</param>
        /// <param name="legend">legend text</param>
        /// <param name="type">empty : to make the LineSeries works with the axis
        /// day: to make the LineSeries works by day
        /// month to make the LineSeries works by month
        /// year to make the LineSeries works by year</param>
        #endregion
        public int createChart(List< DateTime> xValue, List<int> yValue,string legend, string Line_type)
        {
            // An unknown Line_type returns 1 and leaves the previous chart and axis unchanged.
            switch (Line_type)
            {
                case "empty":
                    axisX = new AxisLabelsGenerator(new IntervalTypeGenerator(Enumerates.Type.Empty));
                    break;
                case "day":
                    axisX = new AxisLabelsGenerator(new DayIntervalType());
                    break;
                case "month":
                    axisX = new AxisLabelsGenerator(new MonthIntervalTypeGenerator());
                    break;
                case "year":
                    axisX = new AxisLabelsGenerator(new YearIntervalTypeGenerator());
                    break;
                default:
                    return 1; //erreur
            }
            LineSeriesChart = new LinearSeries(xValue, yValue, legend, axisX, Colors.Orange, XPosition.Horizontal);
            GridChart.Children.Clear();
            GridChart.Children.Add(LineSeriesChart);
            // Ischart is set here, but the add and clear methods below do not check it. Calling a
            // line method after a pie chart uses the old or a null series.
            Ischart = "lines";
            return 0; //pas d'erreur
        }

        #region FR
        /// <summary>
        /// Génerateur du graph camembert
        /// </summary>
        /// <param name="collection">liste d'éléments</param>
        /// <param name="donut">type donut ou camembert??</param>
        #endregion
        #region EDITED
        /// <summary>
        /// Create a Pie chart
        /// </summary>
        /// <param name="collection">elements list</param>
        /// <param name="donut">donut or pie?</param>
        #endregion
        public void createChart(PieChartCollection collection, bool donut)
        {
            GridChart.Children.Clear();
            PieSeriesChart = new PieSeries(collection);
            PieSeriesChart.setDonut(donut);
            GridChart.Children.Add(PieSeriesChart);
            Ischart = "pie";
        }
        #region FR
        /// <summary>
        /// rajoute une valeur au graphique (actualiser à chaque semaine, tous les jours à minuit du dimanche, par exemple)
        /// </summary>
        /// <param name="xValue">date (après un certian temps)</param>
        /// <param name="yValue"> renommée de l'équipe ou autre (l'histoire est vouée à évoluer, en fonction des théories et des pratiques) </param>
        #endregion
        #region EDITED
        /// <summary>
        /// add a value to the graph( update every week, every day at sunday midnight, for exemple)
        /// </summary>
        /// <param name="xValue">date(after a certain time)</param>
        /// <param name="yValue">reputation team or an other information(i can evolute a lot with my ideas and i can evolute again)</param>
        #endregion
        public void addChart(DateTime xValue,int yValue)
        {
            LineSeriesChart.addValue(xValue, yValue);
        }

        #region FR
        /// <summary>
        /// rajoute une liste de valeurs sous forme de listes
        /// </summary>
        /// <param name="xValue">liste de dates</param>
        /// <param name="yValue">liste de  valeurs</param>
        #endregion
        #region EDITED
        /// <summary>
        /// add a list of values
        /// </summary>
        /// <param name="xValue">list of dates</param>
        /// <param name="yValue">lest of values</param>
        #endregion
        public void addChart(List<DateTime> xValue, List<int> yValue)
        {
            LineSeriesChart.addValue(xValue, yValue);
        }

        #region FR
        /// <summary>
        /// rajoute un ou plusieurs éléments au graph circulaire
        /// </summary>
        /// <param name="element">element à rajouter (label,valeur)</param>
        #endregion
        #region EDITED
        /// <summary>
        /// add one or more elements of circular graph
        /// </summary>
        /// <param name="element">element to add</param>
        #endregion
        public void addChart(PieChartElement element)
        {
            PieSeriesChart.collection.Add(element);
        }

        #region FR
        /// <summary>
        /// pour effacer les valeurs
        /// </summary>
        #endregion
        #region EDITED
        /// <summary>
        /// clear the chart (graphique linéaire)
        /// </summary>
        #endregion
        public void clearChart()
        {
            LineSeriesChart.clearChart();
        }


        #region
        /// <summary>
        /// set limits on the max
        /// </summary>
        /// <param name="maxValues"></param>
        #endregion
        #region general
        public void setLimitOfResults(int maxValues)
        {
            LineSeriesChart.setMaxlimits(maxValues);
        }
        #endregion
    }
}
