/*
 * Shows harmonic results as a bar chart. ShowHistogram copies the caller's arrays into fields and
 * then redraws. The toolbar buttons switch between views and choose a PCC row; each click redraws
 * from the stored fields. waveformPlot1 draws one bar per harmonic order, and waveformPlot2 draws
 * a single THD bar on its own axis pair. The constructor must call InitializeComponent before it
 * sets the buttons' checked states, because the buttons do not exist until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Text;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace ctlHarmCalcLib
{
    public class ctlHarmCalcHistogram : UserControl
    {
        #region Private Variables

        #region Required Designer Variables

        private IContainer components;
        private WaveformGraph waveformGraph1;
        private WaveformPlot waveformPlot1;
        private XAxis xAxis1;
        private YAxis yAxis1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbTHDA;
        private Panel panel1;
        private ToolStripButton tsbTHDLV;
        private ToolStripButton tsbTHDVPCC;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private WaveformPlot waveformPlot2;
        private XAxis xAxis2;
        private YAxis yAxis2;
        private ToolStripButton tsbALV;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbPCC1;
        private ToolStripButton tsbPCC2;
        private ToolStripButton tsbPCC3;
        private ToolStripSeparator toolStripSeparator4;

        #endregion

        //Amplitudes of LV harmonic currents (A)
        private double[] hAmpLV;

        //Harmonic voltages at the Points of Common Coupling (%)
        private double[,] hVolt;
        //THD of Nominal Current (%)
        private double nomCurrentTHD;
        //THD of Nominal Voltage at each PCC (%)
        private double[] nomVoltageTHD;
        //Number of Harmonics set to 25
        private bool isHarmonics25;
        //selected PCC
        private int selectedPCC;
        #endregion

        #region Dispose Method
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Designer Method
        /// <summary>
        /// Binds waveformPlot1 to xAxis1/yAxis1 (x range 0 to 50, bars 8 wide) and waveformPlot2 to
        /// the fixed xAxis2/yAxis2 (bars 16 wide, y range 0 to 100), and wires each toolbar button
        /// to its Click handler.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlHarmCalcHistogram));
            this.waveformGraph1 = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.waveformPlot2 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPCC1 = new System.Windows.Forms.ToolStripButton();
            this.tsbPCC2 = new System.Windows.Forms.ToolStripButton();
            this.tsbPCC3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbALV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTHDLV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTHDA = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTHDVPCC = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // waveformGraph1
            // 
            resources.ApplyResources(this.waveformGraph1, "waveformGraph1");
            this.waveformGraph1.Name = "waveformGraph1";
            this.waveformGraph1.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1,
            this.waveformPlot2});
            this.waveformGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1,
            this.xAxis2});
            this.waveformGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1,
            this.yAxis2});
            // 
            // waveformPlot1
            // 
            this.waveformPlot1.FillMode = NationalInstruments.UI.PlotFillMode.Lines;
            this.waveformPlot1.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.waveformPlot1.LineToBaseColor = System.Drawing.Color.Lime;
            this.waveformPlot1.LineToBaseWidth = 8;
            this.waveformPlot1.ToolTipsEnabled = true;
            this.waveformPlot1.XAxis = this.xAxis1;
            this.waveformPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.AutoSpacing = false;
            this.xAxis1.MajorDivisions.Base = 1D;
            this.xAxis1.MajorDivisions.Interval = 2D;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0, 50);
            // 
            // yAxis1
            // 
            this.yAxis1.Range = new NationalInstruments.UI.Range(0D, 100D);
            // 
            // waveformPlot2
            // 
            this.waveformPlot2.FillMode = NationalInstruments.UI.PlotFillMode.Lines;
            this.waveformPlot2.LineColor = System.Drawing.Color.OrangeRed;
            this.waveformPlot2.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.waveformPlot2.LineToBaseColor = System.Drawing.Color.Yellow;
            this.waveformPlot2.LineToBaseWidth = 16;
            this.waveformPlot2.ToolTipsEnabled = true;
            this.waveformPlot2.XAxis = this.xAxis2;
            this.waveformPlot2.YAxis = this.yAxis2;
            // 
            // xAxis2
            // 
            this.xAxis2.AutoSpacing = false;
            this.xAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // yAxis2
            // 
            this.yAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis2.Range = new NationalInstruments.UI.Range(0D, 100D);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPCC1,
            this.tsbPCC2,
            this.tsbPCC3,
            this.toolStripSeparator4,
            this.tsbALV,
            this.toolStripSeparator1,
            this.tsbTHDLV,
            this.toolStripSeparator2,
            this.tsbTHDA,
            this.toolStripSeparator3,
            this.tsbTHDVPCC});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbPCC1
            // 
            this.tsbPCC1.CheckOnClick = true;
            this.tsbPCC1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbPCC1, "tsbPCC1");
            this.tsbPCC1.Name = "tsbPCC1";
            this.tsbPCC1.Click += new System.EventHandler(this.tsbPCC1_Click);
            // 
            // tsbPCC2
            // 
            this.tsbPCC2.CheckOnClick = true;
            this.tsbPCC2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbPCC2, "tsbPCC2");
            this.tsbPCC2.Name = "tsbPCC2";
            this.tsbPCC2.Click += new System.EventHandler(this.tsbPCC2_Click);
            // 
            // tsbPCC3
            // 
            this.tsbPCC3.CheckOnClick = true;
            this.tsbPCC3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbPCC3, "tsbPCC3");
            this.tsbPCC3.Name = "tsbPCC3";
            this.tsbPCC3.Click += new System.EventHandler(this.tsbPCC3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbALV
            // 
            resources.ApplyResources(this.tsbALV, "tsbALV");
            this.tsbALV.Name = "tsbALV";
            this.tsbALV.Click += new System.EventHandler(this.tsbALV_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbTHDLV
            // 
            resources.ApplyResources(this.tsbTHDLV, "tsbTHDLV");
            this.tsbTHDLV.Name = "tsbTHDLV";
            this.tsbTHDLV.Click += new System.EventHandler(this.tsbTHDLV_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbTHDA
            // 
            resources.ApplyResources(this.tsbTHDA, "tsbTHDA");
            this.tsbTHDA.Name = "tsbTHDA";
            this.tsbTHDA.Click += new System.EventHandler(this.tsbTHDA_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbTHDVPCC
            // 
            resources.ApplyResources(this.tsbTHDVPCC, "tsbTHDVPCC");
            this.tsbTHDVPCC.Name = "tsbTHDVPCC";
            this.tsbTHDVPCC.Click += new System.EventHandler(this.tsbTHDVPCC_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ctlHarmCalcHistogram
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.waveformGraph1);
            this.Controls.Add(this.panel1);
            this.Name = "ctlHarmCalcHistogram";
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// This field initializer runs before the constructor body, so DisplayHistogram can read
        /// axis captions from it on any later call.
        /// </summary>
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ctlHarmCalcLib.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// The sizes fix the model at 50 harmonic orders and 3 PCC rows, and ShowHistogram's copy
        /// loop depends on them. At start the control shows current amplitudes and current THD for
        /// PCC1.
        /// </summary>
        public ctlHarmCalcHistogram()
        {
            InitializeComponent();

            //variables initialization
            hAmpLV = new double[50];
            hVolt = new double[3, 50];
            nomCurrentTHD = 0;
            nomVoltageTHD = new double[3];
            isHarmonics25 = true;

            //tool strip initalization
            tsbALV.Checked = true;
            tsbTHDA.Checked = true;
            selectedPCC = 0;
            tsbPCC1.Checked = true;
            tsbPCC2.Checked = false;
            tsbPCC3.Checked = false;
        }

        /// <summary>
        /// The panel fills the area below the toolbar, and the graph sits 9 px narrower and 8 px
        /// shorter than the panel. Example: height 400, width 600 and a toolbar 25 high give a
        /// 599x374 panel and a 590x366 graph.
        /// </summary>
        public void ResizeControls(int ClientHeight, int ClientWidth)
        {
            panel1.Size = new Size(ClientWidth - 1, ClientHeight - toolStrip1.Height - 1);
            waveformGraph1.Size = new Size(ClientWidth - 10, ClientHeight - toolStrip1.Height - 9);
        }

        /// <summary>
        /// hALV, hV1, hV2 and hV3 each need at least 50 elements. A shorter array throws partway
        /// through the loop and leaves the fields partly overwritten. Because the values are
        /// copied, later changes to the caller's arrays do not reach the chart until the next call.
        /// </summary>
        public void ShowHistogram(double[] hALV, double[] hV1, double[] hV2, double[] hV3,
            double nomCTHD, double nomVTHD1, double nomVTHD2, double nomVTHD3, bool isH25, bool isUS, int source)
        {

            // The PCC buttons show only when isUS is true and source is not 3. Hiding them leaves
            // selectedPCC unchanged, so the row chosen earlier still drives the voltage views.
            if (!isUS || (isUS && source == 3))
            {
                tsbPCC1.Visible = false;
                tsbPCC2.Visible = false;
                tsbPCC3.Visible = false;
            }
            else
            {
                tsbPCC1.Visible = true;
                tsbPCC2.Visible = true;
                tsbPCC3.Visible = true;
            }

            for (int i = 0; i < 50; i++)
            {
                this.hAmpLV[i] = hALV[i];
                this.hVolt[0, i] = hV1[i];
                this.hVolt[1, i] = hV2[i];
                this.hVolt[2, i] = hV3[i];
            }

            this.nomCurrentTHD = nomCTHD;
            this.nomVoltageTHD[0] = nomVTHD1;
            this.nomVoltageTHD[1] = nomVTHD2;
            this.nomVoltageTHD[2] = nomVTHD3;
            this.isHarmonics25 = isH25;

            //display histogram;
            DisplayHistogram();
        }
        #region Plotting Method
        /// <summary>
        /// Redraws both plots from the stored fields and the current checked states. A plot keeps
        /// its old data if neither button of its pair is checked.
        /// </summary>
        private void DisplayHistogram()
        {
            xAxis1.Caption = rm.GetString("StrBasic14");
            xAxis2.Visible = false;

            if (tsbTHDLV.Checked)
            {
                yAxis1.Caption = rm.GetString("StrBasic4");
                // In 25-harmonic mode indices 0 to 25 give 26 points. PlotY with start 0 and
                // increment 1 puts element i at x = i, so each bar sits at its harmonic order.
                if (isHarmonics25)
                {
                    double[] axisHarmonicVoltages = new double[26];
                    axisHarmonicVoltages.Initialize();
                    for (int i = 0; i < 26; i++)
                    {
                        axisHarmonicVoltages[i] = hVolt[selectedPCC, i];
                    }
                    waveformPlot1.PlotY(axisHarmonicVoltages, 0, 1);
                }
                else
                {
                    double[] axisHarmonicVoltages = new double[50];
                    axisHarmonicVoltages.Initialize();
                    for (int i = 0; i < 50; i++)
                    {
                        axisHarmonicVoltages[i] = hVolt[selectedPCC, i];
                    }
                    waveformPlot1.PlotY(axisHarmonicVoltages, 0, 1);
                }
            }
            else if (tsbALV.Checked)
            {
                yAxis1.Caption = rm.GetString("StrBasic2");
                if (isHarmonics25)
                {
                    double[] axisHarmonicCurrent = new double[26];
                    axisHarmonicCurrent.Initialize();
                    for (int i = 0; i < 26; i++)
                    {
                        axisHarmonicCurrent[i] = hAmpLV[i];
                    }
                    waveformPlot1.PlotY(axisHarmonicCurrent, 0, 1);
                }
                else
                {
                    double[] axisHarmonicCurrent = new double[50];
                    axisHarmonicCurrent.Initialize();
                    for (int i = 0; i < 50; i++)
                    {
                        axisHarmonicCurrent[i] = hAmpLV[i];
                    }
                    waveformPlot1.PlotY(axisHarmonicCurrent, 0, 1);
                }
            }

            // The THD bar uses a two-element array whose second entry stays 0. This draws one bar
            // at x = 0 and a zero-height point at x = 1 on the hidden xAxis2.
            if (tsbTHDA.Checked)
            {
                double[] axisNominalCurrentTHD = new double[2];
                axisNominalCurrentTHD.Initialize();
                axisNominalCurrentTHD[0] = nomCurrentTHD;
                yAxis2.Caption = rm.GetString("StrBasic12");
                waveformPlot2.PlotY(axisNominalCurrentTHD, 0, 1);

            }
            else if (tsbTHDVPCC.Checked)
            {
                double[] axisNominalVoltageTHD = new double[2];
                axisNominalVoltageTHD.Initialize();
                // The voltage THD follows the same selectedPCC row as the harmonic-voltage bars.
                axisNominalVoltageTHD[0] = nomVoltageTHD[selectedPCC];
                yAxis2.Caption = rm.GetString("StrBasic13");
                waveformPlot2.PlotY(axisNominalVoltageTHD, 0, 1);
            }
        }
        #endregion

        #region ToolStrip Events
        /// <summary>
        /// tsbALV and tsbTHDLV have no CheckOnClick, so this handler and its partner set both
        /// states, and the pair works like radio buttons.
        /// </summary>
        private void tsbALV_Click(object sender, EventArgs e)
        {
            tsbALV.Checked = true;
            tsbTHDLV.Checked = false;
            DisplayHistogram();
        }

        private void tsbTHDLV_Click(object sender, EventArgs e)
        {
            tsbALV.Checked = false;
            tsbTHDLV.Checked = true;
            DisplayHistogram();
        }

        /// <summary>
        /// The tsbTHDA/tsbTHDVPCC pair works the same way for the THD bar: exactly one stays
        /// checked after any click.
        /// </summary>
        private void tsbTHDA_Click(object sender, EventArgs e)
        {
            tsbTHDA.Checked = true;
            tsbTHDVPCC.Checked = false;
            DisplayHistogram();
        }

        private void tsbTHDVPCC_Click(object sender, EventArgs e)
        {           
            tsbTHDA.Checked = false;
            tsbTHDVPCC.Checked = true;
            DisplayHistogram();
        }

        /// <summary>
        /// The PCC buttons use CheckOnClick, which toggles the state before Click is raised.
        /// Setting Checked explicitly here keeps an already-selected button checked when it is
        /// clicked again.
        /// </summary>
        private void tsbPCC1_Click(object sender, EventArgs e)
        {
            selectedPCC = 0;
            tsbPCC1.Checked = true;
            tsbPCC2.Checked = false;
            tsbPCC3.Checked = false;
            DisplayHistogram();
        }

        /// <summary>
        /// Index 1 selects the second row of hVolt and nomVoltageTHD.
        /// </summary>
        private void tsbPCC2_Click(object sender, EventArgs e)
        {
            selectedPCC = 1;
            tsbPCC1.Checked = false;
            tsbPCC2.Checked = true;
            tsbPCC3.Checked = false;
            DisplayHistogram();
        }

        /// <summary>
        /// Index 2 is the last valid row, because both arrays are sized for three PCCs.
        /// </summary>
        private void tsbPCC3_Click(object sender, EventArgs e)
        {
            selectedPCC = 2;
            tsbPCC1.Checked = false;
            tsbPCC2.Checked = false;
            tsbPCC3.Checked = true;
            DisplayHistogram();
        }
        #endregion
    }
}
