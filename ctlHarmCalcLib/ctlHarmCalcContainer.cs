/*
 * Hosts the harmonic calculator's pages behind a toolbar: job details, one of two system-input
 * pages, results and a histogram. Child pages report each edit through events, and this control
 * keeps a copy of every value. The Results button pushes those copies into the results page and
 * pulls the computed harmonic arrays back for the graph and the printout. The "USA" user type
 * selects the US input page and the US code paths throughout. On the US path each system edit
 * reruns CalculateFaultLevels. Printing copies the assessment tables out of the results page, then
 * emits pages as PrintPage advances pageNo and three static flags.
 */
using System;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

using NationalInstruments.UI;

namespace ctlHarmCalcLib
{
	/// <summary>
	/// The host sizes this control through ResizeControls, which gives every child page the same
	/// area. The host can listen to PageFocus, PrintEnable and OptionsEnable to follow page
	/// changes, and can start printing through PrintTheResults.
	/// </summary>
	public class ctlHarmCalcContainer : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies every localized string used here: page titles, error messages and each printed
		/// label. They come from the Properties.Resources table embedded in this assembly.
		/// GetString returns null for a key the table lacks.
		/// </summary>
		private ResourceManager rm = new ResourceManager("ctlHarmCalcLib.Properties.Resources",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// The page buttons behave as a radio group: each click handler checks its own button and
		/// unchecks all the others. Print and Help only run an action.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbJobInfo;
		private System.Windows.Forms.ToolStripButton tsbSysInfo;
		private System.Windows.Forms.ToolStripButton tsbResults;
		private System.Windows.Forms.ToolStripButton tsbGraph;
		private System.Windows.Forms.ToolStripButton tsbPrint;
		/// <summary>
		/// System-information page for users whose type is not "USA". It is hidden whenever
		/// userType is "USA".
		/// </summary>
		private ctlHarmCalc ctlHarmCalc1;
		/// <summary>
		/// Computes and shows the results. Its events report load, pulse and existing-level edits
		/// back to this control, and its query methods supply the tables printed in the
		/// assessments.
		/// </summary>
		private ctlHarmCalcResults ctlHarmCalcResults1;
		private ctlHarmCalcJobInfo ctlHarmCalcJobInfo1;
		/// <summary>
		/// Draws the histogram from the arrays passed in tsbGraph_Click. It keeps nothing of this
		/// control's state.
		/// </summary>
		private ctlHarmCalcHistogram ctlHarmCalcHistogram1;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		/// <summary>
		/// InitializeComponent binds this dialog to printDocument1, so the printer chosen in the
		/// dialog is the one Print then uses.
		/// </summary>
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		/// <summary>
		/// System-information page for "USA" users. Only one of this page and ctlHarmCalc1 is shown
		/// when the system-information button is checked.
		/// </summary>
		private ctlUSsystemInfo ctlUSsystemInfo1;

		/// <summary>
		/// Raised with the localized title of the page just shown. It is invoked without a null
		/// check, so the host must subscribe before any page change. ClearSystemInfo does not raise
		/// it while the constructor runs.
		/// </summary>
		public delegate void ControlFocusEventHandler(string strTitle);
		public event ControlFocusEventHandler PageFocus;
		public delegate void EnableMenuItemEventHandler(bool enable);
		/// <summary>
		/// PrintEnable is raised true only when Results succeeds, and false from the job page, the
		/// system page and ClearSystemInfo. OptionsEnable is raised only by ClearSystemInfo, with
		/// true for US users.
		/// </summary>
		public event EnableMenuItemEventHandler PrintEnable;
		public event EnableMenuItemEventHandler OptionsEnable;

		/// <summary>
		/// Becomes true once dlgHelp exists, so later Help clicks show the same dialog again.
		/// </summary>
		private bool bHelpLoaded = false;

		/// <summary>
		/// The value "USA" selects the US input page, the US results calls and the US print layout.
		/// Any other value takes the other paths. It is read once in the constructor and never
		/// changes afterwards.
		/// </summary>
		private string userType;
		/// <summary>
		/// Supply source. When isUtility is true the source is a utility; otherwise isHVGen picks
		/// an HV generator over an LV generator. Only the US page sets isHVGen. Many methods fold
		/// the pair into genType 1, 2 or 3.
		/// </summary>
		private bool isUtility;
		private bool isHVGen;
		private bool isFiftyHz;
		/// <summary>
		/// isHarmonics25 is the calculation choice passed to the results page. printHarmonics25
		/// sets the print layout: true prints nine columns up to order 25 on a portrait page, false
		/// prints seventeen columns up to order 49 on a landscape page. For non-US users the
		/// harmonics check box sets both fields. US users set the print layout through SetOptions.
		/// </summary>
		private bool isHarmonics25;
		private bool printHarmonics25;
		private bool isPCC1; // if true PCC is MV (PCC1), if false PCC is LV (PCC2)
		private bool bGotReactors;
		private bool isMetric;
		private double fGeneratorRating;
		private double fSubTransReact;
		/// <summary>
		/// On both generator paths, CalculateFaultLevels copies this estimate into fFaultLevel as
		/// the PCC1 level.
		/// </summary>
		private double fEstFaultLevel;
		/// <summary>
		/// Fault levels at PCC1, PCC2 and a third point. On the US path CalculateFaultLevels always
		/// derives fFaultLevel3. It also derives fFaultLevel2, except when the PCC2 method is 0, in
		/// which case the entered value is kept.
		/// </summary>
		private double fFaultLevel;
		private double fFaultLevel2;
		private double fFaultLevel3;
		private double nPrimaryVoltage;
		private double nSecondaryVoltage;
		private int calcMethodPCC1; // 0 = fault level, 1 = xfrmr impedance, 2 = short circuit current
		private int calcMethodPCC2;
		private double ratingPCC1;
		private double ratingPCC2;
		private double pctImpedancePCC1;
		private double pctImpedancePCC2;
		private double secVoltsPCC1;
		private double secVoltsPCC2;
		private double sccPCC1;
		private double sccPCC2;
		/// <summary>
		/// Lengths as entered: metres when isMetric is true, otherwise feet. They are converted to
		/// metres only inside CalculateFaultLevels and are printed in the entered unit.
		/// </summary>
		private double cableLen1;
		private double cableLen2;
		private double genOutputHV; // options for U.S. gen output
		private double genOutputLV;

		/// <summary>
		/// One comma-separated string per drive grid row. It is taken from the input page when
		/// Results is clicked and parsed again for page 1 of the printout.
		/// </summary>
		private string[] driveData;
		/// <summary>
		/// Sixteen job fields read from the job page. Entry 10 goes to SetJobName on the input
		/// page, and the page header prints entries 0 to 10, 12 and 13. The job notes come from
		/// entry 15.
		/// </summary>
		private string[] jobData;
		/// <summary>
		/// True only while the constructor runs. It stops ClearSystemInfo from raising the host
		/// events and stops CalculateFaultLevels from showing validation messages.
		/// </summary>
		private bool bInitialising;
		
		/// <summary>
		/// Each array has fifty entries indexed by harmonic order, so index 1 is the fundamental.
		/// The print routines read only indices 1, 5, 7, 11 and so on up to 49. The results page
		/// fills the arrays through the ref parameters of GetDriveHarmonics or GetUSDriveHarmonics.
		/// </summary>
		private double[] harmCurrentLV;
		private double[] harmCurrentMVHV;
		private double[] harmVoltagePCC;
		private double[] harmVoltagePCC2;
		private double[] harmVoltagePCC3;
		private double rmsCurrentLV;
		private double rmsHarmCurrentLV;
		private double rmsCurrentHV;
		private double rmsHarmCurrentHV;
		private double nomCurrentTHD;
		private double nomVoltageTHD;
		private double nomVoltageTHD2;
		private double nomVoltageTHD3;
		
		/// <summary>
		/// Per-order copies of the 25 rows of the G5/4 table returned by GetG54Harmonics.
		/// PrintTheResults fills them in the order they are declared here, from limitTable7 (row 0)
		/// to levelXHV (row 24). PrintG54Assessment prints them.
		/// </summary>
		private double[] limitTable7;
		private double[] limitTable121;
		private double[] limitTable122;
		private double[] corrLimit;
		private double[] margin;
		private double[] margin2;
		private double[] margin3;
		private double[] margin4;
		private double[] margin5;
		private double[] t12limit6;
		private double[] t12limit11;
		private double[] t12limit20;
		private double[] t12limit22;
		private double[] hVoltScale;
		private double[] hVoltSRSS;
		private double[] hVoltScaleMV;
		private double[] hVoltSRSSMV;
		private double[] hVoltSRSS3;
		private double[] totalThdLV;
		private double[] totalThdMV;
		private double[] totalLevelS3;
		private double[] levelLV;
		private double[] levelMV;
		private double[] levelHV;
		private double[] levelXHV;
		/// <summary>
		/// Single totals returned along with the G5/4 table, printed one for each of the three
		/// stages.
		/// </summary>
		private double totalTHD;
		private double totalTHD2;
		private double totalTHD3;

		/// <summary>
		/// Existing background levels entered on the results page, one array per stage. The
		/// New...Levels handlers replace these references with the arrays the results page sends.
		/// </summary>
		private double[] harmExistingLV;
		private double[] harmExistingMV;
		private double[] harmExistingS3;

		/// <summary>
		/// Load inputs for the two PCCs, edited on the results page. The US path hands them back to
		/// that page through SetUSSystemInfo at each Results click.
		/// </summary>
		private double maxLoadDemand;
		private double maxLoadDemand2;
		private double motorLoadPCC1;
		private double motorLoadPCC2;
		private double linearLoadPCC1;
		private double linearLoadPCC2;
		/// <summary>
		/// Method choices made on the results page for PCC1 and PCC2. They are stored only to be
		/// passed back to SetUSSystemInfo and GetLoadData.
		/// </summary>
		private bool cMethod1;
		private bool cMethod2;
		private int pPulse; // no. of pulses for PCC1
		private int pPulse2; // no. of pulses for PCC2
		/// <summary>
		/// Existing voltage levels with one row per PCC (0 to 2) by harmonic order. The IEEE print
		/// reads the row of the PCC being printed, and NewIeeeLevels writes only row 0.
		/// </summary>
		private double[,] harmExistingVolts;
		/// <summary>
		/// One value per PCC, read at index iIeeePCC - 1 when the IEEE pages are printed.
		/// </summary>
		private double[] rsc;
		private double[] shortCircuitCurrent;

		// IEEE results:
		private double[,] ieeelim;
		/// <summary>
		/// ieeelim holds five limit rows that every IEEE page prints unchanged. The two-dimensional
		/// arrays from appLimits to voltnom hold one row per PCC, while ieeeLim2 is a single row
		/// shared by all PCCs.
		/// </summary>
		private double[] ieeeLim2;
		private double[,] appLimits;
		private double[,] relCurrent;
		private double[,] ieeeMargin;
		private double[,] ieeeMargin2;
		private double[,] voltnom;
		// end of IEEE results

		// IEC results:
		private double[,] ieclim;
		/// <summary>
		/// ieclim holds four limit rows. On the US layout the margin and voltage arrays with no
		/// suffix, suffix 2 and suffix 3 belong to PCC 1, 2 and 3. The other layout prints
		/// iecMargin and iecMargin2, plus the THD held in iecvnom[1].
		/// </summary>
		private double[] iecMargin;
		private double[] iecMargin2;
		private double[] iecMargin3;
		private double[] iecvnom;
		private double[] iecvnom2;
		private double[] iecvnom3;
		// end of IEC results

		private static bool bG54Printed;
		/// <summary>
		/// These flags are static, so every instance of the control shares them. A flag becomes
		/// true once its assessment has printed or is not selected. PrintPage resets all three when
		/// the last page is done.
		/// </summary>
		private static bool bIeeePrinted;
		private static bool bIecPrinted;
		private int iIeeePCC; // 1 = PCC1, 2 = PCC2, 3 = PCC3, for U.S. version
		
		/// <summary>
		/// Created once in the constructor and reused on every page. The fonts with suffix 2 are
		/// 8-point and draw most table text; the others are 10-point and draw headings and bold
		/// cells.
		/// </summary>
		private Font smallFont;
		private Font smallFont2;
		private Font smallBoldFont;
		private Font smallBoldFont2;
		private Font smallItalicFont;
		private Font smallItalicFont2;
		private Font smallBoldItalicFont;
		private int smallHeight;
		private int smallHeight2;
		/// <summary>
		/// Shared alignment for the harmonic cells. The header code switches it to centred for the
		/// order numbers, then to right-and-bottom aligned for the values. Each routine therefore
		/// works with whatever alignment the previous drawing left.
		/// </summary>
		private StringFormat stringFormat;
		private int pageNo;
		/// <summary>
		/// Cells of the harmonic columns. X starts at 240 and steps by 50 up to 1050; the first
		/// cell is 60 wide and the rest 49. X is offset by the page's left margin when a table
		/// starts, and Y moves down one smallHeight per FeedLine. Cells 10 to 17 are used only when
		/// printHarmonics25 is false.
		/// </summary>
		private Rectangle rectHarm1;
		private Rectangle rectHarm2;
		private Rectangle rectHarm3;
		private Rectangle rectHarm4;
		private Rectangle rectHarm5;
		private Rectangle rectHarm6;
		private Rectangle rectHarm7;
		private Rectangle rectHarm8;
		private Rectangle rectHarm9;
		private Rectangle rectHarm10;
		private Rectangle rectHarm11;
		private Rectangle rectHarm12;
		private Rectangle rectHarm13;
		private Rectangle rectHarm14;
		private Rectangle rectHarm15;
		private Rectangle rectHarm16;
		private Rectangle rectHarm17;
		
		/// <summary>
		/// Created on the first Help click and kept for the life of the control.
		/// </summary>
		private DlgHelp dlgHelp;

		/// <summary>
		/// Disposes the designer components, then calls the base Dispose, which disposes the child
		/// controls added to this control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlHarmCalcContainer));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbJobInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbSysInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbResults = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbGraph = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.ctlUSsystemInfo1 = new ctlHarmCalcLib.ctlUSsystemInfo();
			this.ctlHarmCalcResults1 = new ctlHarmCalcLib.ctlHarmCalcResults();
			this.ctlHarmCalc1 = new ctlHarmCalcLib.ctlHarmCalc();
			this.ctlHarmCalcJobInfo1 = new ctlHarmCalcLib.ctlHarmCalcJobInfo();
			this.ctlHarmCalcHistogram1 = new ctlHarmCalcLib.ctlHarmCalcHistogram();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbJobInfo,
            this.toolStripSeparator1,
            this.tsbSysInfo,
            this.toolStripSeparator2,
            this.tsbResults,
            this.toolStripSeparator3,
            this.tsbGraph,
            this.toolStripSeparator4,
            this.tsbPrint,
            this.toolStripSeparator5,
            this.tsbHelp});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tsbJobInfo
			// 
			resources.ApplyResources(this.tsbJobInfo, "tsbJobInfo");
			this.tsbJobInfo.Name = "tsbJobInfo";
			this.tsbJobInfo.Click += new System.EventHandler(this.tsbJobInfo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsbSysInfo
			// 
			resources.ApplyResources(this.tsbSysInfo, "tsbSysInfo");
			this.tsbSysInfo.Name = "tsbSysInfo";
			this.tsbSysInfo.Click += new System.EventHandler(this.tsbSysInfo_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsbResults
			// 
			resources.ApplyResources(this.tsbResults, "tsbResults");
			this.tsbResults.Name = "tsbResults";
			this.tsbResults.Click += new System.EventHandler(this.tsbResults_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tsbGraph
			// 
			resources.ApplyResources(this.tsbGraph, "tsbGraph");
			this.tsbGraph.Name = "tsbGraph";
			this.tsbGraph.Click += new System.EventHandler(this.tsbGraph_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// tsbPrint
			// 
			resources.ApplyResources(this.tsbPrint, "tsbPrint");
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			this.printDialog1.UseEXDialog = true;
			// 
			// printDocument1
			// 
			this.printDocument1.DocumentName = "Contoso Harmonic Calculator Results";
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// ctlUSsystemInfo1
			// 
			resources.ApplyResources(this.ctlUSsystemInfo1, "ctlUSsystemInfo1");
			this.ctlUSsystemInfo1.Name = "ctlUSsystemInfo1";
			this.ctlUSsystemInfo1.SecondaryChangedPCC1 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_SecondaryChangedPCC1);
			this.ctlUSsystemInfo1.GenSecondaryChangedLV += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_GenSecondaryChangedLV);
			this.ctlUSsystemInfo1.ReactorChanged += new ctlHarmCalcLib.ctlUSsystemInfo.CheckChangedEventHandler(this.ctlUSsystemInfo1_ReactorChanged);
			this.ctlUSsystemInfo1.EstimatedFaultLevelChanged += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_EstimatedFaultLevelChanged);
			this.ctlUSsystemInfo1.CalcMethodChangedPCC2 += new ctlHarmCalcLib.ctlUSsystemInfo.IntChangedEventHandler(this.ctlUSsystemInfo1_CalcMethodChangedPCC2);
			this.ctlUSsystemInfo1.CableLen1Changed += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_CableLen1Changed);
			this.ctlUSsystemInfo1.XfrmrRatingChangedPCC2 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_XfrmrRatingChangedPCC2);
			this.ctlUSsystemInfo1.FaultLevelChangedPCC1 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_FaultLevelChangedPCC1);
			this.ctlUSsystemInfo1.FaultLevelChangedPCC2 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_FaultLevelChangedPCC2);
			this.ctlUSsystemInfo1.GeneratorSubTransChanged += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_GeneratorSubTransChanged);
			this.ctlUSsystemInfo1.CableLen2Changed += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_CableLen2Changed);
			this.ctlUSsystemInfo1.SourceChanged += new ctlHarmCalcLib.ctlUSsystemInfo.SourceChangedEventHandler(this.ctlUSsystemInfo1_SourceChanged);
			this.ctlUSsystemInfo1.CalcMethodChangedPCC1 += new ctlHarmCalcLib.ctlUSsystemInfo.IntChangedEventHandler(this.ctlUSsystemInfo1_CalcMethodChangedPCC1);
			this.ctlUSsystemInfo1.GeneratorRatingChanged += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_GeneratorRatingChanged);
			this.ctlUSsystemInfo1.GenSecondaryChangedHV += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_GenSecondaryChangedHV);
			this.ctlUSsystemInfo1.ImpedanceChangedPCC1 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_ImpedanceChangedPCC1);
			this.ctlUSsystemInfo1.SccChangedPCC1 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_SccChangedPCC1);
			this.ctlUSsystemInfo1.SecondaryChangedPCC2 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_SecondaryChangedPCC2);
			this.ctlUSsystemInfo1.ImpedanceChangedPCC2 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_ImpedanceChangedPCC2);
			this.ctlUSsystemInfo1.FrequencyChanged += new ctlHarmCalcLib.ctlUSsystemInfo.CheckChangedEventHandler(this.ctlUSsystemInfo1_FrequencyChanged);
			this.ctlUSsystemInfo1.SccChangedPCC2 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_SccChangedPCC2);
			this.ctlUSsystemInfo1.XfrmrRatingChangedPCC1 += new ctlHarmCalcLib.ctlUSsystemInfo.ValueChangedEventHandler(this.ctlUSsystemInfo1_XfrmrRatingChangedPCC1);
			// 
			// ctlHarmCalcResults1
			// 
			resources.ApplyResources(this.ctlHarmCalcResults1, "ctlHarmCalcResults1");
			this.ctlHarmCalcResults1.Name = "ctlHarmCalcResults1";
			this.ctlHarmCalcResults1.PulseChanged += new ctlHarmCalcLib.ctlHarmCalcResults.intValueChangedEventHandler(this.ctlHarmCalcResults1_PulseChanged);
			this.ctlHarmCalcResults1.LinearLoad2Changed += new ctlHarmCalcLib.ctlHarmCalcResults.doubleValueChangedEventHandler(this.ctlHarmCalcResults1_LinearLoad2Changed);
			this.ctlHarmCalcResults1.IeeeSelected += new ctlHarmCalcLib.ctlHarmCalcResults.ToolbuttonEventHandler(this.ctlHarmCalcResults1_IeeeSelected);
			this.ctlHarmCalcResults1.NewIeeeLevels += new ctlHarmCalcLib.ctlHarmCalcResults.UserLevelsChanged(this.ctlHarmCalcResults1_NewIeeeLevels);
			this.ctlHarmCalcResults1.MotorLoad2Changed += new ctlHarmCalcLib.ctlHarmCalcResults.doubleValueChangedEventHandler(this.ctlHarmCalcResults1_MotorLoad2Changed);
			this.ctlHarmCalcResults1.MotorLoadChanged += new ctlHarmCalcLib.ctlHarmCalcResults.doubleValueChangedEventHandler(this.ctlHarmCalcResults1_MotorLoadChanged);
			this.ctlHarmCalcResults1.NewLVLevels += new ctlHarmCalcLib.ctlHarmCalcResults.UserLevelsChanged(this.ctlHarmCalcResults1_NewLVLevels);
			this.ctlHarmCalcResults1.MethodPCC1Changed += new ctlHarmCalcLib.ctlHarmCalcResults.boolValueChangedEventHandler(this.ctlHarmCalcResults1_MethodPCC1Changed);
			this.ctlHarmCalcResults1.LinearLoadChanged += new ctlHarmCalcLib.ctlHarmCalcResults.doubleValueChangedEventHandler(this.ctlHarmCalcResults1_LinearLoadChanged);
			this.ctlHarmCalcResults1.NewMVLevels += new ctlHarmCalcLib.ctlHarmCalcResults.UserLevelsChanged(this.ctlHarmCalcResults1_NewMVLevels);
			this.ctlHarmCalcResults1.PulsePCC2Changed += new ctlHarmCalcLib.ctlHarmCalcResults.intValueChangedEventHandler(this.ctlHarmCalcResults1_PulsePCC2Changed);
			this.ctlHarmCalcResults1.MethodPCC2Changed += new ctlHarmCalcLib.ctlHarmCalcResults.boolValueChangedEventHandler(this.ctlHarmCalcResults1_MethodPCC2Changed);
			this.ctlHarmCalcResults1.IecSelected += new ctlHarmCalcLib.ctlHarmCalcResults.ToolbuttonEventHandler(this.ctlHarmCalcResults1_IecSelected);
			this.ctlHarmCalcResults1.NewS3Levels += new ctlHarmCalcLib.ctlHarmCalcResults.UserLevelsChanged(this.ctlHarmCalcResults1_NewS3Levels);
			this.ctlHarmCalcResults1.MaxLoadDemandChanged += new ctlHarmCalcLib.ctlHarmCalcResults.doubleValueChangedEventHandler(this.ctlHarmCalcResults1_MaxLoadDemandChanged);
			this.ctlHarmCalcResults1.NewUSIeeeLevels += new ctlHarmCalcLib.ctlHarmCalcResults.USUserLevelsChanged(this.ctlHarmCalcResults1_NewUSIeeeLevels);
			this.ctlHarmCalcResults1.G54Selected += new ctlHarmCalcLib.ctlHarmCalcResults.ToolbuttonEventHandler(this.ctlHarmCalcResults1_G54Selected);
			this.ctlHarmCalcResults1.MaxLoadDemandPCC2Changed += new ctlHarmCalcLib.ctlHarmCalcResults.doubleValueChangedEventHandler(this.ctlHarmCalcResults1_MaxLoadDemandPCC2Changed);
			// 
			// ctlHarmCalc1
			// 
			resources.ApplyResources(this.ctlHarmCalc1, "ctlHarmCalc1");
			this.ctlHarmCalc1.Name = "ctlHarmCalc1";
			this.ctlHarmCalc1.ReactorChanged += new ctlHarmCalcLib.ctlHarmCalc.CheckChangedEventHandler(this.ctlHarmCalc1_ReactorChanged);
			this.ctlHarmCalc1.FaultLevelChanged += new ctlHarmCalcLib.ctlHarmCalc.ValueChangedEventHandler(this.ctlHarmCalc1_FaultLevelChanged);
			this.ctlHarmCalc1.GeneratorSubTransChanged += new ctlHarmCalcLib.ctlHarmCalc.ValueChangedEventHandler(this.ctlHarmCalc1_GeneratorSubTransChanged);
			this.ctlHarmCalc1.PrimaryChanged += new ctlHarmCalcLib.ctlHarmCalc.ValueChangedEventHandler(this.ctlHarmCalc1_PrimaryChanged);
			this.ctlHarmCalc1.SourceChanged += new ctlHarmCalcLib.ctlHarmCalc.CheckChangedEventHandler(this.ctlHarmCalc1_SourceChanged);
			this.ctlHarmCalc1.GeneratorRatingChanged += new ctlHarmCalcLib.ctlHarmCalc.ValueChangedEventHandler(this.ctlHarmCalc1_GeneratorRatingChanged);
			this.ctlHarmCalc1.NoHarmonicsChanged += new ctlHarmCalcLib.ctlHarmCalc.CheckChangedEventHandler(this.ctlHarmCalc1_NoHarmonicsChanged);
			this.ctlHarmCalc1.PCCChanged += new ctlHarmCalcLib.ctlHarmCalc.CheckChangedEventHandler(this.ctlHarmCalc1_PCCChanged);
			this.ctlHarmCalc1.EstimatedFaultLevelChanged += new ctlHarmCalcLib.ctlHarmCalc.ValueChangedEventHandler(this.ctlHarmCalc1_EstimatedFaultLevelChanged);
			this.ctlHarmCalc1.FrequencyChanged += new ctlHarmCalcLib.ctlHarmCalc.CheckChangedEventHandler(this.ctlHarmCalc1_FrequencyChanged);
			this.ctlHarmCalc1.SecondaryChanged += new ctlHarmCalcLib.ctlHarmCalc.ValueChangedEventHandler(this.ctlHarmCalc1_SecondaryChanged);
			// 
			// ctlHarmCalcJobInfo1
			// 
			resources.ApplyResources(this.ctlHarmCalcJobInfo1, "ctlHarmCalcJobInfo1");
			this.ctlHarmCalcJobInfo1.Name = "ctlHarmCalcJobInfo1";
			this.ctlHarmCalcJobInfo1.JobChanged += new ctlHarmCalcLib.ctlHarmCalcJobInfo.JobNameEventHandler(this.ctlHarmCalcJobInfo1_JobChanged);
			// 
			// ctlHarmCalcHistogram1
			// 
			resources.ApplyResources(this.ctlHarmCalcHistogram1, "ctlHarmCalcHistogram1");
			this.ctlHarmCalcHistogram1.Name = "ctlHarmCalcHistogram1";
			// 
			// ctlHarmCalcContainer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.ctlUSsystemInfo1);
			this.Controls.Add(this.ctlHarmCalcResults1);
			this.Controls.Add(this.ctlHarmCalc1);
			this.Controls.Add(this.ctlHarmCalcJobInfo1);
			this.Controls.Add(this.ctlHarmCalcHistogram1);
			this.Name = "ctlHarmCalcContainer";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	
		/// <summary>
		/// Builds the controls, reads the user type, allocates every table, resets the inputs and
		/// shows the system-information page.
		/// </summary>
		public ctlHarmCalcContainer()
		{
			// Must come first, because every statement below uses the child controls it creates.
			this.InitializeComponent();

			bInitialising = true;
			// set default options
			isMetric = false;
			// CalcHarmonics supplies the user type, and it stays fixed afterwards.
			CalcHarmonics calculator = new CalcHarmonics();
			userType = calculator.GetUserType();
			// HideG54Buttons receives true for US users.
			ctlHarmCalcResults1.HideG54Buttons(userType == "USA");
			// Every per-order array is given fifty entries so that code can index it directly by
			// orders up to 49.
			harmCurrentLV = new double[50];
			harmCurrentMVHV = new double[50];
			harmVoltagePCC = new double[50];
			harmVoltagePCC2 = new double[50];
			harmVoltagePCC3 = new double[50];
			harmExistingLV = new double[50];
			harmExistingMV = new double[50];
			harmExistingS3 = new double[50];
			// One row for each of the three PCCs.
			harmExistingVolts = new double[3, 50];
			jobData = new string[16];
			nomCurrentTHD = 0.0;
			nomVoltageTHD = 0.0;
			nomVoltageTHD2 = 0.0;
			nomVoltageTHD3 = 0.0;
			// Method 1 is the transformer-impedance route in CalculateFaultLevels.
			calcMethodPCC1 = 1;
			calcMethodPCC2 = 1;
			limitTable7 = new double[50];
			limitTable121 = new double[50];
			limitTable122 = new double[50];
			corrLimit = new double[50];
			margin = new double[50];
			margin2 = new double[50];
			margin3 = new double[50];
			margin4 = new double[50];
			margin5 = new double[50];
			t12limit6 = new double[50];
			t12limit11 = new double[50];
			t12limit20 = new double[50];
			t12limit22 = new double[50];
			hVoltScale = new double[50];
			hVoltSRSS = new double[50];
			hVoltScaleMV = new double[50];
			hVoltSRSSMV = new double[50];
			hVoltSRSS3 = new double[50];
			totalThdLV = new double[50];
			totalThdMV = new double[50];
			totalLevelS3 = new double[50];
			levelLV = new double[50];
			levelMV = new double[50];
			levelHV = new double[50];
			levelXHV = new double[50];
			totalTHD = 0.0;
			totalTHD2 = 0.0;
			totalTHD3 = 0.0;
			// This call must come after the arrays above exist, since it zeroes them. It must also
			// come after userType is read, because it picks the page and the frequency from it.
			// ClearSystemInfo also sets maxLoadDemand and pPulse, which the next lines set to the
			// same values.
			this.ClearSystemInfo();
			this.maxLoadDemand = 500.0;
			this.maxLoadDemand2 = 0.0;
			this.pPulse = 6;
			this.pPulse2 = 6;
			this.motorLoadPCC1 = 0.0;
			this.motorLoadPCC2 = 0.0;
			this.linearLoadPCC1 = 0.0;
			this.linearLoadPCC2 = 0.0;
			this.cMethod1 = true;
			this.cMethod2 = true;
			rsc = new double[3];
			shortCircuitCurrent = new double[3];
			ieeelim = new double[5,50];
			appLimits = new double[3,50];
			ieeeLim2 = new double[50];
			relCurrent = new double[3,50];
			ieeeMargin = new double[3,50];
			ieeeMargin2 = new double[3,50];
			voltnom = new double[3,50];
			genOutputHV = 0.0;
			genOutputLV = 0.0;

			ieclim = new double[4,50];
			iecMargin = new double[50];
			iecMargin2 = new double[50];
			iecMargin3 = new double[50];
			iecvnom = new double[50];
			iecvnom2 = new double[50];
			iecvnom3 = new double[50];
			if (userType == "USA")
			{
				ctlUSsystemInfo1.Show();
				ctlHarmCalc1.Hide();
			}
			else
			{
				ctlHarmCalc1.Show();
				ctlUSsystemInfo1.Hide();
			}
			ctlHarmCalcResults1.Hide();
			ctlHarmCalcHistogram1.Hide();
			ctlHarmCalcJobInfo1.Hide();
			this.tsbSysInfo.Checked = true;
			this.tsbGraph.Enabled = false;
			this.tsbPrint.Enabled = false;
			bG54Printed = false;
			bIeeePrinted = false;
			bIecPrinted = false;
			iIeeePCC = 1;
			// US users start with the portrait layout. Other users keep the false value that
			// ClearSystemInfo set.
			if (userType == "USA")
			{
				this.printHarmonics25 = true;
			}
			smallFont = new Font("Arial", 10, GraphicsUnit.Point);
			smallFont2 = new Font("Arial", 8, GraphicsUnit.Point);
			smallBoldFont = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
			smallBoldFont2 = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point);
			smallItalicFont = new Font("Arial", 10, FontStyle.Italic, GraphicsUnit.Point);
			smallItalicFont2 = new Font("Arial", 8, FontStyle.Italic, GraphicsUnit.Point);
			smallBoldItalicFont = new Font("Arial", 10, FontStyle.Bold|FontStyle.Italic, GraphicsUnit.Point);
			// GetHeight is truncated to a whole number, so every table row advances by the same
			// integer step.
			smallHeight = (int)smallFont.GetHeight();
			smallHeight2 = (int)smallFont2.GetHeight();
			// Without NoClip, Mono's printing drops text drawn in a rectangle.
			stringFormat = new StringFormat(StringFormatFlags.NoClip);
			rectHarm1 = new Rectangle(240, 0, 60, smallHeight);
			rectHarm2 = new Rectangle(300, 0, 49, smallHeight);
			rectHarm3 = new Rectangle(350, 0, 49, smallHeight);
			rectHarm4 = new Rectangle(400, 0, 49, smallHeight);
			rectHarm5 = new Rectangle(450, 0, 49, smallHeight);
			rectHarm6 = new Rectangle(500, 0, 49, smallHeight);
			rectHarm7 = new Rectangle(550, 0, 49, smallHeight);
			rectHarm8 = new Rectangle(600, 0, 49, smallHeight);
			rectHarm9 = new Rectangle(650, 0, 49, smallHeight);
			rectHarm10 = new Rectangle(700, 0, 49, smallHeight);
			rectHarm11 = new Rectangle(750, 0, 49, smallHeight);
			rectHarm12 = new Rectangle(800, 0, 49, smallHeight);
			rectHarm13 = new Rectangle(850, 0, 49, smallHeight);
			rectHarm14 = new Rectangle(900, 0, 49, smallHeight);
			rectHarm15 = new Rectangle(950, 0, 49, smallHeight);
			rectHarm16 = new Rectangle(1000, 0, 49, smallHeight);
			rectHarm17 = new Rectangle(1050, 0, 49, smallHeight);
			// bHelpLoaded belongs to the instance, as dlgHelp does, so each container creates its
			// own dialog on the first Help click.
			bHelpLoaded = false;
			bInitialising = false;
		}

		/// <summary>
		/// The unit choice goes to the US input page and the results page. bPortrait becomes
		/// printHarmonics25, so a portrait printout carries orders up to 25 only.
		/// </summary>
		public void SetOptions(bool bMetric, bool bPortrait)
		{
			isMetric = bMetric;
			ctlUSsystemInfo1.ChangedUnits(isMetric);
			ctlHarmCalcResults1.ChangedUnits(isMetric);
			printHarmonics25 = bPortrait;
		}

		/// <summary>
		/// Returns the same two settings that SetOptions takes.
		/// </summary>
		public void GetOptions(ref bool bMetric, ref bool bPortrait)
		{
			bMetric = isMetric;
			bPortrait = printHarmonics25;
		}

		/// <summary>
		/// Each child page takes the whole client area as its size, but its own ResizeControls is
		/// given the height minus the toolbar. Example: ClientHeight 600 with a toolbar 25 high
		/// lets each page lay out in 575.
		/// </summary>
		public void ResizeControls(int ClientHeight, int ClientWidth)
		{
			this.Height = ClientHeight;
			this.Width = ClientWidth;
			ctlUSsystemInfo1.Height = ClientHeight;
			ctlUSsystemInfo1.Width = ClientWidth;
			ctlUSsystemInfo1.ResizeControls(ClientHeight - toolStrip1.Height, ClientWidth);
			ctlHarmCalc1.Height = ClientHeight;
			ctlHarmCalc1.Width = ClientWidth;
			ctlHarmCalc1.ResizeControls(ClientHeight - toolStrip1.Height, ClientWidth);
			ctlHarmCalcJobInfo1.Height = ClientHeight;
			ctlHarmCalcJobInfo1.Width = ClientWidth;
			ctlHarmCalcJobInfo1.ResizeControls(ClientHeight - toolStrip1.Height, ClientWidth);
			ctlHarmCalcResults1.Height = ClientHeight;
			ctlHarmCalcResults1.Width = ClientWidth;
			ctlHarmCalcResults1.ResizeControls(ClientHeight - toolStrip1.Height, ClientWidth);
			ctlHarmCalcHistogram1.Height = ClientHeight;
			ctlHarmCalcHistogram1.Width = ClientWidth;
			ctlHarmCalcHistogram1.ResizeControls(ClientHeight - toolStrip1.Height, ClientWidth);
		}

		/// <summary>
		/// Graph and Print are disabled on every page except results and graph. Only a successful
		/// Results click enables them again.
		/// </summary>
		private void tsbJobInfo_Click(object sender, System.EventArgs e)
		{
			ctlHarmCalcJobInfo1.Show();
			ctlUSsystemInfo1.Hide();
			ctlHarmCalc1.Hide();
			ctlHarmCalcResults1.Hide();
			ctlHarmCalcHistogram1.Hide(); 
			this.tsbJobInfo.Checked = true;
			this.tsbSysInfo.Checked = false;
			this.tsbResults.Checked = false;
			this.tsbGraph.Checked = false;
			this.tsbPrint.Checked = false;
			// PageFocus and PrintEnable are invoked directly, so the host must already be
			// subscribed when the user clicks.
			this.PageFocus(rm.GetString("StrJobInfo"));
			this.tsbGraph.Enabled = false;
			this.tsbPrint.Enabled = false;
			this.PrintEnable(false);
		}

		/// <summary>
		/// Also used by tsbResults_Click as the fallback when no results can be produced.
		/// </summary>
		private void tsbSysInfo_Click(object sender, System.EventArgs e)
		{
			if (userType == "USA")
			{
				ctlUSsystemInfo1.Show();
				ctlHarmCalc1.Hide();
			}
			else
			{
				ctlHarmCalc1.Show();
				ctlUSsystemInfo1.Hide();
			}
			ctlHarmCalcResults1.Hide();
			ctlHarmCalcHistogram1.Hide(); 
			ctlHarmCalcJobInfo1.Hide();
			this.tsbJobInfo.Checked = false;
			this.tsbSysInfo.Checked = true;
			this.tsbResults.Checked = false;
			this.tsbGraph.Checked = false;
			this.tsbPrint.Checked = false;
			this.PageFocus(rm.GetString("StrSystemInfo"));
			this.tsbGraph.Enabled = false;
			this.tsbPrint.Enabled = false;
			this.PrintEnable(false);
		}

		/// <summary>
		/// Gives the results page the job fields, the drive grid and the system values, then asks
		/// it for the harmonic arrays. If that request fails, the system-information page is shown
		/// instead. Only when the arrays arrive does the results page appear and Graph and Print
		/// become enabled.
		/// </summary>
		private void tsbResults_Click(object sender, System.EventArgs e)
		{
			ctlHarmCalcResults1.SetJobData(jobData);
			if (userType == "USA")
			{
				driveData = ctlUSsystemInfo1.GetGridData();
				// An empty first record counts as no drives entered, and the user is sent back to
				// the input page.
				if (driveData[0] == "")
				{
					this.tsbSysInfo_Click(sender, e);
					return;
				}
				ctlHarmCalcResults1.SetDriveData(driveData);
				// The US calculation always runs with isHarmonics25 false.
				isHarmonics25 = false;
				// Recomputes the fault levels so the values passed below match the current inputs.
				// If validation fails, it stops with a message, and any level it had not reached
				// keeps its older value.
				this.CalculateFaultLevels();
				double voltsPCC1, voltsPCC2;
				// The voltage passed for each PCC depends on the source. A utility uses both
				// transformer secondaries. An HV generator uses its own output at PCC1 and the
				// PCC2 secondary. An LV generator uses its output at both PCCs.
				if (isUtility)
				{
					voltsPCC1 = secVoltsPCC1;
					voltsPCC2 = secVoltsPCC2;
				}
				else if (isHVGen)
				{
					voltsPCC1 = genOutputHV;
					voltsPCC2 = secVoltsPCC2;
				}
				else
				{
					voltsPCC1 = genOutputLV;
					voltsPCC2 = genOutputLV;
				}
				ctlHarmCalcResults1.SetUSSystemInfo(this.isUtility, this.isHVGen, this.isFiftyHz, this.isHarmonics25, this.fGeneratorRating, this.fSubTransReact, 
					this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, this.ratingPCC1, this.ratingPCC2, this.pctImpedancePCC1, this.pctImpedancePCC2, voltsPCC1, voltsPCC2, 
					this.sccPCC1, sccPCC2, this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2, this.linearLoadPCC1, this.linearLoadPCC2, 
					this.cMethod1, this.cMethod2, this.pPulse, this.pPulse2);
				// Fills the arrays through ref parameters and returns false when it cannot produce
				// them. In that case the input page is shown again.
				if (!ctlHarmCalcResults1.GetUSDriveHarmonics(ref harmCurrentLV, ref harmCurrentMVHV, ref harmVoltagePCC, ref harmVoltagePCC2, ref harmVoltagePCC3, 
					ref rmsCurrentLV, ref rmsHarmCurrentLV, ref rmsCurrentHV, ref rmsHarmCurrentHV, ref nomCurrentTHD, ref nomVoltageTHD, ref nomVoltageTHD2, ref nomVoltageTHD3))
				{
					this.tsbSysInfo_Click(sender, e);
					return;
				}
			}
			else
			{
				driveData = ctlHarmCalc1.GetGridData();
				ctlHarmCalcResults1.SetDriveData(driveData);
				ctlHarmCalcResults1.SetSystemInfo(this.isUtility, this.isFiftyHz, this.isHarmonics25, this.isPCC1, this.nPrimaryVoltage, this.nSecondaryVoltage,
					this.fFaultLevel, this.fGeneratorRating, this.fSubTransReact, this.fEstFaultLevel, this.maxLoadDemand, this.pPulse);
				if (!ctlHarmCalcResults1.GetDriveHarmonics(ref harmCurrentLV, ref harmCurrentMVHV, ref harmVoltagePCC, 
					ref rmsCurrentLV, ref rmsHarmCurrentLV, ref rmsCurrentHV, ref nomCurrentTHD, ref nomVoltageTHD))
				{
					this.tsbSysInfo_Click(sender, e);
					return;
				}
				// The non-US call returns no harmonic RMS for the HV side, so it is derived here
				// as the RMS with the fundamental (index 1) removed. Example: rmsCurrentHV 100 and
				// harmCurrentMVHV[1] 80 give sqrt(10000 - 6400) = 60. Math.Max keeps the root real
				// when the fundamental exceeds the total.
				rmsHarmCurrentHV = Math.Sqrt(Math.Max(0.0, rmsCurrentHV * rmsCurrentHV - harmCurrentMVHV[1] * harmCurrentMVHV[1]));
			}
			ctlHarmCalcResults1.Show();
			ctlHarmCalc1.Hide();
			ctlUSsystemInfo1.Hide();
			ctlHarmCalcHistogram1.Hide(); 
			ctlHarmCalcJobInfo1.Hide();
			this.tsbJobInfo.Checked = false;
			this.tsbSysInfo.Checked = false;
			this.tsbResults.Checked = true;
			this.tsbGraph.Checked = false;
			this.tsbPrint.Checked = false;
			this.PageFocus(rm.GetString("StrResults"));
			this.tsbGraph.Enabled = true;
			this.tsbPrint.Enabled = true;
			this.PrintEnable(true);
		}

		/// <summary>
		/// Shows the histogram of the arrays filled by the last successful Results click. The Graph
		/// button is enabled only after such a click.
		/// </summary>
		private void tsbGraph_Click(object sender, System.EventArgs e)
		{
			ctlHarmCalcHistogram1.Show();
			ctlHarmCalc1.Hide();
			ctlUSsystemInfo1.Hide();
			ctlHarmCalcResults1.Hide();
			ctlHarmCalcJobInfo1.Hide();
			this.tsbJobInfo.Checked = false;
			this.tsbSysInfo.Checked = false;
			this.tsbResults.Checked = false;
			this.tsbGraph.Checked = true;
			this.tsbPrint.Checked = false;
			// 1 for a utility, 2 for an HV generator and 3 for an LV generator. The same mapping
			// is repeated in the results handlers below.
			int genType = this.isUtility?1:this.isHVGen?2:3;
			this.PageFocus(rm.GetString("StrGraphic"));
			ctlHarmCalcHistogram1.ShowHistogram(harmCurrentLV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3, nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3, 
				isHarmonics25, userType=="USA", genType);
		}

		/// <summary>
		/// The dialog is built for the current user type on the first click. Later clicks show it
		/// again and bring it to the front.
		/// </summary>
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			if (!bHelpLoaded) 
			{
				dlgHelp = new DlgHelp(userType=="USA");
				bHelpLoaded = true;
			}
			dlgHelp.Show();
			dlgHelp.BringToFront();
		}

		/// <summary>
		/// Copies each assessment table the results page has computed into the fields the print
		/// routines read, then asks the user for a printer. The copying happens before the dialog,
		/// so it runs even when the user cancels. The orientation follows printHarmonics25:
		/// portrait for the 25-order layout, landscape for the 49-order layout.
		/// </summary>
		public void PrintTheResults()
		{
			// get harmonic assessment data stored in child controls
			if (ctlHarmCalcResults1.isG54Set())
			{
				// GetG54Harmonics returns 25 rows of 50 orders plus three totals. Row i goes to
				// the i-th G5/4 field as declared; for example, row 4 goes to margin and row 24 to
				// levelXHV.
				double[,] dGtable = new double[25,50];
				ctlHarmCalcResults1.GetG54Harmonics(ref dGtable, ref totalTHD, ref totalTHD2, ref totalTHD3);
				for (int i = 0; i < 25; i++)
				{
					for (int j = 0; j < 50; j++)
					{
						if (i == 0) limitTable7[j] = dGtable[i,j];
						if (i == 1) limitTable121[j] = dGtable[i,j];
						if (i == 2) limitTable122[j] = dGtable[i,j];
						if (i == 3) corrLimit[j] = dGtable[i,j];
						if (i == 4) margin[j] = dGtable[i,j];
						if (i == 5) margin2[j] = dGtable[i,j];
						if (i == 6) margin3[j] = dGtable[i,j];
						if (i == 7) margin4[j] = dGtable[i,j];
						if (i == 8) margin5[j] = dGtable[i,j];
						if (i == 9) t12limit6[j] = dGtable[i,j];
						if (i == 10) t12limit11[j] = dGtable[i,j];
						if (i == 11) t12limit20[j] = dGtable[i,j];
						if (i == 12) t12limit22[j] = dGtable[i,j];
						if (i == 13) hVoltScale[j] = dGtable[i,j];
						if (i == 14) hVoltSRSS[j] = dGtable[i,j];
						if (i == 15) hVoltScaleMV[j] = dGtable[i,j];
						if (i == 16) hVoltSRSSMV[j] = dGtable[i,j];
						if (i == 17) hVoltSRSS3[j] = dGtable[i,j];
						if (i == 18) totalThdLV[j] = dGtable[i,j];
						if (i == 19) totalThdMV[j] = dGtable[i,j];
						if (i == 20) totalLevelS3[j] = dGtable[i,j];
						if (i == 21) levelLV[j] = dGtable[i,j];
						if (i == 22) levelMV[j] = dGtable[i,j];
						if (i == 23) levelHV[j] = dGtable[i,j];
						if (i == 24) levelXHV[j] = dGtable[i,j];
					}
				}
			}
			if (ctlHarmCalcResults1.isIeeeSet())
			{
				// The IEEE table has 21 rows. Rows 0 to 4 are the shared limit rows and row 8 is
				// ieeeLim2. The rest come in threes, one row per PCC, for applied limits, relative
				// current, the two margin sets and the voltages. Example: row 13 goes to
				// ieeeMargin[1], the margin of the second PCC.
				double[,] dIeeeTable = new double[21,50];
				ctlHarmCalcResults1.GetIeeeHarmonics(ref rsc, ref shortCircuitCurrent, ref dIeeeTable);
				for (int i = 0; i < 21; i++)
				{
					for (int j = 0; j < 50; j++)
					{
						if (i < 5) ieeelim[i,j]= dIeeeTable[i,j];
						if (i == 5) appLimits[0,j]= dIeeeTable[i,j];
						if (i == 6) appLimits[1,j]= dIeeeTable[i,j];
						if (i == 7) appLimits[2,j]= dIeeeTable[i,j];
						if (i == 8) ieeeLim2[j] = dIeeeTable[i,j];
						if (i == 9) relCurrent[0,j] = dIeeeTable[i,j];
						if (i == 10) relCurrent[1,j] = dIeeeTable[i,j];
						if (i == 11) relCurrent[2,j] = dIeeeTable[i,j];
						if (i == 12) ieeeMargin[0,j] = dIeeeTable[i,j];
						if (i == 13) ieeeMargin[1,j] = dIeeeTable[i,j];
						if (i == 14) ieeeMargin[2,j] = dIeeeTable[i,j];
						if (i == 15) ieeeMargin2[0,j] = dIeeeTable[i,j];
						if (i == 16) ieeeMargin2[1,j] = dIeeeTable[i,j];
						if (i == 17) ieeeMargin2[2,j] = dIeeeTable[i,j];
						if (i == 18) voltnom[0,j] = dIeeeTable[i,j];
						if (i == 19) voltnom[1,j] = dIeeeTable[i,j];
						if (i == 20) voltnom[2,j] = dIeeeTable[i,j];
					}
				}
			}
			if (ctlHarmCalcResults1.isIecSet())
			{
				// Ten IEC rows: four limit rows, then three margin rows and three voltage rows.
				double[,] dIecTable = new double[10,50];
				ctlHarmCalcResults1.GetIecHarmonics(ref dIecTable);
				for (int i = 0; i < 10; i++)
				{
					for (int j = 0; j < 50; j++)
					{
						if (i == 0) ieclim[0,j] = dIecTable[i,j];
						if (i == 1) ieclim[1,j] = dIecTable[i,j];
						if (i == 2) ieclim[2,j] = dIecTable[i,j];
						if (i == 3) ieclim[3,j] = dIecTable[i,j];
						if (i == 4) 
							iecMargin[j] = dIecTable[i,j];
						if (i == 5) iecMargin2[j] = dIecTable[i,j];
						if (i == 6) iecMargin3[j] = dIecTable[i,j];
						if (i == 7) iecvnom[j] = dIecTable[i,j];
						if (i == 8) iecvnom2[j] = dIecTable[i,j];
						if (i == 9) iecvnom3[j] = dIecTable[i,j];
					}
				}
			}
			// Cancelling leaves the copied tables in place and prints nothing.
			if (printDialog1.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			if (this.printHarmonics25)
			{
				printDocument1.DefaultPageSettings.Landscape = false;
			}
			else
			{
				printDocument1.DefaultPageSettings.Landscape = true;
			}
			// Print raises BeginPrint once, then PrintPage for each page until a handler sets
			// HasMorePages to false.
			printDocument1.Print();
		}

		private void tsbPrint_Click(object sender, System.EventArgs e)
		{
			this.PrintTheResults();
		}

		private void ctlHarmCalc1_SourceChanged(bool isFirst)
		{
			// Utility = true, Generator = false
			this.isUtility = isFirst;
		}

		private void ctlHarmCalc1_FrequencyChanged(bool isFirst)
		{
			// 50 Hz = true, 60 Hz = false
			this.isFiftyHz = isFirst;
		}

		/// <summary>
		/// For non-US users the print layout follows the calculation choice. US users keep the
		/// layout set through SetOptions.
		/// </summary>
		private void ctlHarmCalc1_NoHarmonicsChanged(bool isFirst)
		{
			this.isHarmonics25 = isFirst;
			if (!this.IsUSVersion()) printHarmonics25 = isFirst;
		}

		private void ctlHarmCalc1_PCCChanged(bool isFirst)
		{
			// MV (PCC1) = true, LV (PCC2) = false
			this.isPCC1 = isFirst;
		}

		private void ctlHarmCalc1_ReactorChanged(bool isFirst)
		{
			this.bGotReactors = isFirst;
		}

		/// <summary>
		/// The G5/4 button is enabled only for a primary of 6.6, 11, 20 or 22 kV on 50 Hz, where
		/// the G5/4 stage 2 tables apply. The comparison is exact, so the value must arrive as
		/// exactly one of these numbers. The test runs only when the primary changes, using the
		/// frequency set at that moment.
		/// </summary>
		private void ctlHarmCalc1_PrimaryChanged(double value)
		{
			this.nPrimaryVoltage = value;
			bool bG54Applies;
			if ((this.nPrimaryVoltage == 6.6 || this.nPrimaryVoltage == 11.0 || this.nPrimaryVoltage == 20.0 || 
				this.nPrimaryVoltage == 22.0) && this.isFiftyHz)
			{
				bG54Applies = true;
			}
			else
			{
				bG54Applies = false;
			}
			ctlHarmCalcResults1.DisableG54Button(bG54Applies);
		}

		private void ctlHarmCalc1_SecondaryChanged(double value)
		{
			this.nSecondaryVoltage = value;
		}

		private void ctlHarmCalc1_FaultLevelChanged(double nValue)
		{
			fFaultLevel = nValue;
		}

		private void ctlHarmCalc1_GeneratorRatingChanged(double fValue)
		{
			fGeneratorRating = fValue;
		}

		private void ctlHarmCalc1_GeneratorSubTransChanged(double fValue)
		{
			fSubTransReact = fValue;
		}

		/// <summary>
		/// Rereads all job fields from the job page and passes entry 10 to whichever input page is
		/// in use.
		/// </summary>
		private void ctlHarmCalcJobInfo1_JobChanged()
		{
			ctlHarmCalcJobInfo1.GetJobInfo(ref jobData);
			if (userType == "USA")
			{
				ctlUSsystemInfo1.SetJobName(jobData[10]);
			}
			else
			{
				ctlHarmCalc1.SetJobName(jobData[10]);
			}
		}

		private void ctlHarmCalc1_EstimatedFaultLevelChanged(double fValue)
		{
			fEstFaultLevel = fValue;
		}

		private void ctlHarmCalcResults1_MaxLoadDemandChanged(double value)
		{
			maxLoadDemand = value;
		}

		private void ctlHarmCalcResults1_MaxLoadDemandPCC2Changed(double value)
		{
			maxLoadDemand2 = value;
		}

		private void ctlHarmCalcResults1_LinearLoadChanged(double value)
		{
			linearLoadPCC1 = value;
		}

		private void ctlHarmCalcResults1_LinearLoad2Changed(double value)
		{
			linearLoadPCC2 = value;
		}
		private void ctlHarmCalcResults1_MotorLoadChanged(double value)
		{
			motorLoadPCC1 = value;
		}

		private void ctlHarmCalcResults1_MotorLoad2Changed(double value)
		{
			motorLoadPCC2 = value;
		}
		
		/// <summary>
		/// A count of 0 is replaced by 6, the constructor's default, so later calls never receive
		/// zero pulses. Example: 0 becomes 6, while 12 stays 12.
		/// </summary>
		private void ctlHarmCalcResults1_PulseChanged(int value)
		{
			this.pPulse = value;
			if (pPulse == 0)
			{
				pPulse = 6;
			}
		}

		private void ctlHarmCalcResults1_MethodPCC1Changed(bool value)
		{
			this.cMethod1 = value;
		}

		private void ctlHarmCalcResults1_MethodPCC2Changed(bool value)
		{
			this.cMethod2 = value;
		}

		/// <summary>
		/// Same rule as PulseChanged, applied to PCC2.
		/// </summary>
		private void ctlHarmCalcResults1_PulsePCC2Changed(int value)
		{
			this.pPulse2 = value;
			if (pPulse2 == 0)
			{
				pPulse2 = 6;
			}
		}

		/// <summary>
		/// Each assessment button, and each new set of existing levels, redraws the basic harmonics
		/// view on the results page from the values stored here.
		/// </summary>
		private void ctlHarmCalcResults1_G54Selected(bool isSelected)
		{
            int genType = this.isUtility ? 1 : this.isHVGen ? 2 : 3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		private void ctlHarmCalcResults1_IecSelected(bool isSelected)
		{
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		private void ctlHarmCalcResults1_IeeeSelected(bool isSelected)
		{
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		/// <summary>
		/// Keeps a reference to the array sent by the results page, then redraws with it.
		/// ClearSystemInfo later zeroes that same array in place.
		/// </summary>
		private void ctlHarmCalcResults1_NewLVLevels(double[] userLevels)
		{
			harmExistingLV = userLevels;
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		private void ctlHarmCalcResults1_NewMVLevels(double[] userLevels)
		{
			harmExistingMV = userLevels;
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		private void ctlHarmCalcResults1_NewS3Levels(double[] userLevels)
		{
			harmExistingS3 = userLevels;
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		/// <summary>
		/// Copies the first 50 entries into row 0 (PCC1) of harmExistingVolts, so userLevels must
		/// hold at least 50 entries. Rows 1 and 2 are left unchanged.
		/// </summary>
		private void ctlHarmCalcResults1_NewIeeeLevels(double[] userLevels)
		{
			for (int i = 0; i < 50; i++)
			{
				harmExistingVolts[0,i] = userLevels[i];
			}
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		/// <summary>
		/// Replaces the whole per-PCC table with the array sent, rather than copying into the
		/// existing one.
		/// </summary>
		private void ctlHarmCalcResults1_NewUSIeeeLevels(double[,] userLevels)
		{
			harmExistingVolts = userLevels;
			int genType = this.isUtility?1:this.isHVGen?2:3;
            ctlHarmCalcResults1.ShowBasicHarmonics(this.IsUSVersion(), genType,
                harmCurrentLV, harmCurrentMVHV, harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3,
                rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV,
                nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3,
                this.fFaultLevel, this.fFaultLevel2, this.fFaultLevel3, harmExistingLV, harmExistingMV,
                this.maxLoadDemand, this.maxLoadDemand2, this.motorLoadPCC1, this.motorLoadPCC2,
                this.linearLoadPCC1, this.linearLoadPCC2, this.pPulse, this.pPulse2, harmExistingVolts,
                harmExistingS3);
        }

		/// <summary>
		/// Each US input handler stores its value and reruns CalculateFaultLevels, so the derived
		/// levels follow every edit. A validation message appears on each edit while an input
		/// remains invalid.
		/// </summary>
		private void ctlUSsystemInfo1_XfrmrRatingChangedPCC1(double value)
		{
			this.ratingPCC1 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_XfrmrRatingChangedPCC2(double value)
		{
			this.ratingPCC2 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_SecondaryChangedPCC1(double value)
		{
			this.secVoltsPCC1 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_SecondaryChangedPCC2(double value)
		{
			this.secVoltsPCC2 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_SccChangedPCC1(double value)
		{
			this.sccPCC1 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_SccChangedPCC2(double value)
		{
			this.sccPCC2 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_ImpedanceChangedPCC1(double value)
		{
			this.pctImpedancePCC1 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_ImpedanceChangedPCC2(double value)
		{
			this.pctImpedancePCC2 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_CableLen1Changed(double value)
		{
			this.cableLen1 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_CableLen2Changed(double value)
		{
			this.cableLen2 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_EstimatedFaultLevelChanged(double fValue)
		{
			fEstFaultLevel = fValue;
			this.CalculateFaultLevels();
		}

		/// <summary>
		/// The new frequency takes effect at the next CalculateFaultLevels call, made by any other
		/// edit or by the Results button.
		/// </summary>
		private void ctlUSsystemInfo1_FrequencyChanged(bool isFirst)
		{
			// 50 Hz = true, 60 Hz = false
			this.isFiftyHz = isFirst;
		}

		private void ctlUSsystemInfo1_GeneratorRatingChanged(double fValue)
		{
			fGeneratorRating = fValue;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_GeneratorSubTransChanged(double fValue)
		{
			fSubTransReact = fValue;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_GenSecondaryChangedHV(double value)
		{
			this.genOutputHV = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_GenSecondaryChangedLV(double value)
		{
			this.genOutputLV = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_ReactorChanged(bool isFirst)
		{
			this.bGotReactors = isFirst;
		}

		private void ctlUSsystemInfo1_SourceChanged(int position)
		{
			// 1 = utility, 2 = HV generator, otherwise LV generator
			this.isUtility = position == 1;
			// Position 1 clears isHVGen, so at most one of the two flags is true.
			this.isHVGen = position == 2;
			this.CalculateFaultLevels();
		}

		/// <summary>
		/// An entered PCC1 level survives recalculation only when calcMethodPCC1 is 0 on the
		/// utility path. Methods 1 and 2 overwrite it, and both generator paths replace it with
		/// fEstFaultLevel.
		/// </summary>
		private void ctlUSsystemInfo1_FaultLevelChangedPCC1(double value)
		{
			this.fFaultLevel = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_FaultLevelChangedPCC2(double value)
		{
			this.fFaultLevel2 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_CalcMethodChangedPCC1(int value)
		{
			this.calcMethodPCC1 = value;
			this.CalculateFaultLevels();
		}

		private void ctlUSsystemInfo1_CalcMethodChangedPCC2(int value)
		{
			this.calcMethodPCC2 = value;
			this.CalculateFaultLevels();
		}

		/// <summary>
		/// Resets every system input and result to the defaults, clears the input and job pages,
		/// and returns to the system-information page with Graph and Print disabled. The
		/// constructor calls it too, before any host can subscribe to the events.
		/// </summary>
		public void ClearSystemInfo()
		{
			this.isUtility = true;
			// US jobs default to 60 Hz and all others to 50 Hz.
			this.isFiftyHz = userType != "USA";
			this.isHarmonics25 = false;
			if (!this.IsUSVersion()) printHarmonics25 = false;
			this.isPCC1 = false;
			this.bGotReactors = false;
			this.nPrimaryVoltage = 11.0;
			this.nSecondaryVoltage = 400.0;
			this.fFaultLevel = 10.0;
			this.fFaultLevel2 = 0.0;
			this.fFaultLevel3 = 0.0;
			this.fGeneratorRating = 10.0;
			this.fSubTransReact = 20.0;
			this.fEstFaultLevel = 50.0;
			this.maxLoadDemand = 500.0;
			this.pPulse = 6;
			ctlHarmCalcResults1.SetMaxDemand(this.maxLoadDemand);
			ctlHarmCalcResults1.SetPulses(this.pPulse);
			// With method 1, these defaults give a PCC1 level in CalculateFaultLevels of 50000 /
			// (10 x 8) = 625.
			this.ratingPCC1 = 50000.0;
			this.ratingPCC2 = 2500.0;
			this.pctImpedancePCC1 = 8.0;
			this.pctImpedancePCC2 = 5.0;
			this.secVoltsPCC1 = 13.2;
			this.secVoltsPCC2 = 480.0;
			this.sccPCC1 = 0.0;
			this.sccPCC2 = 0.0;
			this.cableLen1 = 0.0;
			this.cableLen2 = 0.0;
			rmsCurrentLV = 0.0;
			rmsHarmCurrentLV = 0.0;
			rmsCurrentHV = 0.0;
			rmsHarmCurrentHV = 0.0;
			nomCurrentTHD = 0.0;
			nomVoltageTHD = 0.0;
			nomVoltageTHD2 = 0.0;
			nomVoltageTHD3 = 0.0;
			// The arrays are zeroed in place. An existing-level array received from the results
			// page is therefore cleared where that page also holds it.
			for (int i = 0; i < 50; i++)
			{
				harmCurrentLV[i] = 0.0;
				harmCurrentMVHV[i] = 0.0;
				harmVoltagePCC[i] = 0.0;
				harmVoltagePCC2[i] = 0.0;
				harmVoltagePCC3[i] = 0.0;
				harmExistingLV[i] = 0.0;
				harmExistingMV[i] = 0.0;
				harmExistingS3[i] = 0.0;
			}
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 50; j++)
				{
					harmExistingVolts[i,j] = 0.0;
				}
			}
			jobData.Initialize();
			if (userType == "USA")
			{
				ctlUSsystemInfo1.InitialiseSystemVariables();
				ctlHarmCalcJobInfo1.ClearJobInfo();
				ctlUSsystemInfo1.Show();
				ctlHarmCalc1.Hide();
				ctlHarmCalcResults1.Hide();
				ctlHarmCalcHistogram1.Hide();
				ctlHarmCalcJobInfo1.Hide();
			}
			else
			{
				ctlHarmCalc1.InitialiseSystemVariables();
				ctlHarmCalcJobInfo1.ClearJobInfo();
				ctlHarmCalc1.Show();
				ctlUSsystemInfo1.Hide();
				ctlHarmCalcResults1.Hide();
				ctlHarmCalcHistogram1.Hide();
				ctlHarmCalcJobInfo1.Hide();
			}
			this.tsbJobInfo.Checked = false;
			this.tsbSysInfo.Checked = true;
			this.tsbResults.Checked = false;
			this.tsbGraph.Checked = false;
			this.tsbPrint.Checked = false;
			// Skipped during construction, when no handler can be attached yet.
			if (!bInitialising)
			{
				this.PageFocus(rm.GetString("StrSystemInfo"));
				this.PrintEnable(false);
				this.OptionsEnable(userType == "USA");
			}
			this.tsbGraph.Enabled = false;
			this.tsbPrint.Enabled = false;
		}

		public bool IsUSVersion()
		{
			if (userType != "USA")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the non-US system inputs into the caller's variables. SetSystemInfo accepts the
		/// same set back.
		/// </summary>
		public void GetSystemInfo(ref bool bUtil, ref bool bFifty, ref bool bHarm25, ref bool bPCC1, 
			ref double vPrm, ref double vSec, ref double genRating, ref double subTrans, 
			ref double estFLevel, ref double fLevel, ref bool gotReactors)
		{
			bUtil = this.isUtility;
			bFifty = this.isFiftyHz;
			bHarm25 = this.isHarmonics25;
			bPCC1 = this.isPCC1;
			gotReactors = this.bGotReactors;
			vPrm = this.nPrimaryVoltage;
			vSec = this.nSecondaryVoltage;
			genRating = this.fGeneratorRating;
			subTrans = this.fSubTransReact;
			estFLevel = this.fEstFaultLevel;
			fLevel = this.fFaultLevel;
		}

		public void GetUSSystemInfo(ref bool bUtil, ref bool bIsHVGen, ref bool bFifty, ref bool bHarm25,  ref bool gotReactors, 
			ref double genRating, ref double genOutHV, ref double genOutLV, ref double subTrans, ref double estFLevel,
			ref int calcPCC1, ref int calcPCC2, ref double flPCC1, ref double flPCC2, 
			ref double rPCC1, ref double rPCC2, ref double zPCC1, ref double zPCC2, 
			ref double secPCC1, ref double secPCC2, ref double scCurrentPCC1, ref double scCurrentPCC2, 
			ref double cLen1, ref double cLen2)
		{
			bUtil = this.isUtility;
			bIsHVGen = this.isHVGen;
			bFifty = this.isFiftyHz;
			bHarm25 = this.isHarmonics25;
			gotReactors = this.bGotReactors;
			genRating = this.fGeneratorRating;
			genOutHV = this.genOutputHV;
			genOutLV = this.genOutputLV;
			subTrans = this.fSubTransReact;
			estFLevel = this.fEstFaultLevel;
			calcPCC1 = this.calcMethodPCC1;
			calcPCC2 = this.calcMethodPCC2;
			flPCC1 = this.fFaultLevel;
			flPCC2 = this.fFaultLevel2;
			rPCC1 = this.ratingPCC1;
			rPCC2 = this.ratingPCC2;
			zPCC1 = this.pctImpedancePCC1;
			zPCC2 = this.pctImpedancePCC2;
			secPCC1 = this.secVoltsPCC1;
			secPCC2 = this.secVoltsPCC2;
			scCurrentPCC1 = this.sccPCC1;
			scCurrentPCC2 = this.sccPCC2;
			cLen1 = this.cableLen1;
			cLen2 = this.cableLen2;
		}

		/// <summary>
		/// Restores the non-US inputs and also sets printHarmonics25 from bHarm25. It then pushes
		/// the values into the input and results pages so they display them.
		/// </summary>
		public void SetSystemInfo(bool bUtil, bool bFifty, bool bHarm25, bool bPCC1, 
			double vPrm, double vSec, double genRating, double subTrans, double estFLevel,
			double fLevel, bool gotReactors, double demand, int pulses)
		{
			this.isUtility = bUtil;
			this.isFiftyHz = bFifty;
			this.isHarmonics25 = bHarm25;
			this.printHarmonics25 = bHarm25;
			this.isPCC1 = bPCC1;
			this.bGotReactors = gotReactors;
			this.nPrimaryVoltage = vPrm;
			this.nSecondaryVoltage = vSec;
			this.fGeneratorRating = genRating;
			this.fSubTransReact = subTrans;
			this.fEstFaultLevel = estFLevel;
			this.fFaultLevel = fLevel;
			this.maxLoadDemand = demand;
			this.pPulse = pulses;
			// set child controls
			ctlHarmCalc1.SetSystemVariables(this.isUtility, this.isFiftyHz, this.isHarmonics25, this.isPCC1, this.nPrimaryVoltage,
				this.nSecondaryVoltage, this.fGeneratorRating, this.fSubTransReact, this.fEstFaultLevel, this.fFaultLevel, this.bGotReactors);
			ctlHarmCalcResults1.SetMaxDemand(this.maxLoadDemand);
			ctlHarmCalcResults1.SetPulses(this.pPulse);
		}

		/// <summary>
		/// Restores all US inputs, taking the fault levels as given without recalculating them, and
		/// pushes them into the US input page. The load fields are stored here and reach the
		/// results page at the next Results click.
		/// </summary>
		public void SetUSSystemInfo(bool bUtil, bool bIsHVGen, bool bFifty, bool bHarm25,  bool gotReactors, 
			double genRating, double genOutHV, double genOutLV, double subTrans, double estFLevel,
			double rPCC1, double rPCC2, double zPCC1, double zPCC2, 
			double secPCC1, double secPCC2, double scCurrentPCC1, double scCurrentPCC2, 
			double cLen1, double cLen2, double demand1, double demand2,
			double mLoad1, double mLoad2, double lLoad1, double lLoad2, 
			bool method1, bool method2, int pulses1, int pulses2, int calcPCC1, int calcPCC2,
			double flPCC1, double flPCC2)
		{
			this.isUtility = bUtil;
			this.isHVGen = bIsHVGen;
			this.isFiftyHz = bFifty;
			this.bGotReactors = gotReactors;
			this.fGeneratorRating = genRating;
			this.genOutputHV = genOutHV;
			this.genOutputLV = genOutLV;
			this.fSubTransReact = subTrans;
			this.fEstFaultLevel = estFLevel;
			this.maxLoadDemand = demand1;
			this.maxLoadDemand2 = demand2;
			this.motorLoadPCC1 = mLoad1;
			this.motorLoadPCC2 = mLoad2;
			this.linearLoadPCC1 = lLoad1;
			this.linearLoadPCC2 = lLoad2;
			this.cMethod1 = method1;
			this.cMethod2 = method2;
			this.pPulse = pulses1;
			this.pPulse2 = pulses2;
			this.ratingPCC1 = rPCC1;
			this.ratingPCC2 = rPCC2;
			this.pctImpedancePCC1 = zPCC1;
			this.pctImpedancePCC2 = zPCC2;
			this.secVoltsPCC1 = secPCC1;
			this.secVoltsPCC2 = secPCC2;
			this.sccPCC1 = scCurrentPCC1;
			this.sccPCC2 = scCurrentPCC2;
			this.cableLen1 = cLen1;
			this.cableLen2 = cLen2;
			this.calcMethodPCC1 = calcPCC1;
			this.calcMethodPCC2 = calcPCC2;
			this.fFaultLevel = flPCC1;
			this.fFaultLevel2 = flPCC2;
			// set child controls
			ctlUSsystemInfo1.SetSystemVariables(this.isUtility, this.isHVGen, this.isFiftyHz, 
				this.calcMethodPCC1, this.calcMethodPCC2, this.fFaultLevel, this.fFaultLevel2, 
				this.ratingPCC1, this.ratingPCC2, this.pctImpedancePCC1, this.pctImpedancePCC2, 
				this.secVoltsPCC1, this.secVoltsPCC2, 
				this.sccPCC1, this.sccPCC2, this.cableLen1, this.cableLen2,
				this.fGeneratorRating, this.genOutputHV, this.genOutputLV, 
				this.fSubTransReact, this.fEstFaultLevel, this.bGotReactors);
		}
		
		public string[] GetGridData()
		{
			string [] data;
			if (userType == "USA")
			{
				data = ctlUSsystemInfo1.GetGridData();
			}
			else
			{
				data = ctlHarmCalc1.GetGridData();
			}
			return data;
		}

		public void SetGridData(string[] driveData)
		{
			if (userType == "USA")
			{
				ctlUSsystemInfo1.SetGridData(driveData);
			}
			else
			{
				ctlHarmCalc1.SetGridData(driveData);
			}
		}

		/// <summary>
		/// Returns a fresh array filled by the job page, separate from the jobData field.
		/// </summary>
		public string[] GetJobData()
		{
			string [] data = new string[16];
			ctlHarmCalcJobInfo1.GetJobInfo(ref data);
			return data;
		}

		public void SetJobData(string[] jobData)
		{
			ctlHarmCalcJobInfo1.SetJobInfo(jobData);
		}

		public double GetDemand()
		{
			return ctlHarmCalcResults1.GetMaxDemand();
		}

		public int GetPulseNo()
		{
			return ctlHarmCalcResults1.GetPulseNo();
		}

		/// <summary>
		/// existingVolts receives the stored array itself, so the caller's changes to it reach this
		/// control.
		/// </summary>
		public void GetLoadData(ref double mLoad1, ref double mLoad2, ref double lLoad1, ref double lLoad2, 
			ref double dLoad1, ref double dLoad2, ref bool method1, ref bool method2, 
			ref int pulses1, ref int pulses2, ref double[,] existingVolts)
		{
			mLoad1 = motorLoadPCC1;
			mLoad2 = motorLoadPCC2;
			lLoad1 = linearLoadPCC1;
			lLoad2 = linearLoadPCC2;
			dLoad1 = maxLoadDemand;
			dLoad2 = maxLoadDemand2;
			method1 = cMethod1;
			method2 = cMethod2;
			pulses1 = pPulse;
			pulses2 = pPulse2;
			existingVolts = harmExistingVolts;
		}
	
		/// <summary>
		/// Stores the array and hands the same reference to the results page.
		/// </summary>
		public void SetExistingLevels(double[,] existingVolts)
		{
			harmExistingVolts = existingVolts;
			ctlHarmCalcResults1.SetExistingLevels(harmExistingVolts);
		}
	
		/// <summary>
		/// Derives the US fault levels at PCC1, PCC2 and the third point by adding reciprocals in
		/// series. Each level is 1 divided by the sum of 1 over the upstream level and the
		/// impedance term in between. The source decides the start: the utility path computes PCC1
		/// by the chosen method, while the generator paths take fEstFaultLevel. A zero input shows
		/// a localized message and returns early, except during construction.
		/// </summary>
		private void CalculateFaultLevels()
		{
			double cLen1 = cableLen1;
			double cLen2 = cableLen2;
			// Feet become metres (1 ft = 0.3048 m). The stored fields keep the units as entered.
			if (!isMetric)
			{
				cLen1 = cableLen1 * 0.3048;
				cLen2 = cableLen2 * 0.3048;
			}
			if (isUtility)
			{
				if (!bInitialising)
				{
					// A zero PCC1 rating shows StrError6, and a zero secondary voltage shows
					// StrError4. Either one stops the calculation before any level changes.
					if (secVoltsPCC1 == 0.0 || secVoltsPCC2 == 0.0 || ratingPCC1 == 0.0)
					{
						if (ratingPCC1 == 0.0)
						{
							MessageBox.Show(rm.GetString("StrError6"));
						}
						else
						{
							MessageBox.Show(rm.GetString("StrError4"));
						}
						return;
					}
				}
				// K2, from cableLen1, enters the PCC2 level, and S3, from cableLen2, enters the
				// third level. Both grow with frequency and length and fall with the square of the
				// voltage. With zero lengths both are 0 and the cables add nothing.
				double K2 = 6.28318 * (isFiftyHz?50:60) * 0.24 * cLen1 / (1000000.0 * secVoltsPCC1 * secVoltsPCC1);
				double S3 = 6.28318 * (isFiftyHz?50:60) * 0.24 * cLen2 / (secVoltsPCC2 * secVoltsPCC2);
				if (calcMethodPCC1 == 1)	// Transformer impedance %Z:
				{
					if (!bInitialising)
					{
						if (pctImpedancePCC1 == 0.0)
						{
							MessageBox.Show(rm.GetString("StrError5"));
							return;
						}
					}
					// Example: the default rating of 50000 at 8 % gives 50000 / 80 = 625.
					fFaultLevel = ratingPCC1 / (10.0 * pctImpedancePCC1);
				}
				if (calcMethodPCC1 == 2)	// Short circuit current:
				{
					if (!bInitialising)
					{
						if (sccPCC1 == 0.0)
						{
							MessageBox.Show(rm.GetString("StrError7"));
							return;
						}
					}
					// Example: 20000 at 13.2 gives 20000 x 13.2 x 1.732 / 1000 = 457.3.
					fFaultLevel = sccPCC1 * secVoltsPCC1 * (Math.Sqrt(3))/1000.0;
				}
				double B2 = 0.0;
				if (calcMethodPCC2 == 1)	// Transformer impedance %Z:
				{
					if (!bInitialising)
					{
						if (pctImpedancePCC2 == 0.0 || ratingPCC2 == 0.0)
						{
							MessageBox.Show(rm.GetString("StrError6"));
							return;
						}
					}
					// K2 is added only on this impedance route; the short-circuit route below
					// leaves cableLen1 out. Example: 5 % on 2500 gives 50 / 2500 = 0.02.
					B2 = K2 + ((pctImpedancePCC2 * 10)/ratingPCC2);
				}
				if (calcMethodPCC2 == 2)	// Short circuit current:
				{
					if (!bInitialising)
					{
						if (sccPCC2 == 0.0)
						{
							MessageBox.Show(rm.GetString("StrError7"));
							return;
						}
					}
					// The stronger the short-circuit current, the smaller this term and the closer
					// PCC2 stays to PCC1.
					B2 = 1000000.0/(sccPCC2 * secVoltsPCC2 * (Math.Sqrt(3)));
				}
				// Method 0 keeps fFaultLevel2 as entered. Example: PCC1 at 625 with B2 0.02 gives
				// 1 / (0.0016 + 0.02) = 46.3.
				if (calcMethodPCC2 != 0)
				{
					double O2 = (1.0/this.fFaultLevel) + B2;
					fFaultLevel2 = 1.0/O2;
				}
				// The third level always follows from fFaultLevel2 and the second cable. With
				// cableLen2 at 0 it equals fFaultLevel2.
				double R2 = (1.0/this.fFaultLevel2) + S3;
				this.fFaultLevel3 = 1.0/R2;
				return;
			}
			else if (!isUtility && isHVGen)
			{
				// An HV generator needs its output voltage and the PCC2 secondary and rating. Any
				// zero among them stops the calculation with StrError4.
				if (!bInitialising)
				{
					if (genOutputHV == 0.0 || secVoltsPCC2 == 0.0 || ratingPCC2 == 0.0)
					{
						MessageBox.Show(rm.GetString("StrError4"));
						return;
					}
				}
				double K2 = 6.28318 * (isFiftyHz?50:60) * 0.24 * cLen1 / (1000000.0 * genOutputHV * genOutputHV);
				double S3 = 6.28318 * (isFiftyHz?50:60) * 0.24 * cLen2 / (secVoltsPCC2 * secVoltsPCC2);
				// The generator's estimated level stands in for the PCC1 level. The PCC2 and third
				// levels then follow the same series rule as on the utility path.
				fFaultLevel = fEstFaultLevel;
				double B2 = 0.0;
				if (calcMethodPCC2 == 1)	// Transformer impedance %Z:
				{
					B2 = K2 + ((pctImpedancePCC2 * 10)/ratingPCC2);
				}
				if (calcMethodPCC2 == 2)	// Short circuit current:
				{
					if (!bInitialising)
					{
						if (sccPCC2 == 0.0)
						{
							MessageBox.Show(rm.GetString("StrError7"));
							return;
						}
					}
					B2 = 1000000.0/(sccPCC2 * secVoltsPCC2 * (Math.Sqrt(3)));
				}
				if (calcMethodPCC2 != 0)
				{
					double O2 = (1.0/this.fFaultLevel) + B2;
					fFaultLevel2 = 1.0/O2;
				}
				double R2 = (1.0/this.fFaultLevel2) + S3;
				this.fFaultLevel3 = 1.0/R2;
			}
			else
			{
				// An LV generator path uses no transformer fields. PCC1 is the estimate, PCC2 adds
				// only the first cable, and the third level equals PCC2. Example: an estimate of
				// 50 with no cable gives 50 at all three points.
				if (!bInitialising)
				{
					if (genOutputLV == 0.0 || fEstFaultLevel == 0.0)
					{
						MessageBox.Show(rm.GetString("StrError4"));
						return;
					}
				}
				double K2 = 6.28318 * (isFiftyHz?50:60) * 0.24 * cLen1 / (genOutputLV * genOutputLV);
				fFaultLevel = fEstFaultLevel;
				double O2 = (1.0/this.fFaultLevel) + K2;
				fFaultLevel2 = 1.0/O2;
				this.fFaultLevel3 = this.fFaultLevel2;
			}
		}

		/// <summary>
		/// Runs once per print job before the first page. It restarts the page count and puts the
		/// cell X positions back to their unshifted values. Page 2 adds the margin to them with +=,
		/// which would otherwise build up from one print to the next. It also rereads the job
		/// fields so the header shows the latest entries.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			pageNo = 1;
			rectHarm1.X = 240;
			rectHarm2.X = 300;
			rectHarm3.X = 350;
			rectHarm4.X = 400;
			rectHarm5.X = 450;
			rectHarm6.X = 500;
			rectHarm7.X = 550;
			rectHarm8.X = 600;
			rectHarm9.X = 650;
			// The wide-layout cells need resetting only when they are printed.
			if (!this.printHarmonics25)
			{
				rectHarm10.X = 700;
				rectHarm11.X = 750;
				rectHarm12.X = 800;
				rectHarm13.X = 850;
				rectHarm14.X = 900;
				rectHarm15.X = 950;
				rectHarm16.X = 1000;
				rectHarm17.X = 1050;
			}
			ctlHarmCalcJobInfo1.GetJobInfo(ref jobData);
		}

		/// <summary>
		/// Moves every active cell down one smallHeight row. The cells track Y apart from pPos, so
		/// each printed row must call FeedLine once for each smallHeight added to pPos, keeping
		/// values level with their labels.
		/// </summary>
		private void FeedLine()
		{
			rectHarm1.Y += smallHeight;
			rectHarm2.Y += smallHeight;
			rectHarm3.Y += smallHeight;
			rectHarm4.Y += smallHeight;
			rectHarm5.Y += smallHeight;
			rectHarm6.Y += smallHeight;
			rectHarm7.Y += smallHeight;
			rectHarm8.Y += smallHeight;
			rectHarm9.Y += smallHeight;
			if (!printHarmonics25)
			{
				rectHarm10.Y += smallHeight;
				rectHarm11.Y += smallHeight;
				rectHarm12.Y += smallHeight;
				rectHarm13.Y += smallHeight;
				rectHarm14.Y += smallHeight;
				rectHarm15.Y += smallHeight;
				rectHarm16.Y += smallHeight;
				rectHarm17.Y += smallHeight;
			}
		}

		/// <summary>
		/// Draws one page per call. Every page carries the job header and a footer. Page 1 adds the
		/// system inputs, the drive table and the job notes; page 2 adds the basic harmonic
		/// results. Later pages carry the G5/4, IEEE and IEC assessments in that order, each
		/// skipped when the results page has not computed it. Pages continue until at least page 2
		/// is done and all three flags are set.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			// Points scaled by 0.72 are hundredths of an inch, as Display is on a printer. Mono's
			// printing places text by the world transform only, so the scale must be there.
			g.PageUnit = GraphicsUnit.Point;
			g.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
			int pLeft = e.PageBounds.Left + 20;
			int pTop = e.PageBounds.Top + 20;
			// Mono gives a landscape page the portrait bounds.
			bool bTurn = e.PageSettings.Landscape && e.PageBounds.Width < e.PageBounds.Height;
			// Example: a landscape page reported as 850 wide and 1100 high is treated as 1100
			// wide, giving pRight 1060 and pBottom 810.
			int pRight = (bTurn ? e.PageBounds.Height : e.PageBounds.Width) - 40;
			int pBottom = (bTurn ? e.PageBounds.Width : e.PageBounds.Height) - 40;
			int pPos = pTop + 1;
			System.Drawing.Font normalFont = new Font("Arial", 14, GraphicsUnit.Point);
			int normalHeight;
			normalHeight = (int)normalFont.GetHeight();
			SolidBrush fillBrush = new SolidBrush(Color.SlateGray);
			g.DrawString(rm.GetString("StrAppName"), normalFont, Brushes.Black, pLeft+1, pPos);
			pPos += (normalHeight+10);
			g.DrawString(rm.GetString("StrHeader1"), smallFont, Brushes.Black, pLeft+1, pPos);
			// Labels sit at fixed offsets of 1 and 350 from the left margin, and values at 90 and
			// 430.
			g.DrawString(jobData[9], smallFont, Brushes.Black, pLeft+90, pPos);
			g.DrawString(rm.GetString("StrHeader2"), smallFont, Brushes.Black, pLeft+350, pPos);
			g.DrawString(jobData[10], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrHeader3"), smallFont, Brushes.Black, pLeft+1, pPos);
			g.DrawString(jobData[0], smallFont, Brushes.Black, pLeft+90, pPos);
			g.DrawString(rm.GetString("StrHeader4"), smallFont, Brushes.Black, pLeft+350, pPos);
			g.DrawString(jobData[1], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrHeader28"), smallFont, Brushes.Black, pLeft+1, pPos);
			g.DrawString(jobData[7], smallFont, Brushes.Black, pLeft+90, pPos);
			g.DrawString(jobData[2], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(jobData[3], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(jobData[4], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(jobData[5], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrHeader29"), smallFont, Brushes.Black, pLeft+1, pPos);
			g.DrawString(jobData[8], smallFont, Brushes.Black, pLeft+90, pPos);
			g.DrawString(jobData[6], smallFont, Brushes.Black, pLeft+430, pPos);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrHeader5"), smallFont, Brushes.Black, pLeft+1, pPos);
			g.DrawString(jobData[12], smallFont, Brushes.Black, pLeft+90, pPos);
			g.DrawString(rm.GetString("StrHeader6"), smallFont, Brushes.Black, pLeft+350, pPos);
			g.DrawString(jobData[13], smallFont, Brushes.Black, pLeft+430, pPos);
			Pen blackPen = new Pen(Color.Black);
			pPos += (smallHeight*2);
			g.DrawLine(blackPen, pLeft, pPos, pRight, pPos);
			pPos += smallHeight;
			// Page 1 lists the system inputs, then the drive table, then the job notes.
			if (pageNo == 1)
			{
				g.DrawString(rm.GetString("StrSystemInfo"), smallBoldFont, Brushes.Black, pLeft+1, pPos);
				pPos += (smallHeight*2);
				if (userType == "USA")
				{
					g.DrawString(rm.GetString("StrHeader7"), smallFont, Brushes.Black, pLeft+1, pPos);
					g.DrawString(isUtility ? rm.GetString("StrHeader11") : isHVGen ? rm.GetString("StrHeader11b"): rm.GetString("StrHeader11c"), 
						smallFont, Brushes.Black, pLeft+130, pPos);
					g.DrawString(rm.GetString("StrHeader9"), smallFont, Brushes.Black, pLeft+320, pPos);
					g.DrawString(isFiftyHz ? rm.GetString("StrHeader12") : rm.GetString("StrHeader12a"), smallFont, Brushes.Black, pLeft+480, pPos);
					pPos += (smallHeight*2);
					if (isUtility)
					{
						g.DrawString(rm.GetString("StrHeader10a"), smallFont, Brushes.Black, pLeft+1, pPos);
						// The PCC1 transformer description depends on calcMethodPCC1. Method 0
						// prints the fault level, 1 the rating and impedance, and any other value
						// the short-circuit current and impedance. Each variant ends with the
						// secondary voltage.
						if (this.calcMethodPCC1 == 0)
						{
							g.DrawString(rm.GetString("StrHeader15"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.fFaultLevel.ToString("##0")+" MVA", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.secVoltsPCC1.ToString("##0.0")+" kV", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += (smallHeight*2);
						}
						else if (this.calcMethodPCC1 == 1)
						{
							g.DrawString(rm.GetString("StrHeader14d"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.ratingPCC1.ToString("##0")+" kVA", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14e"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.pctImpedancePCC1.ToString("##0.00")+" %", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.secVoltsPCC1.ToString("##0.0")+" kV", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += (smallHeight*2);
						}
						else
						{
							g.DrawString(rm.GetString("StrHeader14f"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.sccPCC1.ToString("##0")+" A", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14e"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.pctImpedancePCC1.ToString("##0.00")+" %", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.secVoltsPCC1.ToString("##0.0")+" kV", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += (smallHeight*2);
						}
					}
					else
					{
						if (isHVGen)
						{
							g.DrawString(rm.GetString("StrHeader10b"), smallFont, Brushes.Black, pLeft+1, pPos);
						}
						else
						{
							g.DrawString(rm.GetString("StrHeader10c"), smallFont, Brushes.Black, pLeft+1, pPos);
						}
						g.DrawString(rm.GetString("StrHeader16"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.fGeneratorRating.ToString("##0")+" kVA", smallFont, Brushes.Black, pLeft+480, pPos);
						pPos += smallHeight;
						g.DrawString(rm.GetString("StrHeader17"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.fSubTransReact.ToString("##0.00")+" %", smallFont, Brushes.Black, pLeft+480, pPos);
						pPos += smallHeight;
						g.DrawString(rm.GetString("StrHeader14c"), smallFont, Brushes.Black, pLeft+320, pPos);
						if (isHVGen)
						{
							g.DrawString(this.genOutputHV.ToString("##0.0")+" kV", smallFont, Brushes.Black, pLeft+480, pPos);
						}
						else
						{
							g.DrawString(this.genOutputLV.ToString("##0")+" V", smallFont, Brushes.Black, pLeft+480, pPos);
						}
						pPos += (smallHeight*2);
					}
					// The PCC2 block is printed for the utility and HV-generator sources only, and
					// follows the same three-way choice as PCC1 using calcMethodPCC2.
					if (isUtility || (!isUtility & isHVGen))
					{
						g.DrawString(rm.GetString("StrHeader10d"), smallFont, Brushes.Black, pLeft+1, pPos);
						if (this.calcMethodPCC2 == 0)
						{
							g.DrawString(rm.GetString("StrHeader15"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.fFaultLevel2.ToString("##0")+" MVA", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.secVoltsPCC2.ToString("##0")+" V", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += (smallHeight*2);
						}
						else if (this.calcMethodPCC2 == 1)
						{
							g.DrawString(rm.GetString("StrHeader14d"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.ratingPCC2.ToString("##0")+" kVA", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14e"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.pctImpedancePCC2.ToString("##0.00")+" %", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.secVoltsPCC2.ToString("##0")+" V", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += (smallHeight*2);
						}
						else
						{
							g.DrawString(rm.GetString("StrHeader14f"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.sccPCC2.ToString("##0")+" A", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14e"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.pctImpedancePCC2.ToString("##0.00")+" %", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += smallHeight;
							g.DrawString(rm.GetString("StrHeader14b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.secVoltsPCC2.ToString("##0")+" V", smallFont, Brushes.Black, pLeft+480, pPos);
							pPos += (smallHeight*2);
						}
					}
					g.DrawString(rm.GetString("StrHeader30"), smallFont, Brushes.Black, pLeft+1, pPos);
					// The unit label follows isMetric, matching the units in which the lengths
					// were entered.
					string unit = isMetric? " m" : " ft";
					if (isUtility)
					{
						if (this.calcMethodPCC2 != 0)
						{
							g.DrawString(rm.GetString("StrHeader30a"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.cableLen1.ToString("###0")+unit, smallFont, Brushes.Black, pLeft+560, pPos);
							pPos += smallHeight;
						}
						g.DrawString(rm.GetString("StrHeader30c"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.cableLen2.ToString("###0")+unit, smallFont, Brushes.Black, pLeft+560, pPos);
						pPos += (smallHeight*2);
					}
					else if (isHVGen)
					{
						if (this.calcMethodPCC2 != 0)
						{
							g.DrawString(rm.GetString("StrHeader30b"), smallFont, Brushes.Black, pLeft+320, pPos);
							g.DrawString(this.cableLen1.ToString("###0")+unit, smallFont, Brushes.Black, pLeft+560, pPos);
							pPos += smallHeight;
						}
						g.DrawString(rm.GetString("StrHeader30c"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.cableLen2.ToString("###0")+unit, smallFont, Brushes.Black, pLeft+560, pPos);
						pPos += (smallHeight*2);
					}
					else
					{
						g.DrawString(rm.GetString("StrHeader30d"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.cableLen1.ToString("###0")+unit, smallFont, Brushes.Black, pLeft+560, pPos);
						pPos += (smallHeight*2);
					}
				}
				else
				{
					g.DrawString(rm.GetString("StrHeader7"), smallFont, Brushes.Black, pLeft+1, pPos);
					g.DrawString(isUtility ? rm.GetString("StrHeader11") : rm.GetString("StrHeader11a"), 
						smallFont, Brushes.Black, pLeft+130, pPos);
					g.DrawString(rm.GetString("StrHeader8"), smallFont, Brushes.Black, pLeft+320, pPos);
					g.DrawString(this.nSecondaryVoltage.ToString("##0")+" V", smallFont, Brushes.Black, pLeft+480, pPos);
					pPos += smallHeight;
					g.DrawString(rm.GetString("StrHeader9"), smallFont, Brushes.Black, pLeft+320, pPos);
					g.DrawString(isFiftyHz ? rm.GetString("StrHeader12") : rm.GetString("StrHeader12a"), smallFont, Brushes.Black, pLeft+480, pPos);
					pPos += (smallHeight*2);
					g.DrawString(rm.GetString("StrHeader10"), smallFont, Brushes.Black, pLeft+1, pPos);
					g.DrawString(isPCC1 ? rm.GetString("StrHeader13") : rm.GetString("StrHeader13a"), smallFont, Brushes.Black, pLeft+130, pPos);
					if (isUtility)
					{
						g.DrawString(rm.GetString("StrHeader14"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.nPrimaryVoltage.ToString("##0")+" kV", smallFont, Brushes.Black, pLeft+480, pPos);
						pPos += smallHeight;
						g.DrawString(rm.GetString("StrHeader15"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.fFaultLevel.ToString("##0")+" MVA", smallFont, Brushes.Black, pLeft+480, pPos);
					}
					else
					{
						g.DrawString(rm.GetString("StrHeader16"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.fGeneratorRating.ToString("##0")+" MVA", smallFont, Brushes.Black, pLeft+480, pPos);
						pPos += smallHeight;
						g.DrawString(rm.GetString("StrHeader17"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.fSubTransReact.ToString("##0.00")+" %", smallFont, Brushes.Black, pLeft+480, pPos);
						pPos += smallHeight;
						g.DrawString(rm.GetString("StrHeader18"), smallFont, Brushes.Black, pLeft+320, pPos);
						g.DrawString(this.fEstFaultLevel.ToString("##0.00")+" MVA", smallFont, Brushes.Black, pLeft+480, pPos);
					}
					pPos += (smallHeight*2);
				}
				g.DrawString(rm.GetString("StrHeader19"), smallBoldFont, Brushes.Black, pLeft+1, pPos);
				pPos += smallHeight;
				g.DrawString(rm.GetString("StrHeader20"), smallBoldFont, Brushes.Black, pLeft+30, pPos);
				g.DrawString(rm.GetString("StrHeader21"), smallBoldFont, Brushes.Black, pLeft+130, pPos);
				g.DrawString(rm.GetString("StrHeader22"), smallBoldFont, Brushes.Black, pLeft+220, pPos);
				g.DrawString(rm.GetString("StrHeader23"), smallBoldFont, Brushes.Black, pLeft+280, pPos);
				// The US layout has one extra column, whose label depends on the unit choice, so
				// the later headers move right.
				if (userType == "USA")
				{
					g.DrawString(rm.GetString(isMetric ? "StrHeader24b" : "StrHeader24a"), smallBoldFont, Brushes.Black, pLeft+344, pPos);
					g.DrawString(rm.GetString("StrHeader24"), smallBoldFont, Brushes.Black, pLeft+430, pPos);
					g.DrawString(rm.GetString("StrHeader25"), smallBoldFont, Brushes.Black, pLeft+480, pPos);
					g.DrawString(rm.GetString("StrHeader26"), smallBoldFont, Brushes.Black, pLeft+560, pPos);
					g.DrawString(rm.GetString("StrHeader27"), smallBoldFont, Brushes.Black, pLeft+620, pPos);
				}
				else
				{
					g.DrawString(rm.GetString("StrHeader24"), smallBoldFont, Brushes.Black, pLeft+344, pPos);
					g.DrawString(rm.GetString("StrHeader25"), smallBoldFont, Brushes.Black, pLeft+400, pPos);
					g.DrawString(rm.GetString("StrHeader26"), smallBoldFont, Brushes.Black, pLeft+480, pPos);
					g.DrawString(rm.GetString("StrHeader27"), smallBoldFont, Brushes.Black, pLeft+560, pPos);
				}
				pPos += (smallHeight+10);
				// draw table of drives here
				StringFormat columnFormat = new StringFormat(StringFormatFlags.NoClip);
				columnFormat.Alignment = StringAlignment.Near;
				columnFormat.LineAlignment = StringAlignment.Near;
				StringFormat columnFormat2 = new StringFormat(StringFormatFlags.NoClip);
				columnFormat2.Alignment = StringAlignment.Far;
				columnFormat2.LineAlignment = StringAlignment.Far;
				// Each drive record is one comma-separated string: drive, model, rating and
				// pulses, then for US the power, then the quantity, load, duty, reactor flag and
				// reactance, the last running to the end of the string. Records must follow this
				// layout. With too few commas, IndexOf returns -1 and Substring throws. A
				// non-number in a parsed field makes its Parse throw. A comma inside the name
				// shifts every later field.
				int num = driveData.Length;
				for (int i = 0; i < num; i++)
				{
					// Stays "0" on the non-US path, so none of the US power checks below apply
					// there.
					string powerSubstr = "0";
					int temp = driveData[i].IndexOf(",");
					string nameSubstr = driveData[i].Substring(0, temp);
					int temp2 = driveData[i].IndexOf(",", temp+1);
					string modelSubstr = driveData[i].Substring(temp+1, temp2-temp-1);
					// Rows with a blank model are skipped, so empty grid rows print nothing.
					if (modelSubstr.Trim() == "") continue;
					int temp3 = driveData[i].IndexOf(",", temp2+1);
					string ratingSubstr = driveData[i].Substring(temp2+1, temp3-temp2-1);
					int temp4 = driveData[i].IndexOf(",", temp3+1);
					string pulsesSubstr = driveData[i].Substring(temp3+1, temp4-temp3-1);
					string qtySubstr;
					int temp5;
					if (userType == "USA")
					{
						int temp6 = driveData[i].IndexOf(",", temp4+1);
						powerSubstr = driveData[i].Substring(temp4+1, temp6-temp4-1);
						powerSubstr = powerSubstr.Trim();
						if (powerSubstr == "") powerSubstr = "0";
						temp5 = driveData[i].IndexOf(",", temp6+1);
						qtySubstr = driveData[i].Substring(temp6+1, temp5-temp6-1);
						qtySubstr = qtySubstr.Trim();
						if (qtySubstr == "") qtySubstr = "0";
						// A US row is printed only if at least one of these two fields is
						// non-zero. Other versions need the qtySubstr field to be non-zero. The
						// US power (powerSubstr) may be fractional.
						if (int.Parse(qtySubstr) ==0 && double.Parse(powerSubstr) == 0) continue;
					}
					else
					{
						temp5 = driveData[i].IndexOf(",", temp4+1);
						qtySubstr = driveData[i].Substring(temp4+1, temp5-temp4-1);
						qtySubstr = qtySubstr.Trim();
						if (qtySubstr == "") qtySubstr = "0";
						if (int.Parse(qtySubstr) == 0) continue;
					}
					Rectangle leftRect = new Rectangle(pLeft+20, pPos, 120, smallHeight);
					g.DrawString(nameSubstr, smallFont, Brushes.Black, leftRect, columnFormat);
					Rectangle leftMiddleRect = new Rectangle(pLeft+120, pPos, 100, smallHeight);
					g.DrawString(modelSubstr, smallFont, Brushes.Black, leftMiddleRect, columnFormat);
					Rectangle middleRect = new Rectangle(pLeft+220, pPos, 60, smallHeight);
					g.DrawString(ratingSubstr, smallFont, Brushes.Black, middleRect, columnFormat);
					Rectangle middleRightRect = new Rectangle(pLeft+280, pPos, 30, smallHeight);
					g.DrawString(pulsesSubstr, smallFont, Brushes.Black, middleRightRect, columnFormat2);
					if (userType == "USA")
					{
						// A power or quantity of zero leaves its cell blank instead of printing 0.
						if (powerSubstr != "0")
						{
							Rectangle right1Rect = new Rectangle(pLeft+370, pPos, 40, smallHeight);
							g.DrawString(powerSubstr, smallFont, Brushes.Black, right1Rect, columnFormat2);
						}
						if (qtySubstr != "0")
						{
							Rectangle right2Rect = new Rectangle(pLeft+420, pPos, 30, smallHeight);
							g.DrawString(qtySubstr, smallFont, Brushes.Black, right2Rect, columnFormat2);
						}
						int temp7 = driveData[i].IndexOf(",", temp5+1);
						string rpcSubstr = driveData[i].Substring(temp5+1, temp7-temp5-1);
						// A 0 in this field, or in the next one, is printed as 100.
						if (rpcSubstr == "0") rpcSubstr = "100";
						Rectangle right3Rect = new Rectangle(pLeft+480, pPos, 40, smallHeight);
						g.DrawString(rpcSubstr, smallFont, Brushes.Black, right3Rect, columnFormat2);
						int temp8 = driveData[i].IndexOf(",", temp7+1);
						rpcSubstr = driveData[i].Substring(temp7+1, temp8-temp7-1);
						if (rpcSubstr == "0") rpcSubstr = "100";
						Rectangle right4Rect = new Rectangle(pLeft+560, pPos, 40, smallHeight);
						g.DrawString(rpcSubstr, smallFont, Brushes.Black, right4Rect, columnFormat2);
						int temp9 = driveData[i].IndexOf(",", temp8+1);
						// The last field runs to the end of the record, so it may itself contain
						// commas.
						rpcSubstr = driveData[i].Substring(temp9+1);
						Rectangle right5Rect = new Rectangle(pLeft+610, pPos, 60, smallHeight);
						g.DrawString(rpcSubstr, smallFont, Brushes.Black, right5Rect, columnFormat2);
					}
					else
					{
						Rectangle right1Rect = new Rectangle(pLeft+350, pPos, 30, smallHeight);
						g.DrawString(qtySubstr, smallFont, Brushes.Black, right1Rect, columnFormat2);
						int temp7 = driveData[i].IndexOf(",", temp5+1);
						string rpcSubstr = driveData[i].Substring(temp5+1, temp7-temp5-1);
						Rectangle right3Rect = new Rectangle(pLeft+410, pPos, 40, smallHeight);
						g.DrawString(rpcSubstr, smallFont, Brushes.Black, right3Rect, columnFormat2);
						int temp8 = driveData[i].IndexOf(",", temp7+1);
						rpcSubstr = driveData[i].Substring(temp7+1, temp8-temp7-1);
						Rectangle right4Rect = new Rectangle(pLeft+490, pPos, 40, smallHeight);
						g.DrawString(rpcSubstr, smallFont, Brushes.Black, right4Rect, columnFormat2);
						int temp9 = driveData[i].IndexOf(",", temp8+1);
						rpcSubstr = driveData[i].Substring(temp9+1);
						Rectangle right5Rect = new Rectangle(pLeft+560, pPos, 60, smallHeight);
						g.DrawString(rpcSubstr, smallFont, Brushes.Black, right5Rect, columnFormat2);
					}
					pPos += smallHeight;
				}
				pPos += smallHeight;
				// now print job comment
				g.DrawString(rm.GetString("StrJobNotes"), smallBoldFont, Brushes.Black, pLeft+1, pPos);
				pPos += smallHeight;
				// The notes box starts at pPos and is given a height of pBottom minus four rows.
				// LineLimit drops any line that would be cut off at the box's lower edge.
				int availableHeight = pBottom - (4*smallHeight);
				Rectangle commentArea = new Rectangle(pLeft+20, pPos, pRight-pLeft-100, availableHeight);
				StringFormat columnFormat3 = new StringFormat(StringFormatFlags.LineLimit|StringFormatFlags.NoClip);
				g.DrawString(jobData[15], smallFont2, Brushes.Black, commentArea, columnFormat3);
			}
			else if (pageNo == 2)
			{
				// Page 2 holds the basic harmonic results: the per-order currents and voltages,
				// then the RMS and THD totals.
				g.DrawString(rm.GetString("StrBasic1"), smallBoldFont, Brushes.Black, pLeft+1, pPos);
				pPos += smallHeight;
				g.DrawString(rm.GetString("StrNote1"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
				pPos += smallHeight;
				g.DrawString(rm.GetString("StrNote2"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
				pPos += (smallHeight*2);
				this.stringFormat.Alignment = StringAlignment.Center;
				this.stringFormat.LineAlignment = StringAlignment.Center;
				// The offsets are added with +=, so they rely on BeginPrint having reset X for
				// this print job.
				rectHarm1.X += pLeft;
				rectHarm2.X += pLeft;
				rectHarm3.X += pLeft;
				rectHarm4.X += pLeft;
				rectHarm5.X += pLeft;
				rectHarm6.X += pLeft;
				rectHarm7.X += pLeft;
				rectHarm8.X += pLeft;
				rectHarm9.X += pLeft;
				rectHarm1.Y = pPos;
				rectHarm2.Y = pPos;
				rectHarm3.Y = pPos;
				rectHarm4.Y = pPos;
				rectHarm5.Y = pPos;
				rectHarm6.Y = pPos;
				rectHarm7.Y = pPos;
				rectHarm8.Y = pPos;
				rectHarm9.Y = pPos;
				if (!printHarmonics25)
				{
					rectHarm10.X += pLeft;
					rectHarm11.X += pLeft;
					rectHarm12.X += pLeft;
					rectHarm13.X += pLeft;
					rectHarm14.X += pLeft;
					rectHarm15.X += pLeft;
					rectHarm16.X += pLeft;
					rectHarm17.X += pLeft;
					rectHarm10.Y = pPos;
					rectHarm11.Y = pPos;
					rectHarm12.Y = pPos;
					rectHarm13.Y = pPos;
					rectHarm14.Y = pPos;
					rectHarm15.Y = pPos;
					rectHarm16.Y = pPos;
					rectHarm17.Y = pPos;
				}
				// The columns are orders 1, 5, 7, 11, 13 and so on up to 49, which skip every even
				// order and every multiple of 3. These match the indices PrintLineOfHarmonics
				// reads.
				g.DrawString("1", smallBoldFont, Brushes.Black, rectHarm1 , stringFormat);
				g.DrawString("5", smallBoldFont, Brushes.Black, rectHarm2 , stringFormat);
				g.DrawString("7", smallBoldFont, Brushes.Black, rectHarm3 , stringFormat);
				g.DrawString("11", smallBoldFont, Brushes.Black, rectHarm4 , stringFormat);
				g.DrawString("13", smallBoldFont, Brushes.Black, rectHarm5 , stringFormat);
				g.DrawString("17", smallBoldFont, Brushes.Black, rectHarm6 , stringFormat);
				g.DrawString("19", smallBoldFont, Brushes.Black, rectHarm7 , stringFormat);
				g.DrawString("23", smallBoldFont, Brushes.Black, rectHarm8 , stringFormat);
				g.DrawString("25", smallBoldFont, Brushes.Black, rectHarm9 , stringFormat);
				if (!printHarmonics25)
				{
					g.DrawString("29", smallBoldFont, Brushes.Black, rectHarm10 , stringFormat);
					g.DrawString("31", smallBoldFont, Brushes.Black, rectHarm11 , stringFormat);
					g.DrawString("35", smallBoldFont, Brushes.Black, rectHarm12 , stringFormat);
					g.DrawString("37", smallBoldFont, Brushes.Black, rectHarm13 , stringFormat);
					g.DrawString("41", smallBoldFont, Brushes.Black, rectHarm14 , stringFormat);
					g.DrawString("43", smallBoldFont, Brushes.Black, rectHarm15 , stringFormat);
					g.DrawString("47", smallBoldFont, Brushes.Black, rectHarm16 , stringFormat);
					g.DrawString("49", smallBoldFont, Brushes.Black, rectHarm17 , stringFormat);
				}
				pPos += (smallHeight*2);
				stringFormat.Alignment = StringAlignment.Far;
				stringFormat.LineAlignment = StringAlignment.Far;
				// Moves the cells from the header row to the first data row before any values are
				// drawn.
				FeedLine();
				PrintLineOfHarmonics(e, rm.GetString("StrBasic2"), ref pPos, harmCurrentLV, true, false, false);
				// The MV/HV current row is printed for non-US users, and for US users with a
				// utility or HV generator.
				if (userType != "USA" || (userType == "USA" && (isUtility || (!isUtility && isHVGen))))
				{
					PrintLineOfHarmonics(e, rm.GetString("StrBasic3"), ref pPos, harmCurrentMVHV, true, false, false);
				}
				if (userType == "USA")
				{
					PrintLineOfHarmonics(e, rm.GetString("StrBasic4a"), ref pPos, harmVoltagePCC, false, false, true);
					PrintLineOfHarmonics(e, rm.GetString("StrBasic4b"), ref pPos, harmVoltagePCC2, false, false, true);
					if (isUtility || (!isUtility && isHVGen))
					{
						PrintLineOfHarmonics(e, rm.GetString("StrBasic4c"), ref pPos, harmVoltagePCC3, false, false, true);
					}
					// The totals below fill only the first column, so rectHarm1 alone moves down a
					// row each time pPos does.
					rectHarm1.Y += smallHeight;
				}
				else
				{
					PrintLineOfHarmonics(e, rm.GetString("StrBasic4"), ref pPos, harmVoltagePCC, false, false, true);
					rectHarm1.Y += smallHeight;
				}
				// The label depends on the print layout; the value printed is the same in both
				// layouts.
				g.DrawString(printHarmonics25?rm.GetString("StrBasic7"):rm.GetString("StrBasic7a"), smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(rmsCurrentLV.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += smallHeight;
				rectHarm1.Y += smallHeight;
				g.DrawString(printHarmonics25?rm.GetString("StrBasic8"):rm.GetString("StrBasic8a"), smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(rmsHarmCurrentLV.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += smallHeight;
				rectHarm1.Y += smallHeight;
				if (userType != "USA" || (userType == "USA" && (isUtility || (!isUtility && isHVGen))))
				{
					g.DrawString(rm.GetString("StrBasic9"), smallFont2, Brushes.Black, pLeft+1, pPos);
					g.DrawString(rmsCurrentHV.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
					pPos += smallHeight;
					rectHarm1.Y += smallHeight;
					g.DrawString(rm.GetString("StrBasic9a"), smallFont2, Brushes.Black, pLeft+1, pPos);
					g.DrawString(rmsHarmCurrentHV.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
					pPos += smallHeight;
					rectHarm1.Y += smallHeight;
				}
				g.DrawString(printHarmonics25?rm.GetString("StrBasic10"):rm.GetString("StrBasic10a"), smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(nomCurrentTHD.ToString("##0.0"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += smallHeight;
				rectHarm1.Y += smallHeight;
				if (userType == "USA")
				{
					g.DrawString(rm.GetString("StrBasic11b"), smallFont2, Brushes.Black, pLeft+1, pPos);
					g.DrawString(nomVoltageTHD.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
					pPos += smallHeight;
					rectHarm1.Y += smallHeight;
					g.DrawString(rm.GetString("StrBasic11c"), smallFont2, Brushes.Black, pLeft+1, pPos);
					g.DrawString(nomVoltageTHD2.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
					pPos += smallHeight;
					rectHarm1.Y += smallHeight;
					if (isUtility || (!isUtility && isHVGen))
					{
						g.DrawString(rm.GetString("StrBasic11d"), smallFont2, Brushes.Black, pLeft+1, pPos);
						g.DrawString(nomVoltageTHD3.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
						pPos += smallHeight;
					}
				}
				else
				{
					g.DrawString(printHarmonics25?rm.GetString("StrBasic11"):rm.GetString("StrBasic11a"), smallFont2, Brushes.Black, pLeft+1, pPos);
					g.DrawString(nomVoltageTHD.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
					pPos += smallHeight;
					rectHarm1.Y += smallHeight;
				}
			}
			else if (ctlHarmCalcResults1.isG54Set() && !bG54Printed)
			{
				// In the portrait layout the whole G5/4 assessment fits on one page. In the
				// landscape layout it takes two: page 3 prints the start and page 4 the
				// continuation, after which the flag is set. This branch runs only from page 3 on.
				if (printHarmonics25)
				{
					PrintG54Assessment(e, pPos, true);
					bG54Printed = true;
				}
				else
				{
					if (pageNo == 3)
					{
						PrintG54Assessment(e, pPos, true);
					}
					else
					{
						PrintG54Assessment(e, pPos, false);
						bG54Printed = true;
					}
				}
			}
			else
			{
				// Reaching here means G5/4 is done or absent. The IEEE assessment prints one page
				// per PCC, and PrintIeeeAssessment advances iIeeePCC until it passes 3.
				bG54Printed = true;
				if (ctlHarmCalcResults1.isIeeeSet() && !bIeeePrinted)
				{
					PrintIeeeAssessment(e, pPos, ref iIeeePCC);
					if (this.iIeeePCC > 3)
					{
						bIeeePrinted = true;
					}
				}
				else
				{
					// The IEC assessment always fits on a single page.
					bIeeePrinted = true;
					if (ctlHarmCalcResults1.isIecSet() && !bIecPrinted)
					{
						PrintIecAssessment(e, pPos);
						bIecPrinted = true;
					}
					else
					{
						bIecPrinted = true;
					}
				}
			}
			// The footer rule sits three rows above the bottom of the page, with the date and the
			// page number on the row below it.
			pPos = pBottom - (smallHeight*3);
			Point pT1 = new Point(pLeft, pPos);
			Point pT2 = new Point(pLeft+pRight, pPos);
			g.DrawLine(Pens.Black, pT1, pT2);
			pPos += smallHeight;
			// The "f" pattern with invariant culture prints the long date and short time in the
			// same form whatever the user's locale.
			g.DrawString(DateTime.Now.ToString("f", System.Globalization.DateTimeFormatInfo.InvariantInfo), 
				smallFont, Brushes.Black, pLeft+1, pPos);
			g.DrawString(rm.GetString("StrFooter1")+pageNo.ToString("0"), smallFont, Brushes.Black, pRight-80, pPos);
			// Unselected assessments are marked done here as well, so a print with none of them
			// selected ends after page 2.
			if (!ctlHarmCalcResults1.isG54Set()) bG54Printed = true;
			if (!ctlHarmCalcResults1.isIeeeSet()) bIeeePrinted = true;
			if (!ctlHarmCalcResults1.isIecSet()) bIecPrinted = true;
			// Example: with only IEC selected, page 3 prints IEC and sets its flag. This test then
			// ends the job and resets the flags and iIeeePCC for the next print.
			if (pageNo > 1 && bG54Printed && bIeeePrinted && bIecPrinted)
			{
				e.HasMorePages = false;
				bG54Printed = false;
				bIeeePrinted = false;
				bIecPrinted = false;
				iIeeePCC = 1;
			}
			else
			{
				e.HasMorePages = true;
				pageNo += 1;
			}
			normalFont.Dispose();
			fillBrush.Dispose();
			blackPen.Dispose();
		}

		/// <summary>
		/// Prints one table row: the label at pPos, then the values of order 1 (only when bFirst),
		/// 5, 7 and so on up to 25, continuing from 29 up to 49 in the wide layout. Each value is
		/// right-aligned in its cell with two decimals. FeedLine runs before drawing, so the cells
		/// must start one row above the label. pPos advances one row, or two when bGap adds a blank
		/// line.
		/// </summary>
		private void PrintLineOfHarmonics(System.Drawing.Printing.PrintPageEventArgs e, string message, 
			ref int pPos, double[] value, bool bFirst, bool bBold, bool bGap)
		{
			Graphics g = e.Graphics;
			int pLeft = e.PageBounds.Left + 20;
			SolidBrush greyBrush = new SolidBrush(Color.LightSlateGray);
			SolidBrush whiteBrush = new SolidBrush(Color.White);
			g.DrawString(message, bBold?smallBoldFont2:smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			if (bBold)
			{
				if (bFirst)
				{
					// With bBold, a negative value is drawn on grey and any other on white.
					// Example: a margin of -1.25 prints on grey, while 0.50 prints on white.
					if (value[1] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm1);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm1);
					}
				}
				if (value[5] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm2);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm2);
				}
				if (value[7] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm3);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm3);
				}
				if (value[11] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm4);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm4);
				}
				if (value[13] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm5);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm5);
				}
				if (value[17] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm6);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm6);
				}
				if (value[19] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm7);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm7);
				}
				if (value[23] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm8);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm8);
				}
				if (value[25] < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm9);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm9);
				}
			}
			if (bFirst)
			{
				g.DrawString(value[1].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			g.DrawString(value[5].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm2, stringFormat);
			g.DrawString(value[7].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm3, stringFormat);
			g.DrawString(value[11].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm4, stringFormat);
			g.DrawString(value[13].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm5, stringFormat);
			g.DrawString(value[17].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm6, stringFormat);
			g.DrawString(value[19].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm7, stringFormat);
			g.DrawString(value[23].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm8, stringFormat);
			g.DrawString(value[25].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm9, stringFormat);
			if (!printHarmonics25)
			{
				if (bBold)
				{
					if (value[29] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm10);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm10);
					}
					if (value[31] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm11);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm11);
					}
					if (value[35] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm12);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm12);
					}
					if (value[37] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm13);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm13);
					}
					if (value[41] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm14);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm14);
					}
					if (value[43] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm15);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm15);
					}
					if (value[47] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm16);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm16);
					}
					if (value[49] < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm17);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm17);
					}
				}
				g.DrawString(value[29].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm10, stringFormat);
				g.DrawString(value[31].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm11, stringFormat);
				g.DrawString(value[35].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm12, stringFormat);
				g.DrawString(value[37].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm13, stringFormat);
				g.DrawString(value[41].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm14, stringFormat);
				g.DrawString(value[43].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm15, stringFormat);
				g.DrawString(value[47].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm16, stringFormat);
				g.DrawString(value[49].ToString("##0.00"), bBold? smallBoldFont2: smallFont2, Brushes.Black, rectHarm17, stringFormat);
			}
			// The extra FeedLine under bGap keeps the cells in step with the blank row added to
			// pPos.
			pPos = pPos + smallHeight;
			if (bGap)
			{
				FeedLine();
				pPos = pPos + smallHeight;
			}
			greyBrush.Dispose();
			whiteBrush.Dispose();
		}

		/// <summary>
		/// A short row holding only orders 1 and 5, given as two numbers. bH5Only leaves the
		/// order-1 cell empty. Bold text here uses the 10-point bold font, while normal text uses
		/// the 8-point font. It uses the same grey-for-negative fill as the full row.
		/// </summary>
		private void PrintSmallLineOfHarmonics(System.Drawing.Printing.PrintPageEventArgs e, string message, 
			ref int pPos, double value1, double value5, bool bH5Only, bool bBold)
		{
			Graphics g = e.Graphics;
			int pLeft = e.PageBounds.Left + 20;
			SolidBrush greyBrush = new SolidBrush(Color.LightSlateGray);
			SolidBrush whiteBrush = new SolidBrush(Color.White);
			g.DrawString(message, bBold?smallBoldFont:smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			if (!bH5Only)
			{
				if (bBold)
				{
					if (value1 < 0.0)
					{
						g.FillRectangle(greyBrush, this.rectHarm1);
					}
					else
					{
						g.FillRectangle(whiteBrush, this.rectHarm1);
					}
				}
				g.DrawString(value1.ToString("##0.00"), bBold? smallBoldFont: smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			if (bBold)
			{
				if (value5 < 0.0)
				{
					g.FillRectangle(greyBrush, this.rectHarm2);
				}
				else
				{
					g.FillRectangle(whiteBrush, this.rectHarm2);
				}
			}
			g.DrawString(value5.ToString("##0.00"), bBold? smallBoldFont: smallFont2, Brushes.Black, rectHarm2, stringFormat);
			pPos = pPos + smallHeight;
			greyBrush.Dispose();
			whiteBrush.Dispose();
		}

		/// <summary>
		/// Prints the G5/4 assessment from pos down, in three stages. With bStart true it prints
		/// the title, the order header, stage 1 and the LV part of stage 2; in the landscape layout
		/// it stops there. A later call with bStart false prints the continuation title, the
		/// header, the MV part of stage 2 and stage 3. In the portrait layout one call prints
		/// everything. X is set absolutely here, independent of earlier pages.
		/// </summary>
		private void PrintG54Assessment(System.Drawing.Printing.PrintPageEventArgs e, int pos, bool bStart)
		{
			Graphics g = e.Graphics;
			int pLeft = e.PageBounds.Left + 20;
			int pTop = e.PageBounds.Top + 20;
			int pPos = pos;
			
			rectHarm1.X = 240 + pLeft;
			rectHarm2.X = 300 + pLeft;
			rectHarm3.X = 350 + pLeft;
			rectHarm4.X = 400 + pLeft;
			rectHarm5.X = 450 + pLeft;
			rectHarm6.X = 500 + pLeft;
			rectHarm7.X = 550 + pLeft;
			rectHarm8.X = 600 + pLeft;
			rectHarm9.X = 650 + pLeft;
			if (!printHarmonics25)
			{
				rectHarm10.X = 700 + pLeft;
				rectHarm11.X = 750 + pLeft;
				rectHarm12.X = 800 + pLeft;
				rectHarm13.X = 850 + pLeft;
				rectHarm14.X = 900 + pLeft;
				rectHarm15.X = 950 + pLeft;
				rectHarm16.X = 1000 + pLeft;
				rectHarm17.X = 1050 + pLeft;
			}
			string strTitle = rm.GetString("StrG541");
			if (!bStart)
			{
				strTitle = rm.GetString("StrG541a");
			}
			g.DrawString(strTitle, smallBoldFont, Brushes.Black, pLeft+1, pPos);
			pPos += (smallHeight*2);
			if (bStart)
			{
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
			}
			rectHarm1.Y = pPos;
			rectHarm2.Y = pPos;
			rectHarm3.Y = pPos;
			rectHarm4.Y = pPos;
			rectHarm5.Y = pPos;
			rectHarm6.Y = pPos;
			rectHarm7.Y = pPos;
			rectHarm8.Y = pPos;
			rectHarm9.Y = pPos;
			if (!printHarmonics25)
			{
				rectHarm10.Y = pPos;
				rectHarm11.Y = pPos;
				rectHarm12.Y = pPos;
				rectHarm13.Y = pPos;
				rectHarm14.Y = pPos;
				rectHarm15.Y = pPos;
				rectHarm16.Y = pPos;
				rectHarm17.Y = pPos;
			}
			g.DrawString("1", smallBoldFont, Brushes.Black, rectHarm1 , stringFormat);
			g.DrawString("5", smallBoldFont, Brushes.Black, rectHarm2 , stringFormat);
			g.DrawString("7", smallBoldFont, Brushes.Black, rectHarm3 , stringFormat);
			g.DrawString("11", smallBoldFont, Brushes.Black, rectHarm4 , stringFormat);
			g.DrawString("13", smallBoldFont, Brushes.Black, rectHarm5 , stringFormat);
			g.DrawString("17", smallBoldFont, Brushes.Black, rectHarm6 , stringFormat);
			g.DrawString("19", smallBoldFont, Brushes.Black, rectHarm7 , stringFormat);
			g.DrawString("23", smallBoldFont, Brushes.Black, rectHarm8 , stringFormat);
			g.DrawString("25", smallBoldFont, Brushes.Black, rectHarm9 , stringFormat);
			if (!printHarmonics25)
			{
				g.DrawString("29", smallBoldFont, Brushes.Black, rectHarm10 , stringFormat);
				g.DrawString("31", smallBoldFont, Brushes.Black, rectHarm11 , stringFormat);
				g.DrawString("35", smallBoldFont, Brushes.Black, rectHarm12 , stringFormat);
				g.DrawString("37", smallBoldFont, Brushes.Black, rectHarm13 , stringFormat);
				g.DrawString("41", smallBoldFont, Brushes.Black, rectHarm14 , stringFormat);
				g.DrawString("43", smallBoldFont, Brushes.Black, rectHarm15 , stringFormat);
				g.DrawString("47", smallBoldFont, Brushes.Black, rectHarm16 , stringFormat);
				g.DrawString("49", smallBoldFont, Brushes.Black, rectHarm17 , stringFormat);
			}
			pPos += smallHeight;
			if (bStart)
			{
				g.DrawString(rm.GetString("StrStage1"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
				pPos += smallHeight;
				stringFormat.Alignment = StringAlignment.Far;
				stringFormat.LineAlignment = StringAlignment.Far;
				FeedLine();
				PrintLineOfHarmonics(e, rm.GetString("StrG542"), ref pPos, harmCurrentLV, true, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG543"), ref pPos, limitTable7, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG544"), ref pPos, corrLimit, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG545"), ref pPos, margin, false, true, true);
				g.DrawString(rm.GetString("StrStage2"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
				pPos += smallHeight;
				FeedLine();
				PrintLineOfHarmonics(e, rm.GetString("StrG546"), ref pPos, harmCurrentMVHV, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG547"), ref pPos, limitTable121, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG548"), ref pPos, limitTable122, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG549"), ref pPos, t12limit6, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG5410"), ref pPos, t12limit11, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG5411"), ref pPos, t12limit20, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG5412"), ref pPos, t12limit22, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG545"), ref pPos, margin2, false, true, true);
				PrintLineOfHarmonics(e, rm.GetString("StrG5413"), ref pPos, hVoltScale, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrExistingLV"), ref pPos, harmExistingLV, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrG5414"), ref pPos, totalThdLV, false, false, false);
				PrintSmallLineOfHarmonics(e, rm.GetString("StrG5415"), ref pPos, 0.0, levelLV[5], true, false);
				PrintSmallLineOfHarmonics(e, rm.GetString("StrG545"), ref pPos, margin3[1], margin3[5], false, true);
				g.DrawString(rm.GetString("StrG5416b"), smallFont2, Brushes.Black, pLeft+1, pPos);
				FeedLine();
				g.DrawString(totalTHD.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += smallHeight;
				g.DrawString(rm.GetString("StrG5417"), smallFont2, Brushes.Black, pLeft+1, pPos);
				// rectHarm1 moves one row and the other cells two, so every cell ends one row
				// above pPos, as the next PrintLineOfHarmonics expects.
				rectHarm1.Y += smallHeight;
				rectHarm2.Y += (smallHeight*2);
				rectHarm3.Y += (smallHeight*2);
				rectHarm4.Y += (smallHeight*2);
				rectHarm5.Y += (smallHeight*2);
				rectHarm6.Y += (smallHeight*2);
				rectHarm7.Y += (smallHeight*2);
				rectHarm8.Y += (smallHeight*2);
				rectHarm9.Y += (smallHeight*2);
				if (!printHarmonics25)
				{
					rectHarm10.Y += (smallHeight*2);
					rectHarm11.Y += (smallHeight*2);
					rectHarm12.Y += (smallHeight*2);
					rectHarm13.Y += (smallHeight*2);
					rectHarm14.Y += (smallHeight*2);
					rectHarm15.Y += (smallHeight*2);
					rectHarm16.Y += (smallHeight*2);
					rectHarm17.Y += (smallHeight*2);
				}
				g.DrawString(levelLV[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += (smallHeight*2);
				rectHarm1.Y += smallHeight;
				// The landscape layout stops after the LV part, and the rest goes on the next
				// page.
				if (!printHarmonics25) return;
			}
			PrintLineOfHarmonics(e, rm.GetString("StrG5418a"), ref pPos, hVoltScaleMV, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrExistingMV"), ref pPos, harmExistingMV, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG5419"), ref pPos, totalThdMV, false, false, false);
			PrintSmallLineOfHarmonics(e, rm.GetString("StrG5420"), ref pPos, 0.0, levelMV[5], true, false);
			PrintSmallLineOfHarmonics(e, rm.GetString("StrG5421"), ref pPos, 0.0, levelHV[5], true, false);
			PrintSmallLineOfHarmonics(e, rm.GetString("StrG545"), ref pPos, margin4[1], margin4[5], false, true);
			g.DrawString(rm.GetString("StrG5422b"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(totalTHD2.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrG5423a"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(levelMV[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrG5424"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(levelHV[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += (smallHeight*2);
			FeedLine();
			g.DrawString(rm.GetString("StrStage3"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
			pPos += smallHeight;
			FeedLine();
			PrintLineOfHarmonics(e, rm.GetString("StrG5425"), ref pPos, harmVoltagePCC, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrExistingS3"), ref pPos, harmExistingS3, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG54S3Total"), ref pPos, totalLevelS3, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG5426"), ref pPos, levelLV, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG5427"), ref pPos, levelMV, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG5428"), ref pPos, levelHV, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG5429"), ref pPos, levelXHV, false, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrG545"), ref pPos, margin5, true, true, false);
			g.DrawString(rm.GetString("StrG5430b"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(totalTHD3.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrG5431"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(levelLV[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrG5432"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(levelMV[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrG5433"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(levelHV[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
		}

		/// <summary>
		/// Prints the IEEE assessment for the PCC numbered iPCC (1 to 3). It shows the demand,
		/// pulses, short-circuit current and ratio, the five shared limit rows, then that PCC's
		/// rows of applied limits, relative current, margins, existing and computed voltages. It
		/// then advances iPCC: US users step through 1, 2 and 3, skipping 3 for an LV generator,
		/// while others go straight to 4. Any value above 3 ends the IEEE pages.
		/// </summary>
		private void PrintIeeeAssessment(System.Drawing.Printing.PrintPageEventArgs e, int pos, ref int iPCC)
		{
			Graphics g = e.Graphics;
			int pLeft = e.PageBounds.Left + 20;
			int pTop = e.PageBounds.Top + 20;
			int pPos = pos;
			rectHarm1.X = 240 + pLeft;
			rectHarm2.X = 300 + pLeft;
			rectHarm3.X = 350 + pLeft;
			rectHarm4.X = 400 + pLeft;
			rectHarm5.X = 450 + pLeft;
			rectHarm6.X = 500 + pLeft;
			rectHarm7.X = 550 + pLeft;
			rectHarm8.X = 600 + pLeft;
			rectHarm9.X = 650 + pLeft;
			if (!printHarmonics25)
			{
				rectHarm10.X = 700 + pLeft;
				rectHarm11.X = 750 + pLeft;
				rectHarm12.X = 800 + pLeft;
				rectHarm13.X = 850 + pLeft;
				rectHarm14.X = 900 + pLeft;
				rectHarm15.X = 950 + pLeft;
				rectHarm16.X = 1000 + pLeft;
				rectHarm17.X = 1050 + pLeft;
			}
			string strTitle;
			// The first IEEE page uses the full title and later pages the continued title. For US
			// users, a suffix naming the point assessed is appended.
			if (iPCC == 1)
			{
				strTitle = rm.GetString("StrIEEE1");
			}
			else
			{
				strTitle = rm.GetString("StrIEEE1a");
			}
			if (userType == "USA")
			{
				if (iPCC == 1)
				{
					if (this.isUtility)
					{
						strTitle += rm.GetString("StrIEEETitle1");
					}
					else if (this.isHVGen)
					{
						strTitle += rm.GetString("StrIEEETitle4");
					}
					else
					{
						strTitle += rm.GetString("StrIEEETitle5");
					}
				}
				else if (iPCC == 2)
				{
					if (this.isUtility || (!this.isUtility && this.isHVGen))
					{
						strTitle += rm.GetString("StrIEEETitle2");
					}
					else
					{
						strTitle += rm.GetString("StrIEEETitle6");
					}
				}
				else
				{
					strTitle += rm.GetString("StrIEEETitle3");
				}
			}
			g.DrawString(strTitle, smallBoldFont, Brushes.Black, pLeft+1, pPos);
			pPos += (smallHeight*2);
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			rectHarm1.Y = pPos;
			rectHarm2.Y = pPos;
			rectHarm3.Y = pPos;
			rectHarm4.Y = pPos;
			rectHarm5.Y = pPos;
			rectHarm6.Y = pPos;
			rectHarm7.Y = pPos;
			rectHarm8.Y = pPos;
			rectHarm9.Y = pPos;
			if (!printHarmonics25)
			{
				rectHarm10.Y = pPos;
				rectHarm11.Y = pPos;
				rectHarm12.Y = pPos;
				rectHarm13.Y = pPos;
				rectHarm14.Y = pPos;
				rectHarm15.Y = pPos;
				rectHarm16.Y = pPos;
				rectHarm17.Y = pPos;
			}
			g.DrawString("1", smallBoldFont, Brushes.Black, rectHarm1 , stringFormat);
			g.DrawString("5", smallBoldFont, Brushes.Black, rectHarm2 , stringFormat);
			g.DrawString("7", smallBoldFont, Brushes.Black, rectHarm3 , stringFormat);
			g.DrawString("11", smallBoldFont, Brushes.Black, rectHarm4 , stringFormat);
			g.DrawString("13", smallBoldFont, Brushes.Black, rectHarm5 , stringFormat);
			g.DrawString("17", smallBoldFont, Brushes.Black, rectHarm6 , stringFormat);
			g.DrawString("19", smallBoldFont, Brushes.Black, rectHarm7 , stringFormat);
			g.DrawString("23", smallBoldFont, Brushes.Black, rectHarm8 , stringFormat);
			g.DrawString("25", smallBoldFont, Brushes.Black, rectHarm9 , stringFormat);
			if (!printHarmonics25)
			{
				g.DrawString("29", smallBoldFont, Brushes.Black, rectHarm10 , stringFormat);
				g.DrawString("31", smallBoldFont, Brushes.Black, rectHarm11 , stringFormat);
				g.DrawString("35", smallBoldFont, Brushes.Black, rectHarm12 , stringFormat);
				g.DrawString("37", smallBoldFont, Brushes.Black, rectHarm13 , stringFormat);
				g.DrawString("41", smallBoldFont, Brushes.Black, rectHarm14 , stringFormat);
				g.DrawString("43", smallBoldFont, Brushes.Black, rectHarm15 , stringFormat);
				g.DrawString("47", smallBoldFont, Brushes.Black, rectHarm16 , stringFormat);
				g.DrawString("49", smallBoldFont, Brushes.Black, rectHarm17 , stringFormat);
			}
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrIEEE2"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
			pPos += smallHeight;
			stringFormat.Alignment = StringAlignment.Far;
			stringFormat.LineAlignment = StringAlignment.Far;
			FeedLine();
			g.DrawString(rm.GetString("StrIEEE3b"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			// The body reads iIeeePCC directly; PrintPage passes that same field as iPCC. Value 1
			// prints the PCC1 demand and pulses, while 2 and 3 both print the PCC2 values.
			if (this.iIeeePCC == 1)
			{
				g.DrawString(this.maxLoadDemand.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			else
			{
				g.DrawString(this.maxLoadDemand2.ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrIEEE3a"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			if (this.iIeeePCC == 1)
			{
				g.DrawString(this.pPulse.ToString(), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			else
			{
				g.DrawString(this.pPulse2.ToString(), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrIEEE4"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			// Arrays with one entry per PCC are read at iIeeePCC - 1, so the field must be 1 to 3
			// here.
			g.DrawString(this.shortCircuitCurrent[this.iIeeePCC-1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrIEEE5"), smallFont2, Brushes.Black, pLeft+1, pPos);
			FeedLine();
			g.DrawString(this.rsc[this.iIeeePCC-1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			pPos += (smallHeight*2);
			FeedLine();
			FeedLine();
			g.DrawString(rm.GetString("StrIEEE5a"), smallItalicFont, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			double[] dF = new double[50];
			for (int i = 0; i < 50; i++)
			{
				dF[i] = this.ieeelim[0,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE8"), ref pPos, dF, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				dF[i] = this.ieeelim[1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE9"), ref pPos, dF, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				dF[i] = this.ieeelim[2,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE10"), ref pPos, dF, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				dF[i] = this.ieeelim[3,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE11"), ref pPos, dF, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				dF[i] = this.ieeelim[4,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE12"), ref pPos, dF, true, false, true);
			double[] t = new double[50];
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.appLimits[this.iIeeePCC-1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE13"), ref pPos, t, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.relCurrent[this.iIeeePCC-1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE14"), ref pPos, t, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.ieeeMargin[this.iIeeePCC-1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE16"), ref pPos, t, true, true, true);
			FeedLine();
			g.DrawString(rm.GetString("StrIEEE17"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
			g.DrawString(rm.GetString("StrIEEE17a"), smallItalicFont, Brushes.Black, rectHarm1, stringFormat);
			pPos += smallHeight;
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.harmExistingVolts[this.iIeeePCC-1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEEExisting"), ref pPos, t, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.voltnom[this.iIeeePCC-1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE18"), ref pPos, t, true, false, false);
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE19"), ref pPos, ieeeLim2, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.ieeeMargin2[this.iIeeePCC-1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEEE22"), ref pPos, t, true, true, false);
			if (userType == "USA")
			{
				iPCC += 1;
				// Example for an LV generator: the first page prints PCC1 and sets 2. The second
				// page prints PCC2, moves to 3 and then straight to 4, which ends the IEEE pages.
				if (!isUtility && !isHVGen && iPCC == 3)
				{
					iPCC = 4; 
				}
			}
			else
			{
				iPCC = 4;
			}
		}

		/// <summary>
		/// Prints the IEC assessment on one page: the title, notes, order header and four limit
		/// rows. US users then get three sections of voltages, margins and THD, labelled 1, 2 and
		/// 3. Other users get the calculated voltages, two margin rows and a single THD.
		/// </summary>
		private void PrintIecAssessment(System.Drawing.Printing.PrintPageEventArgs e, int pos)
		{
			Graphics g = e.Graphics;
			int pLeft = e.PageBounds.Left + 20;
			int pTop = e.PageBounds.Top + 20;
			int pPos = pos;
			rectHarm1.X = 240 + pLeft;
			rectHarm2.X = 300 + pLeft;
			rectHarm3.X = 350 + pLeft;
			rectHarm4.X = 400 + pLeft;
			rectHarm5.X = 450 + pLeft;
			rectHarm6.X = 500 + pLeft;
			rectHarm7.X = 550 + pLeft;
			rectHarm8.X = 600 + pLeft;
			rectHarm9.X = 650 + pLeft;
			if (!printHarmonics25)
			{
				rectHarm10.X = 700 + pLeft;
				rectHarm11.X = 750 + pLeft;
				rectHarm12.X = 800 + pLeft;
				rectHarm13.X = 850 + pLeft;
				rectHarm14.X = 900 + pLeft;
				rectHarm15.X = 950 + pLeft;
				rectHarm16.X = 1000 + pLeft;
				rectHarm17.X = 1050 + pLeft;
			}
			g.DrawString(rm.GetString("StrIEC1"), smallBoldFont, Brushes.Black, pLeft+1, pPos);
			pPos += (smallHeight*2);
			g.DrawString(rm.GetString("StrIEC10"), smallItalicFont, Brushes.Black, pLeft+1, pPos);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrIEC11"), smallBoldItalicFont, Brushes.Black, pLeft+1, pPos);
			pPos += smallHeight;
			g.DrawString(rm.GetString("StrIEC11a"), smallBoldItalicFont, Brushes.Black, pLeft+1, pPos);
			pPos += (smallHeight*2);
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			rectHarm1.Y = pPos;
			rectHarm2.Y = pPos;
			rectHarm3.Y = pPos;
			rectHarm4.Y = pPos;
			rectHarm5.Y = pPos;
			rectHarm6.Y = pPos;
			rectHarm7.Y = pPos;
			rectHarm8.Y = pPos;
			rectHarm9.Y = pPos;
			if (!printHarmonics25)
			{
				rectHarm10.Y = pPos;
				rectHarm11.Y = pPos;
				rectHarm12.Y = pPos;
				rectHarm13.Y = pPos;
				rectHarm14.Y = pPos;
				rectHarm15.Y = pPos;
				rectHarm16.Y = pPos;
				rectHarm17.Y = pPos;
			}
			g.DrawString("1", smallBoldFont, Brushes.Black, rectHarm1 , stringFormat);
			g.DrawString("5", smallBoldFont, Brushes.Black, rectHarm2 , stringFormat);
			g.DrawString("7", smallBoldFont, Brushes.Black, rectHarm3 , stringFormat);
			g.DrawString("11", smallBoldFont, Brushes.Black, rectHarm4 , stringFormat);
			g.DrawString("13", smallBoldFont, Brushes.Black, rectHarm5 , stringFormat);
			g.DrawString("17", smallBoldFont, Brushes.Black, rectHarm6 , stringFormat);
			g.DrawString("19", smallBoldFont, Brushes.Black, rectHarm7 , stringFormat);
			g.DrawString("23", smallBoldFont, Brushes.Black, rectHarm8 , stringFormat);
			g.DrawString("25", smallBoldFont, Brushes.Black, rectHarm9 , stringFormat);
			if (!printHarmonics25)
			{
				g.DrawString("29", smallBoldFont, Brushes.Black, rectHarm10 , stringFormat);
				g.DrawString("31", smallBoldFont, Brushes.Black, rectHarm11 , stringFormat);
				g.DrawString("35", smallBoldFont, Brushes.Black, rectHarm12 , stringFormat);
				g.DrawString("37", smallBoldFont, Brushes.Black, rectHarm13 , stringFormat);
				g.DrawString("41", smallBoldFont, Brushes.Black, rectHarm14 , stringFormat);
				g.DrawString("43", smallBoldFont, Brushes.Black, rectHarm15 , stringFormat);
				g.DrawString("47", smallBoldFont, Brushes.Black, rectHarm16 , stringFormat);
				g.DrawString("49", smallBoldFont, Brushes.Black, rectHarm17 , stringFormat);
			}
			pPos += (smallHeight*2);
			FeedLine();
			double[] t = new double[50];
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.ieclim[0,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEC4"), ref pPos, t, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.ieclim[1,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEC5"), ref pPos, t, true, false, false);
			for (int i = 0; i < 50; i++)
			{
				t[i] = this.ieclim[2,i];
			}
			PrintLineOfHarmonics(e, rm.GetString("StrIEC6"), ref pPos, t, true, false, false);
			if (userType == "USA")
			{
				for (int i = 0; i < 50; i++)
				{
					t[i] = this.ieclim[3,i];
				}
				PrintLineOfHarmonics(e, rm.GetString("StrIEC7"), ref pPos, t, true, false, true);
				PrintLineOfHarmonics(e, rm.GetString("StrIEEE18")+"1", ref pPos, iecvnom, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrIEC13")+"1", ref pPos, iecMargin, true, true, false);
				// The THD value fills only the first cell. rectHarm1 moves down a row for it, then
				// the cells move again so that every cell ends one row above pPos for the next
				// section.
				rectHarm1.Y += smallHeight;
				g.DrawString(rm.GetString("StrIEC14")+"1", smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(iecvnom[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += (2*smallHeight);
				rectHarm1.Y += smallHeight;
				rectHarm2.Y += (2*smallHeight);
				rectHarm3.Y += (2*smallHeight);
				rectHarm4.Y += (2*smallHeight);
				rectHarm5.Y += (2*smallHeight);
				rectHarm6.Y += (2*smallHeight);
				rectHarm7.Y += (2*smallHeight);
				rectHarm8.Y += (2*smallHeight);
				rectHarm9.Y += (2*smallHeight);
				if (!printHarmonics25)
				{
					rectHarm10.Y += (smallHeight*2);
					rectHarm11.Y += (smallHeight*2);
					rectHarm12.Y += (smallHeight*2);
					rectHarm13.Y += (smallHeight*2);
					rectHarm14.Y += (smallHeight*2);
					rectHarm15.Y += (smallHeight*2);
					rectHarm16.Y += (smallHeight*2);
					rectHarm17.Y += (smallHeight*2);
				}
				PrintLineOfHarmonics(e, rm.GetString("StrIEEE18")+"2", ref pPos, iecvnom2, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrIEC13")+"2", ref pPos, iecMargin2, true, true, false);
				rectHarm1.Y += smallHeight;
				g.DrawString(rm.GetString("StrIEC14")+"2", smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(iecvnom2[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
				pPos += (2*smallHeight);
				rectHarm1.Y += smallHeight;
				rectHarm2.Y += (2*smallHeight);
				rectHarm3.Y += (2*smallHeight);
				rectHarm4.Y += (2*smallHeight);
				rectHarm5.Y += (2*smallHeight);
				rectHarm6.Y += (2*smallHeight);
				rectHarm7.Y += (2*smallHeight);
				rectHarm8.Y += (2*smallHeight);
				rectHarm9.Y += (2*smallHeight);
				if (!printHarmonics25)
				{
					rectHarm10.Y += (smallHeight*2);
					rectHarm11.Y += (smallHeight*2);
					rectHarm12.Y += (smallHeight*2);
					rectHarm13.Y += (smallHeight*2);
					rectHarm14.Y += (smallHeight*2);
					rectHarm15.Y += (smallHeight*2);
					rectHarm16.Y += (smallHeight*2);
					rectHarm17.Y += (smallHeight*2);
				}
				PrintLineOfHarmonics(e, rm.GetString("StrIEEE18")+"3", ref pPos, iecvnom3, false, false, false);
				PrintLineOfHarmonics(e, rm.GetString("StrIEC13")+"3", ref pPos, iecMargin3, true, true, false);
				rectHarm1.Y += smallHeight;
				g.DrawString(rm.GetString("StrIEC14")+"3", smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(iecvnom3[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
			else
			{
				for (int i = 0; i < 50; i++)
				{
					t[i] = this.ieclim[3,i];
				}
				PrintLineOfHarmonics(e, rm.GetString("StrIEC7"), ref pPos, t, true, false, false);
				// The non-US layout prints the PCC voltages from the basic results, not from
				// iecvnom.
				PrintLineOfHarmonics(e, rm.GetString("StrIEEE18"), ref pPos, harmVoltagePCC, false, false, true);
				PrintLineOfHarmonics(e, rm.GetString("StrIEC8"), ref pPos, iecMargin, true, true, false);
				PrintLineOfHarmonics(e, rm.GetString("StrIEC9"), ref pPos, iecMargin2, true, true, false);
				rectHarm1.Y += smallHeight;
				g.DrawString(rm.GetString("StrIEC12a"), smallFont2, Brushes.Black, pLeft+1, pPos);
				g.DrawString(iecvnom[1].ToString("##0.00"), smallFont2, Brushes.Black, rectHarm1, stringFormat);
			}
		}
	}
}
