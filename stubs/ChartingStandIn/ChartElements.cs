// Replacement of System.Windows.Forms.DataVisualization.Charting (not the framework's assembly): the chart's
// parts and collections (series, data points, chart areas, axes, legends, titles), only the members the
// statistics windows use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Spline, Bar, Column, Area, Pie, Doughnut }

    public enum AxisType { Primary, Secondary }

    public enum ChartColorPalette { BrightPastel, EarthTones }

    /// <summary>Collection that tells its chart to redraw when it changes.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart m_chart;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }

        internal void Changed() { if (m_chart != null) m_chart.Invalidate(); }
    }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[] { 0 }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";

        public void SetValueY(params object[] yValue)
        {
            double[] werte = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
                werte[i] = Convert.ToDouble(yValue[i]);
            YValues = werte;
        }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }

        /// <summary>X may be a number, a date or a text (a text becomes the axis label).</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint dp = new DataPoint();
            if (xValue is DateTime d)
            {
                dp.XValue = d.ToOADate();
                dp.AxisLabel = d.ToShortDateString();
            }
            else if (xValue is IConvertible && !(xValue is string) && xValue != null)
                dp.XValue = Convert.ToDouble(xValue);
            else
                dp.AxisLabel = xValue == null ? "" : xValue.ToString();
            dp.SetValueY(yValue);
            Add(dp);
            return Count - 1;
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
        }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>
        /// XAxisType and YAxisType are stored but never read when drawing. Every series shares one
        /// value axis, whereas the framework plots a series set to Secondary against the secondary
        /// axis.
        /// </summary>
        public AxisType XAxisType { get; set; } = AxisType.Primary;
        public AxisType YAxisType { get; set; } = AxisType.Primary;
        public bool IsValueShownAsLabel { get; set; }
        public bool IsXValueIndexed { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series s = new Series(name);
            s.Points.m_chart = m_chart;
            Add(s);
            return s;
        }
    }

    public class CustomLabel
    {
    }

    public class StripLine
    {
    }

    public class Axis
    {
        public Axis()
        {
            // These lists are kept, but the drawing never reads them, so custom labels and strip
            // lines do not appear. The framework draws custom labels along the axis and strip
            // lines across the plot area.
            CustomLabels = new ChartElementCollection<CustomLabel>();
            StripLines = new ChartElementCollection<StripLine>();
        }

        public ChartElementCollection<CustomLabel> CustomLabels { get; private set; }
        public ChartElementCollection<StripLine> StripLines { get; private set; }
    }

    public class ChartArea
    {
        public ChartArea() { AxisX = new Axis(); }

        public string Name { get; set; } = "";
        public Axis AxisX { get; private set; }
    }

    public class Legend
    {
        public string Name { get; set; } = "";
    }

    public class Title
    {
        public Title(string text) { Text = text; }

        public string Text { get; set; }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        public Title Add(string text)
        {
            Title t = new Title(text);
            Add(t);
            return t;
        }
    }

    /// <summary>Prints the chart on one page, scaled to the margins.</summary>
    public class PrintingManager
    {
        private readonly Chart m_chart;

        internal PrintingManager(Chart chart) { m_chart = chart; }

        public void Print(bool showPrintDialog)
        {
            using (System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument())
            {
                doc.DocumentName = m_chart.Titles.Count > 0 ? m_chart.Titles[0].Text : m_chart.Text;
                // The page is always set to landscape. The framework's PrintingManager keeps the
                // printer's default orientation.
                doc.DefaultPageSettings.Landscape = true;
                doc.PrintPage += (s, e) =>
                {
                    m_chart.Zeichnen(e.Graphics, e.MarginBounds);
                    e.HasMorePages = false;
                };
                if (showPrintDialog)
                {
                    using (PrintDialog dlg = new PrintDialog { Document = doc, UseEXDialog = true })
                    {
                        if (dlg.ShowDialog(m_chart.FindForm()) != DialogResult.OK)
                            return;
                    }
                }
                doc.Print();
            }
        }
    }
}
