// Stand-in for the NationalInstruments.UI graph control, which cannot be had here; written for this
// project from its callers (ctlHarmCalcHistogram). Plot, axis and range types.
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public enum PlotFillMode { None, Lines }

    public enum LineStyle { Solid, None }

    /// <summary>AutoScaleLoose fits the range to the plotted data when drawing; Fixed keeps Range.</summary>
    public enum AxisMode { AutoScaleLoose, Fixed }

    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; }
        public double Maximum { get; }
    }

    /// <summary>Major ticks sit at Base + k * Interval when the axis has AutoSpacing off.</summary>
    public class AxisMajorDivisions
    {
        public double Base { get; set; }
        public double Interval { get; set; }
    }

    public abstract class Axis
    {
        public Range Range { get; set; } = new Range(0, 10);
        public AxisMode Mode { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool AutoSpacing { get; set; } = true;
        public AxisMajorDivisions MajorDivisions { get; } = new AxisMajorDivisions();
    }

    public class XAxis : Axis { }

    public class YAxis : Axis { }

    public class WaveformPlot
    {
        public PlotFillMode FillMode { get; set; }
        public LineStyle LineStyle { get; set; }
        public Color LineColor { get; set; } = Color.White;
        public Color LineToBaseColor { get; set; } = Color.White;
        public float LineToBaseWidth { get; set; } = 1;
        public bool ToolTipsEnabled { get; set; }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }

        internal double[] Data { get; private set; }
        internal double Start { get; private set; }
        internal double Increment { get; private set; }
        internal Control Graph { get; set; }

        /// <summary>Plots data[i] at x = start + i * increment and redraws the graph.</summary>
        public void PlotY(double[] data, double start, double increment)
        {
            Data = (double[])data.Clone();
            Start = start;
            Increment = increment;
            if (Graph != null)
            {
                Graph.Invalidate();
            }
        }
    }
}
