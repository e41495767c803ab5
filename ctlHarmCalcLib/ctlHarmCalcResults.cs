/*
 * Computes and shows a job's drive harmonics and the assessments made against them. The host
 * passes in the job, the drive rows and the system data through the Set methods. It then either
 * asks for a calculation with GetDriveHarmonics or GetUSDriveHarmonics, which run CalcHarmonics
 * for each drive row, or hands over results it already has through ShowBasicHarmonics. Both paths
 * end in ShowResults, which rebuilds the grid and, for each toggled assessment, calls the matching
 * Get...Harmonics method to build a table of limit, voltage and margin rows. Values entered in the
 * dialogs go out as events: load and pulse values are also kept here, but background levels are
 * kept only once the host passes them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
	/// <summary> The results page: the drive harmonics of the job and the G5/4, IEEE 519 and IEC
	/// assessments. Arrays are indexed by harmonic order, 50 slots; in voltage, limit, relative
	/// and margin rows index 1 holds the total (THD or TDD).</summary>
	public partial class ctlHarmCalcResults : UserControl
	{
		/// <summary>
		/// These are the handler shapes for the events below: single values for loads, demand,
		/// pulses and method; a selection state for the assessment toggles; and one or three rows
		/// of background levels.
		/// </summary>
		public delegate void intValueChangedEventHandler( int value );
		public delegate void doubleValueChangedEventHandler( double value );
		public delegate void boolValueChangedEventHandler( bool value );
		public delegate void ToolbuttonEventHandler( bool isSelected );
		public delegate void UserLevelsChanged( double[ ] userLevels );
		public delegate void USUserLevelsChanged( double[ , ] userLevels );

		/// <summary>
		/// Each load, demand, pulse and method event is raised only by AskIeeeLimits, after the
		/// user confirms the IEEE dialog, and carries the value now stored here.
		/// </summary>
		public event intValueChangedEventHandler PulseChanged;
		public event intValueChangedEventHandler PulsePCC2Changed;
		public event doubleValueChangedEventHandler LinearLoadChanged;
		public event doubleValueChangedEventHandler LinearLoad2Changed;
		public event doubleValueChangedEventHandler MotorLoadChanged;
		public event doubleValueChangedEventHandler MotorLoad2Changed;
		public event doubleValueChangedEventHandler MaxLoadDemandChanged;
		public event doubleValueChangedEventHandler MaxLoadDemandPCC2Changed;
		public event boolValueChangedEventHandler MethodPCC1Changed;
		public event boolValueChangedEventHandler MethodPCC2Changed;
		/// <summary>
		/// Raised from tsbAssessment_Click with the button's new state, after the grid has been
		/// redrawn.
		/// </summary>
		public event ToolbuttonEventHandler G54Selected;
		public event ToolbuttonEventHandler IeeeSelected;
		public event ToolbuttonEventHandler IecSelected;
		/// <summary>
		/// Raised by tsbLevels_Click with the newly entered levels: a 50-slot row, or a 3 by 50
		/// array for the US IEEE levels. Nothing in this control stores them.
		/// </summary>
		public event UserLevelsChanged NewLVLevels;
		public event UserLevelsChanged NewMVLevels;
		public event UserLevelsChanged NewS3Levels;
		public event UserLevelsChanged NewIeeeLevels;
		public event USUserLevelsChanged NewUSIeeeLevels;

		/// <summary> G5/4 stage 1 (table 7) limits hold for this fault level, in MVA; the corrected
		/// limit scales them with the job's own fault level.</summary>
		private const double g54RefFaultLevel = 10.0;

		/// <summary>
		/// Labels, captions and error texts are all looked up by key from the library's resources.
		/// </summary>
		private System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
		/// <summary>
		/// Kept by reference from SetJobData. Only entry 10, the job name, is read here.
		/// </summary>
		private string[ ] jobData = new string[ 16 ];
		/// <summary>
		/// Comma-separated drive rows from SetDriveData. CalcDrives parses them again each time it
		/// runs.
		/// </summary>
		private string[ ] driveData = new string[ 0 ];
		/// <summary>
		/// isUS switches between one PCC (European) and three (US), and most calculation and
		/// display methods branch on it. isHarmonics25 selects the shorter range of orders shown in
		/// the grid.
		/// </summary>
		private bool isUS, isUtility = true, isHVGen, isFiftyHz = true, isHarmonics25 = true, isPCC1 = true, isMetric;
		/// <summary>
		/// The checked state of the three assessment buttons. ShowResults adds a section for each
		/// one that is true.
		/// </summary>
		private bool bG54, bIeee, bIec;
		/// <summary>
		/// primaryVoltage is in kV and driveVoltage in V. voltsPCC1 and voltsPCC2 are in V and are
		/// set only by the US entry point.
		/// </summary>
		private double primaryVoltage = 11.0, driveVoltage = 400.0, voltsPCC1, voltsPCC2;
		/// <summary>
		/// Fault levels in MVA at PCC1 to PCC3; the European version uses only the first.
		/// </summary>
		private double faultLevel1, faultLevel2, faultLevel3;
		private double maxLoadDemand, maxLoadDemand2, motorLoad1, motorLoad2, linearLoad1, linearLoad2;
		/// <summary>
		/// When true, the maximum demand at that PCC is worked out by Demand instead of being taken
		/// as entered.
		/// </summary>
		private bool calcMethod1, calcMethod2;
		private int pulses1 = 6, pulses2 = 6;
		/// <summary>
		/// These hold the results of the last calculation or of ShowBasicHarmonics. In the current
		/// arrays, index 1 is treated as the fundamental by Demand and by the HV harmonic RMS.
		/// </summary>
		private double[ ] harmCurrentLV = new double[ 50 ], harmCurrentMVHV = new double[ 50 ];
		private double[ ] harmVoltagePCC = new double[ 50 ], harmVoltagePCC2 = new double[ 50 ], harmVoltagePCC3 = new double[ 50 ];
		private double rmsCurrentLV, rmsHarmCurrentLV, rmsCurrentHV, rmsHarmCurrentHV;
		private double nomCurrentTHD, nomVoltageTHD, nomVoltageTHD2, nomVoltageTHD3;
		/// <summary>
		/// Background voltage levels in %. The three G5/4 rows are separate arrays, while
		/// harmExistingVolts holds one row per PCC for IEEE.
		/// </summary>
		private double[ ] harmExistingLV = new double[ 50 ], harmExistingMV = new double[ 50 ], harmExistingS3 = new double[ 50 ];
		private double[ , ] harmExistingVolts = new double[ 3, 50 ];

		public ctlHarmCalcResults( )
		{
			InitializeComponent( );
		}

		/// <summary>
		/// Besides hiding the G5/4 button, its level buttons and their separator, this sets isUS to
		/// the same value. Passing true therefore also switches later calculation and display to
		/// the US layout.
		/// </summary>
		public void HideG54Buttons( bool hide )
		{
			isUS = hide;
			tsbG54.Visible = !hide;
			tsbLVLevels.Visible = !hide;
			tsbMVLevels.Visible = !hide;
			tsbS3Levels.Visible = !hide;
			toolStripSeparator1.Visible = !hide;
		}

		/// <summary> bG54Applies is true when the primary is 6.6, 11, 20 or 22 kV at 50 Hz, the
		/// primaries G5/4 stage 2 tables exist for: only then is the G5/4 assessment offered.</summary>
		public void DisableG54Button( bool bG54Applies )
		{
			tsbG54.Enabled = bG54Applies;
			// When G5/4 does not apply, the selection is cleared as well as the button disabled,
			// and the grid is rebuilt without the G5/4 section.
			if ( !bG54Applies )
			{
				bG54 = false;
				tsbG54.Checked = false;
				ShowResults( );
			}
		}

		public void ChangedUnits( bool isMetric )
		{
			// The value is only stored. It takes effect at the next calculation, through
			// CalcHarmonics' power input and the motor-load conversion in Demand.
			this.isMetric = isMetric;
		}

		public void ResizeControls( int ClientHeight, int ClientWidth )
		{
			// The panel sits below the toolbar, so the toolbar's height is taken off the client
			// height.
			panel1.Size = new Size( ClientWidth - 1, ClientHeight - toolStrip1.Height - 1 );
		}

		public void SetJobData( string[ ] jobData )
		{
			this.jobData = jobData;
			// Index 10 is the job name, so jobData must have at least 11 entries.
			labJobName.Text = jobData[ 10 ];
		}

		public void SetDriveData( string[ ] driveData )
		{
			// The rows are only stored; the results change when CalcDrives next runs.
			this.driveData = driveData;
		}

		public void SetSystemInfo( bool isUtility, bool isFiftyHz, bool isHarmonics25, bool isPCC1, double nPrimaryVoltage, double nSecondaryVoltage,
			double fFaultLevel, double fGeneratorRating, double fSubTransReact, double fEstFaultLevel, double maxLoadDemand, int pulses )
		{
			// This is the European entry point, so it clears isUS; SetUSSystemInfo sets it
			// instead.
			isUS = false;
			this.isUtility = isUtility;
			this.isFiftyHz = isFiftyHz;
			this.isHarmonics25 = isHarmonics25;
			this.isPCC1 = isPCC1;
			primaryVoltage = nPrimaryVoltage;
			driveVoltage = nSecondaryVoltage;
			// A generator supply has no utility fault level: its estimate stands in.
			faultLevel1 = isUtility ? fFaultLevel : fEstFaultLevel;
			this.maxLoadDemand = maxLoadDemand;
			pulses1 = pulses;
		}

		public void SetUSSystemInfo( bool isUtility, bool isHVGen, bool isFiftyHz, bool isHarmonics25, double genRating, double subTransReact,
			double faultLevel1, double faultLevel2, double faultLevel3, double ratingPCC1, double ratingPCC2, double pctZPCC1, double pctZPCC2,
			double voltsPCC1, double voltsPCC2, double sccPCC1, double sccPCC2, double demand1, double demand2, double motorLoad1, double motorLoad2,
			double linearLoad1, double linearLoad2, bool calcMethod1, bool calcMethod2, int pulses1, int pulses2 )
		{
			isUS = true;
			this.isUtility = isUtility;
			this.isHVGen = isHVGen;
			this.isFiftyHz = isFiftyHz;
			this.isHarmonics25 = isHarmonics25;
			this.faultLevel1 = faultLevel1;
			this.faultLevel2 = faultLevel2;
			this.faultLevel3 = faultLevel3;
			// voltsPCC1 is in kV for a utility or HV generator, in V for an LV generator.
			this.voltsPCC1 = ( isUtility || isHVGen ) ? voltsPCC1 * 1000.0 : voltsPCC1;
			this.voltsPCC2 = voltsPCC2;
			// For example, a 13.8 kV utility gives voltsPCC1 = 13800 V and primaryVoltage = 13.8
			// again, while a 480 V LV generator gives 480 V and 0.48.
			primaryVoltage = this.voltsPCC1 / 1000.0;
			driveVoltage = voltsPCC2;
			// The loads, methods and pulses of both PCCs go through SetLoads, the same path the US
			// IEEE dialog uses.
			SetLoads( demand1, demand2, motorLoad1, motorLoad2, linearLoad1, linearLoad2, calcMethod1, calcMethod2, pulses1, pulses2 );
		}

		/// <summary>
		/// This method and the three below reach only PCC1's demand and pulses. PCC2's values are
		/// set through SetUSSystemInfo, ShowBasicHarmonics or the IEEE dialog.
		/// </summary>
		public void SetMaxDemand( double demand )
		{
			maxLoadDemand = demand;
		}

		public void SetPulses( int pulses )
		{
			pulses1 = pulses;
		}

		public double GetMaxDemand( )
		{
			return maxLoadDemand;
		}

		public int GetPulseNo( )
		{
			return pulses1;
		}

		public void SetExistingLevels( double[ , ] existingVolts )
		{
			// Stores the caller's own 3 by 50 array, which GetIeeeHarmonics and ShowIeee read as
			// [PCC, order].
			harmExistingVolts = existingVolts;
		}

		public bool isG54Set( )
		{
			return bG54;
		}

		public bool isIeeeSet( )
		{
			return bIeee;
		}

		public bool isIecSet( )
		{
			return bIec;
		}

		public bool GetDriveHarmonics( ref double[ ] harmCurrentLV, ref double[ ] harmCurrentMVHV, ref double[ ] harmVoltagePCC, ref double rmsCurrentLV,
			ref double rmsHarmCurrentLV, ref double rmsCurrentHV, ref double nomCurrentTHD, ref double nomVoltageTHD )
		{
			// A single fault level gives only the PCC1 voltage. On failure the ref arguments keep
			// what was passed in and the method returns false.
			if ( !CalcDrives( new double[ ] { faultLevel1 } ) ) return false;
			// The caller gets the control's own arrays, not copies, so changing them changes what
			// is shown and assessed here.
			harmCurrentLV = this.harmCurrentLV;
			harmCurrentMVHV = this.harmCurrentMVHV;
			harmVoltagePCC = this.harmVoltagePCC;
			rmsCurrentLV = this.rmsCurrentLV;
			rmsHarmCurrentLV = this.rmsHarmCurrentLV;
			rmsCurrentHV = this.rmsCurrentHV;
			nomCurrentTHD = this.nomCurrentTHD;
			nomVoltageTHD = this.nomVoltageTHD;
			return true;
		}

		public bool GetUSDriveHarmonics( ref double[ ] harmCurrentLV, ref double[ ] harmCurrentMVHV, ref double[ ] harmVoltagePCC, ref double[ ] harmVoltagePCC2,
			ref double[ ] harmVoltagePCC3, ref double rmsCurrentLV, ref double rmsHarmCurrentLV, ref double rmsCurrentHV, ref double rmsHarmCurrentHV,
			ref double nomCurrentTHD, ref double nomVoltageTHD, ref double nomVoltageTHD2, ref double nomVoltageTHD3 )
		{
			// Three fault levels give a harmonic voltage at each of PCC1 to PCC3 from the same
			// drive currents.
			if ( !CalcDrives( new double[ ] { faultLevel1, faultLevel2, faultLevel3 } ) ) return false;
			harmCurrentLV = this.harmCurrentLV;
			harmCurrentMVHV = this.harmCurrentMVHV;
			harmVoltagePCC = this.harmVoltagePCC;
			harmVoltagePCC2 = this.harmVoltagePCC2;
			harmVoltagePCC3 = this.harmVoltagePCC3;
			rmsCurrentLV = this.rmsCurrentLV;
			rmsHarmCurrentLV = this.rmsHarmCurrentLV;
			rmsCurrentHV = this.rmsCurrentHV;
			rmsHarmCurrentHV = this.rmsHarmCurrentHV;
			nomCurrentTHD = this.nomCurrentTHD;
			nomVoltageTHD = this.nomVoltageTHD;
			nomVoltageTHD2 = this.nomVoltageTHD2;
			nomVoltageTHD3 = this.nomVoltageTHD3;
			return true;
		}

		/// <summary> Sums every drive row into fresh arrays, one CalcHarmonics per row and fault
		/// level: only the PCC voltage depends on the fault level.</summary>
		private bool CalcDrives( double[ ] faultLevels )
		{
			// Result buffers for up to three fault levels. Entries for fault levels that are not
			// given stay zero, so a European run leaves harmVoltagePCC2 and harmVoltagePCC3 all
			// zero.
			double[ ][ ] lv = new double[ 3 ][ ], mv = new double[ 3 ][ ], volts = new double[ 3 ][ ];
			double[ ] thdV = new double[ 3 ];
			// dummy takes the current figures returned for the second and third fault levels,
			// which are then discarded.
			double rmsLV = 0, rmsHarmLV = 0, rmsHV = 0, thdI = 0, dummy = 0;
			for ( int k = 0; k < 3; k++ )
			{
				lv[ k ] = new double[ 50 ];
				mv[ k ] = new double[ 50 ];
				volts[ k ] = new double[ 50 ];
			}
			// US rows carry the power column as field 4, so their later fields sit one further on.
			int o = isUS ? 1 : 0;
			foreach ( string row in driveData )
			{
				// Field layout, where o is the US offset: 0 type, 1 model, 2 compared with
				// "Normal", 3 pulses, then quantity, load %, duty % and the reactor flag at 4 to 7
				// plus o.
				string[ ] f = row.Split( ',' );
				// Rows that are too short or have no model are skipped, so blank grid rows add
				// nothing.
				if ( f.Length < 9 + o || f[ 1 ].Trim( ) == "" ) continue;
				double power = isUS ? ToDouble( f[ 4 ] ) : 0.0;
				// The casts truncate, so a quantity of 2.7 counts as 2.
				int qty = (int)ToDouble( f[ 4 + o ] ), load = (int)ToDouble( f[ 5 + o ] ), duty = (int)ToDouble( f[ 6 + o ] );
				// A row with neither a quantity nor a power contributes nothing.
				if ( qty == 0 && power == 0.0 ) continue;
				// A US row sized by power alone (a Generic drive) leaves qty, load and duty blank.
				if ( qty == 0 ) qty = 1;
				// A blank load or duty means full. For example, a US row with power 15 and the
				// rest blank runs as 1 drive at 100% load and 100% duty.
				if ( load == 0 ) load = 100;
				if ( duty == 0 ) duty = 100;
				// Only whether a reactor is fitted selects the data.
				int reactance = f[ 7 + o ] == "1" ? 1 : 0;
				for ( int k = 0; k < faultLevels.Length; k++ )
				{
					CalcHarmonics calc = new CalcHarmonics( f[ 0 ], f[ 1 ], driveVoltage, (int)ToDouble( f[ 3 ] ), qty, load, duty, reactance,
						f[ 2 ] == "Normal", isHarmonics25, isFiftyHz, faultLevels[ k ], primaryVoltage, power, isMetric );
					// A drive whose data cannot be found stops the whole calculation with a
					// message naming its type and model. Because the results are stored only after
					// the loop, the fields and the grid keep the previous results.
					if ( !calc.GetHarmonicData( ) )
					{
						MessageBox.Show( rm.GetString( "StrNoModel" ) + " " + f[ 0 ] + " " + f[ 1 ], rm.GetString( "StrErrorTitle" ),
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
						return false;
					}
					// Only the first fault level supplies the currents, their RMS values and the
					// current THD.
					if ( k == 0 ) calc.GetBasicCalculatedData( ref lv[ 0 ], ref mv[ 0 ], ref volts[ 0 ], ref rmsLV, ref rmsHarmLV, ref rmsHV, ref thdI, ref thdV[ 0 ] );
					else calc.GetBasicCalculatedData( ref lv[ k ], ref mv[ k ], ref volts[ k ], ref dummy, ref dummy, ref dummy, ref dummy, ref thdV[ k ] );
				}
			}
			// The fields are replaced only once every row has succeeded.
			harmCurrentLV = lv[ 0 ];
			harmCurrentMVHV = mv[ 0 ];
			harmVoltagePCC = volts[ 0 ];
			harmVoltagePCC2 = volts[ 1 ];
			harmVoltagePCC3 = volts[ 2 ];
			rmsCurrentLV = rmsLV;
			rmsHarmCurrentLV = rmsHarmLV;
			rmsCurrentHV = rmsHV;
			// This is the harmonic-only RMS of the MV/HV current, with the fundamental at index 1
			// taken out in quadrature. For example, 100 A RMS with a 96 A fundamental gives
			// sqrt(10000 - 9216) = 28 A. Math.Max stops rounding from producing a negative square.
			rmsHarmCurrentHV = Math.Sqrt( Math.Max( 0.0, rmsHV * rmsHV - harmCurrentMVHV[ 1 ] * harmCurrentMVHV[ 1 ] ) );
			nomCurrentTHD = thdI;
			nomVoltageTHD = thdV[ 0 ];
			nomVoltageTHD2 = thdV[ 1 ];
			nomVoltageTHD3 = thdV[ 2 ];
			// The grid is redrawn with the new values, including every selected assessment.
			ShowResults( );
			return true;
		}

		private static double ToDouble( string s )
		{
			s = s.Trim( );
			// A blank field reads as 0, which the defaults in CalcDrives rely on. double.Parse
			// uses the current culture.
			return s == "" ? 0.0 : double.Parse( s );
		}

		public void ShowBasicHarmonics( bool isUS, int genType, double[ ] harmCurrentLV, double[ ] harmCurrentMVHV, double[ ] harmVoltagePCC,
			double[ ] harmVoltagePCC2, double[ ] harmVoltagePCC3, double rmsCurrentLV, double rmsHarmCurrentLV, double rmsCurrentHV,
			double rmsHarmCurrentHV, double nomCurrentTHD, double nomVoltageTHD, double nomVoltageTHD2, double nomVoltageTHD3,
			double faultLevel1, double faultLevel2, double faultLevel3, double[ ] harmExistingLV, double[ ] harmExistingMV,
			double maxLoadDemand, double maxLoadDemand2, double motorLoadPCC1, double motorLoadPCC2, double linearLoadPCC1,
			double linearLoadPCC2, int pulses1, int pulses2, double[ , ] harmExistingVolts, double[ ] harmExistingS3 )
		{
			this.isUS = isUS;
			// genType 1 means a utility supply, 2 an HV generator, and anything else an LV
			// generator. IeeePccCount and the US dialog depend on these flags.
			this.isUtility = genType == 1;
			this.isHVGen = genType == 2;
			// The arrays are kept by reference, as passed.
			this.harmCurrentLV = harmCurrentLV;
			this.harmCurrentMVHV = harmCurrentMVHV;
			this.harmVoltagePCC = harmVoltagePCC;
			this.harmVoltagePCC2 = harmVoltagePCC2;
			this.harmVoltagePCC3 = harmVoltagePCC3;
			this.rmsCurrentLV = rmsCurrentLV;
			this.rmsHarmCurrentLV = rmsHarmCurrentLV;
			this.rmsCurrentHV = rmsCurrentHV;
			this.rmsHarmCurrentHV = rmsHarmCurrentHV;
			this.nomCurrentTHD = nomCurrentTHD;
			this.nomVoltageTHD = nomVoltageTHD;
			this.nomVoltageTHD2 = nomVoltageTHD2;
			this.nomVoltageTHD3 = nomVoltageTHD3;
			// The European fault level may be a generator's estimate, which SetSystemInfo chose.
			if ( isUS )
			{
				this.faultLevel1 = faultLevel1;
				this.faultLevel2 = faultLevel2;
				this.faultLevel3 = faultLevel3;
			}
			this.harmExistingLV = harmExistingLV;
			this.harmExistingMV = harmExistingMV;
			this.harmExistingS3 = harmExistingS3;
			this.harmExistingVolts = harmExistingVolts;
			// The stored calcMethod1 and calcMethod2 are passed back unchanged, since this method
			// takes no parameters for them.
			SetLoads( maxLoadDemand, maxLoadDemand2, motorLoadPCC1, motorLoadPCC2, linearLoadPCC1, linearLoadPCC2, calcMethod1, calcMethod2, pulses1, pulses2 );
			ShowResults( );
		}

		private void SetLoads( double demand1, double demand2, double motor1, double motor2, double linear1, double linear2,
			bool method1, bool method2, int pulses1, int pulses2 )
		{
			// Stores both PCCs' loads together and raises no events.
			maxLoadDemand = demand1;
			maxLoadDemand2 = demand2;
			motorLoad1 = motor1;
			motorLoad2 = motor2;
			linearLoad1 = linear1;
			linearLoad2 = linear2;
			calcMethod1 = method1;
			calcMethod2 = method2;
			this.pulses1 = pulses1;
			this.pulses2 = pulses2;
		}

		/// <summary> Rows 0-24 in the order the print code reads them; the totals are the THDs of
		/// the stage 2 LV, stage 2 MV and stage 3 voltages.</summary>
		public void GetG54Harmonics( ref double[ , ] table, ref double totalTHD, ref double totalTHD2, ref double totalTHD3 )
		{
			double[ ] t7 = null, t121 = null, t122 = null, pLV = null, pMV = null, pHV = null, pXHV = null;
			// This CalcHarmonics is built without drive data and serves only as the source of the
			// fixed G5/4 limits and planning levels.
			CalcHarmonics calc = new CalcHarmonics( );
			calc.GetG54Table7Limits( ref t7, ref t121, ref t122 );
			calc.GetG54S2PlanLevels( ref pLV, ref pMV, ref pHV, ref pXHV );
			// Row layout: 0-2 source limits; 3-4 stage 1 corrected limit and margin; 5 stage 2
			// margin; 6-8 planning margins; 9-12 stage 2 limits by voltage; 13-20 voltages and
			// totals; 21-24 planning levels.
			double[ ][ ] r = new double[ 25 ][ ];
			for ( int i = 0; i < 25; i++ ) r[ i ] = new double[ 50 ];
			// These rows are replaced by the returned arrays themselves, so the fresh arrays made
			// for them above are dropped.
			r[ 0 ] = t7;
			r[ 1 ] = t121;
			r[ 2 ] = t122;
			r[ 21 ] = pLV;
			r[ 22 ] = pMV;
			r[ 23 ] = pHV;
			r[ 24 ] = pXHV;
			// Table 12.1 gives the stage 2 current limits at 11 kV, table 12.2 at 22 kV; at 6.6 and
			// 20 kV the same voltage distortion allows a current scaled by the voltage ratio.
			double[ ] stage2 = primaryVoltage <= 6.6 ? r[ 9 ] : primaryVoltage <= 11.0 ? r[ 10 ] : primaryVoltage <= 20.0 ? r[ 11 ] : r[ 12 ];
			// The MV planning levels cover 6.6 to 20 kV, the HV ones 22 kV and above.
			double[ ] planMV = primaryVoltage < 22.0 ? pMV : pHV;
			// PCC1 is on the primary (MV or above), PCC2 on the LV side.
			double[ ] planPCC = !isPCC1 ? pLV : primaryVoltage < 22.0 ? pMV : primaryVoltage <= 66.0 ? pHV : pXHV;
			// Orders start at 2. Index 1 is kept for the totals worked out after the loop, and
			// index 0 is not used.
			for ( int h = 2; h < 50; h++ )
			{
				// The corrected limit scales in proportion, so a 20 MVA fault level doubles the
				// table 7 current.
				r[ 3 ][ h ] = t7[ h ] * faultLevel1 / g54RefFaultLevel;
				// A negative margin means the LV harmonic current exceeds the corrected limit.
				r[ 4 ][ h ] = r[ 3 ][ h ] - harmCurrentLV[ h ];
				// At 6.6 kV the 11 kV limit rises by 11/6.6, about 1.67 times. At 20 kV it falls
				// to 11/20 of the 11 kV value.
				r[ 9 ][ h ] = t121[ h ] * 11.0 / 6.6;
				r[ 10 ][ h ] = t121[ h ];
				r[ 11 ][ h ] = t121[ h ] * 11.0 / 20.0;
				r[ 12 ][ h ] = t122[ h ];
				// This must follow the writes to rows 9-12 in the same pass.
				r[ 5 ][ h ] = stage2[ h ] - harmCurrentMVHV[ h ];
				// The job's harmonic voltage at MV, from the MV current on the primary's impedance at
				// the fault level; the same distortion passes through to the LV side.
				r[ 15 ][ h ] = harmCurrentMVHV[ h ] * Math.Sqrt( 3.0 ) * h * primaryVoltage * 1000.0 / ( faultLevel1 * 1.0e6 ) * 100.0;
				// Worked example for the MV voltage row above: 10 A at order 5, 11 kV and 100 MVA
				// give 10 × 1.732 × 5 × 11000 / 1e8 × 100 = 0.95 %.
				r[ 13 ][ h ] = harmVoltagePCC[ h ];
				// Background levels are combined by root sum of squares, so 3 % and 4 % give 5 %.
				r[ 14 ][ h ] = Srss( r[ 13 ][ h ], harmExistingLV[ h ] );
				r[ 16 ][ h ] = Srss( r[ 15 ][ h ], harmExistingMV[ h ] );
				r[ 17 ][ h ] = Srss( harmVoltagePCC[ h ], harmExistingS3[ h ] );
				// Rows 18-20 repeat rows 14, 16 and 17, and the totals and margins below are read
				// from these copies.
				r[ 18 ][ h ] = r[ 14 ][ h ];
				r[ 19 ][ h ] = r[ 16 ][ h ];
				r[ 20 ][ h ] = r[ 17 ][ h ];
				// The stage 3 margin is measured against the planning level chosen for the PCC
				// location.
				r[ 8 ][ h ] = planPCC[ h ] - r[ 20 ][ h ];
			}
			// Index 1 of each voltage row becomes its THD over orders 2 to 49.
			for ( int i = 13; i <= 20; i++ ) r[ i ][ 1 ] = Thd( r[ i ] );
			totalTHD = r[ 18 ][ 1 ];
			totalTHD2 = r[ 19 ][ 1 ];
			totalTHD3 = r[ 20 ][ 1 ];
			// Rows 6 and 7 each hold only two margins, THD at index 1 and the 5th order at index
			// 5; every other entry stays 0.
			r[ 6 ][ 1 ] = pLV[ 1 ] - totalTHD;
			r[ 6 ][ 5 ] = pLV[ 5 ] - r[ 18 ][ 5 ];
			// The MV margins use planMV, which is chosen by primary voltage alone, whereas r[8]
			// uses planPCC, which also depends on the PCC location.
			r[ 7 ][ 1 ] = planMV[ 1 ] - totalTHD2;
			r[ 7 ][ 5 ] = planMV[ 5 ] - r[ 19 ][ 5 ];
			r[ 8 ][ 1 ] = planPCC[ 1 ] - totalTHD3;
			table = ToTable( r );
		}

		/// <summary> 21 rows: the five current-limit rows, the applicable limits per PCC, the voltage
		/// limits, then per PCC the relative current, current margin, voltage margin and voltage.
		/// rsc and shortCircuitCurrent get Isc/IL and Isc (A) per PCC.</summary>
		public void GetIeeeHarmonics( ref double[ ] rsc, ref double[ ] shortCircuitCurrent, ref double[ , ] table )
		{
			// lim has five rows of current limits, one per Isc/IL band, and lim2 has one row of
			// voltage limits. Both come from a CalcHarmonics built without drive data.
			double[ , ] lim = null;
			double[ ] lim2 = null;
			new CalcHarmonics( ).GetIEEELimits( ref lim, ref lim2 );
			double[ ][ ] r = new double[ 21 ][ ];
			for ( int i = 0; i < 21; i++ ) r[ i ] = new double[ 50 ];
			for ( int i = 0; i < 5; i++ ) for ( int h = 0; h < 50; h++ ) r[ i ][ h ] = lim[ i, h ];
			r[ 8 ] = lim2;
			double[ ][ ] volts = { harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3 };
			double[ ] faultLevels = { faultLevel1, faultLevel2, faultLevel3 };
			// European: the single PCC is at the drive voltage. US: PCC1 is at voltsPCC1, and PCC2
			// and PCC3 are both at voltsPCC2.
			double[ ] pccVolts = isUS ? new double[ ] { voltsPCC1, voltsPCC2, voltsPCC2 } : new double[ ] { driveVoltage, 0, 0 };
			int nPCC = IeeePccCount( );
			rsc = new double[ 3 ];
			shortCircuitCurrent = new double[ 3 ];
			// For PCCs beyond nPCC the rows stay zero, and so do rsc and the short-circuit
			// current.
			for ( int k = 0; k < nPCC; k++ )
			{
				double demand = Demand( k );
				// PCC2 and PCC3 both use pulses2.
				int q = k == 0 ? pulses1 : pulses2;
				// For example, 10 MVA at 400 V gives 10e6 / (1.732 × 400) = 14,434 A. With a 500
				// kVA demand the load current is 721.7 A and rsc is 20.0.
				shortCircuitCurrent[ k ] = faultLevels[ k ] * 1.0e6 / ( Math.Sqrt( 3.0 ) * pccVolts[ k ] );
				double loadCurrent = demand * 1000.0 / ( Math.Sqrt( 3.0 ) * pccVolts[ k ] );
				// A zero demand gives rsc = 0, which falls in the lowest band, and makes every
				// relative current zero.
				rsc[ k ] = loadCurrent > 0.0 ? shortCircuitCurrent[ k ] / loadCurrent : 0.0;
				// The bands start at 20, 50, 100 and 1000, so rsc of exactly 20 takes band 1.
				int band = rsc[ k ] < 20.0 ? 0 : rsc[ k ] < 50.0 ? 1 : rsc[ k ] < 100.0 ? 2 : rsc[ k ] < 1000.0 ? 3 : 4;
				// app, rel and v alias rows of r, so writing to them fills the table.
				double[ ] app = r[ 5 + k ], rel = r[ 9 + k ], v = r[ 18 + k ];
				for ( int h = 1; h < 50; h++ )
				{
					// Above six pulses the limits of the characteristic orders n*q +/- 1 rise by sqrt(q/6).
					bool characteristic = h > 1 && q > 6 && ( ( h + 1 ) % q == 0 || ( h - 1 ) % q == 0 );
					// For example, with q = 12, orders 11 and 13 get the band limit times sqrt(2),
					// about 1.41. Other orders, and every order at 6 pulses, keep the table value.
					// Index 1 also gets the band's entry.
					app[ h ] = lim[ band, h ] * ( characteristic ? Math.Sqrt( q / 6.0 ) : 1.0 );
					if ( h == 1 ) continue;
					// The LV current referred to the PCC voltage, in % of the maximum demand current.
					rel[ h ] = loadCurrent > 0.0 ? harmCurrentLV[ h ] * driveVoltage / pccVolts[ k ] / loadCurrent * 100.0 : 0.0;
					// The background voltages at this PCC are combined by root sum of squares.
					v[ h ] = Srss( volts[ k ][ h ], harmExistingVolts[ k, h ] );
				}
				// Index 1 of rel becomes the total of the relative currents, compared with app[1].
				// Index 1 of v becomes the THD, compared with lim2[1].
				rel[ 1 ] = Thd( rel );
				v[ 1 ] = Thd( v );
				for ( int h = 1; h < 50; h++ )
				{
					// Rows 12-14 hold the current margins and rows 15-17 the voltage margins; a
					// negative value is over the limit.
					r[ 12 + k ][ h ] = app[ h ] - rel[ h ];
					r[ 15 + k ][ h ] = lim2[ h ] - v[ h ];
				}
			}
			table = ToTable( r );
		}

		/// <summary> The European version has one PCC; the US version three, less PCC3 for an LV
		/// generator.</summary>
		private int IeeePccCount( )
		{
			return !isUS ? 1 : ( isUtility || isHVGen ) ? 3 : 2;
		}

		/// <summary> The maximum load demand in kVA at PCC k + 1 (PCC2 for k above 0): as entered,
		/// or in "calculate" mode the linear load, the motor load (hp converted as CalcHarmonics
		/// converts drive power) and the drives' own input kVA.</summary>
		private double Demand( int k )
		{
			double linear = k == 0 ? linearLoad1 : linearLoad2, motor = k == 0 ? motorLoad1 : motorLoad2;
			if ( !( k == 0 ? calcMethod1 : calcMethod2 ) ) return k == 0 ? maxLoadDemand : maxLoadDemand2;
			// Worked example of the calculated case, imperial units: 50 kVA linear load, 10 hp of
			// motors (10 × 0.746 / 0.96 = 7.77) and drives drawing 100 A fundamental at 400 V
			// (1.732 × 400 × 100 / 1000 = 69.3) give 127.1 kVA.
			double motorKW = isMetric ? motor : motor * 0.746 / 0.96;
			// The drive part uses the fundamental LV current at index 1, so harmonics must already
			// be calculated. The same drive current is counted for PCC1 and for PCC2.
			return linear + motorKW + Math.Sqrt( 3.0 ) * driveVoltage * harmCurrentLV[ 1 ] / 1000.0;
		}

		/// <summary> Rows 0-3 the limits, 4-6 the margins, 7-9 the calculated voltage per PCC.
		/// European: margins against rows 0 and 1 at the one PCC; US: against row 0 at each PCC.</summary>
		public void GetIecHarmonics( ref double[ , ] table )
		{
			double[ , ] lim = null;
			// The four limit rows come from a CalcHarmonics built without drive data.
			new CalcHarmonics( ).GetIECLimits( ref lim );
			double[ ][ ] r = new double[ 10 ][ ];
			for ( int i = 0; i < 10; i++ ) r[ i ] = new double[ 50 ];
			for ( int i = 0; i < 4; i++ ) for ( int h = 0; h < 50; h++ ) r[ i ][ h ] = lim[ i, h ];
			double[ ][ ] volts = { harmVoltagePCC, harmVoltagePCC2, harmVoltagePCC3 };
			// Only the first voltage row is filled for the European version. In the US version
			// PCC3's row is filled even when IeeePccCount leaves it out of the display.
			for ( int k = 0; k < ( isUS ? 3 : 1 ); k++ )
			{
				for ( int h = 2; h < 50; h++ ) r[ 7 + k ][ h ] = volts[ k ][ h ];
				r[ 7 + k ][ 1 ] = Thd( r[ 7 + k ] );
			}
			// Starting at 1 makes index 1 of each margin row a THD margin.
			for ( int h = 1; h < 50; h++ )
			{
				r[ 4 ][ h ] = r[ 0 ][ h ] - r[ 7 ][ h ];
				r[ 5 ][ h ] = isUS ? r[ 0 ][ h ] - r[ 8 ][ h ] : r[ 1 ][ h ] - r[ 7 ][ h ];
				// In the European version row 6 stays zero, since the one PCC is compared with two
				// limit rows instead.
				r[ 6 ][ h ] = isUS ? r[ 0 ][ h ] - r[ 9 ][ h ] : 0.0;
			}
			table = ToTable( r );
		}

		private static double Srss( double a, double b )
		{
			// Root sum of squares: 3 and 4 give 5.
			return Math.Sqrt( a * a + b * b );
		}

		/// <summary> The square root of the sum of squares of orders 2 to 49.</summary>
		private static double Thd( double[ ] a )
		{
			double sum = 0.0;
			for ( int h = 2; h < 50; h++ ) sum += a[ h ] * a[ h ];
			return Math.Sqrt( sum );
		}

		private static double[ , ] ToTable( double[ ][ ] rows )
		{
			// Copies the jagged rows into one rectangular table; every row must have at least 50
			// entries.
			double[ , ] table = new double[ rows.Length, 50 ];
			for ( int i = 0; i < rows.Length; i++ ) for ( int h = 0; h < 50; h++ ) table[ i, h ] = rows[ i ][ h ];
			return table;
		}

		private static double[ ] Row( double[ , ] table, int i )
		{
			// Copies row i out of a rectangular table, so writing to the result leaves the table
			// unchanged.
			double[ ] row = new double[ 50 ];
			for ( int h = 0; h < 50; h++ ) row[ h ] = table[ i, h ];
			return row;
		}

		/// <summary> A row that shows only the given orders, for rows of single values.</summary>
		private static double[ ] Pick( double[ ] a, params int[ ] orders )
		{
			double[ ] row = new double[ 50 ];
			// NaN marks the orders that AddRow leaves blank.
			for ( int h = 0; h < 50; h++ ) row[ h ] = double.NaN;
			foreach ( int h in orders ) row[ h ] = a[ h ];
			return row;
		}

		private static double[ ] Single( double value )
		{
			// The value goes at index 1, so it appears only in the first column, and only when
			// AddRow is called with bFirst true.
			return Pick( new double[ ] { 0.0, value }, 1 );
		}

		/// <summary> Fills the grid: the basic harmonics, then each assessment that is set. The
		/// orders are those of the printout; margins below zero show as exceeded.</summary>
		private void ShowResults( )
		{
			// Index 1 heads the first column, followed by the odd orders not divisible by 3, up to
			// 25 or up to 49.
			int[ ] orders = isHarmonics25 ? new int[ ] { 1, 5, 7, 11, 13, 17, 19, 23, 25 }
				: new int[ ] { 1, 5, 7, 11, 13, 17, 19, 23, 25, 29, 31, 35, 37, 41, 43, 47, 49 };
			// Rows and columns are rebuilt from scratch on every call, so the range of orders can
			// change between calls.
			dataGridView1.Rows.Clear( );
			dataGridView1.Columns.Clear( );
			dataGridView1.Columns.Add( "colLabel", "" );
			foreach ( int h in orders ) dataGridView1.Columns.Add( "col" + h, h.ToString( ) );
			// The extended range uses resource keys with an "a" suffix for the labels that depend
			// on the range.
			string a = isHarmonics25 ? "" : "a";
			AddHeading( orders, rm.GetString( "StrBasic1" ) );
			AddRow( orders, rm.GetString( "StrBasic2" ), harmCurrentLV, true, false );
			AddRow( orders, rm.GetString( "StrBasic3" ), harmCurrentMVHV, true, false );
			if ( isUS )
			{
				AddRow( orders, rm.GetString( "StrBasic4a" ), harmVoltagePCC, false, false );
				AddRow( orders, rm.GetString( "StrBasic4b" ), harmVoltagePCC2, false, false );
				AddRow( orders, rm.GetString( "StrBasic4c" ), harmVoltagePCC3, false, false );
			}
			else AddRow( orders, rm.GetString( "StrBasic4" ), harmVoltagePCC, false, false );
			AddRow( orders, rm.GetString( "StrBasic7" + a ), Single( rmsCurrentLV ), true, false );
			AddRow( orders, rm.GetString( "StrBasic8" + a ), Single( rmsHarmCurrentLV ), true, false );
			AddRow( orders, rm.GetString( "StrBasic9" ), Single( rmsCurrentHV ), true, false );
			AddRow( orders, rm.GetString( "StrBasic9a" ), Single( rmsHarmCurrentHV ), true, false );
			AddRow( orders, rm.GetString( "StrBasic10" + a ), Single( nomCurrentTHD ), true, false );
			if ( isUS )
			{
				AddRow( orders, rm.GetString( "StrBasic11b" ), Single( nomVoltageTHD ), true, false );
				AddRow( orders, rm.GetString( "StrBasic11c" ), Single( nomVoltageTHD2 ), true, false );
				AddRow( orders, rm.GetString( "StrBasic11d" ), Single( nomVoltageTHD3 ), true, false );
			}
			else AddRow( orders, rm.GetString( "StrBasic11" + a ), Single( nomVoltageTHD ), true, false );
			// The sections follow in a fixed order, G5/4, IEEE, then IEC, and each one
			// recalculates its table from the current fields.
			if ( bG54 ) ShowG54( orders );
			if ( bIeee ) ShowIeee( orders );
			if ( bIec ) ShowIec( orders );
			dataGridView1.AutoResizeColumns( DataGridViewAutoSizeColumnsMode.AllCells );
			dataGridView1.ClearSelection( );
		}

		private void ShowG54( int[ ] orders )
		{
			double[ , ] t = null;
			double thd = 0, thd2 = 0, thd3 = 0;
			// The THD totals come from the same call as the table, and match index 1 of rows
			// 18-20.
			GetG54Harmonics( ref t, ref thd, ref thd2, ref thd3 );
			string m = rm.GetString( "StrG545" );
			AddHeading( orders, rm.GetString( "StrG541" ) );
			AddHeading( orders, rm.GetString( "StrStage1" ) );
			AddRow( orders, rm.GetString( "StrG542" ), harmCurrentLV, true, false );
			AddRow( orders, rm.GetString( "StrG543" ), Row( t, 0 ), false, false );
			AddRow( orders, rm.GetString( "StrG544" ), Row( t, 3 ), false, false );
			// m is the shared margin label. Margin rows are drawn bold, with negative cells
			// shaded.
			AddRow( orders, m, Row( t, 4 ), false, true );
			AddHeading( orders, rm.GetString( "StrStage2" ) );
			AddRow( orders, rm.GetString( "StrG546" ), harmCurrentMVHV, false, false );
			AddRow( orders, rm.GetString( "StrG547" ), Row( t, 1 ), false, false );
			AddRow( orders, rm.GetString( "StrG548" ), Row( t, 2 ), false, false );
			AddRow( orders, rm.GetString( "StrG549" ), Row( t, 9 ), false, false );
			AddRow( orders, rm.GetString( "StrG5410" ), Row( t, 10 ), false, false );
			AddRow( orders, rm.GetString( "StrG5411" ), Row( t, 11 ), false, false );
			AddRow( orders, rm.GetString( "StrG5412" ), Row( t, 12 ), false, false );
			AddRow( orders, m, Row( t, 5 ), false, true );
			AddRow( orders, rm.GetString( "StrG5413" ), Row( t, 13 ), false, false );
			AddRow( orders, rm.GetString( "StrExistingLV" ), harmExistingLV, false, false );
			AddRow( orders, rm.GetString( "StrG5414" ), Row( t, 18 ), false, false );
			// Picking order 5 shows only the 5th-order planning level from row 21.
			AddRow( orders, rm.GetString( "StrG5415" ), Pick( Row( t, 21 ), 5 ), false, false );
			AddRow( orders, m, Pick( Row( t, 6 ), 1, 5 ), true, true );
			AddRow( orders, rm.GetString( "StrG5416b" ), Single( thd ), true, false );
			AddRow( orders, rm.GetString( "StrG5417" ), Pick( Row( t, 21 ), 1 ), true, false );
			AddRow( orders, rm.GetString( "StrG5418a" ), Row( t, 15 ), false, false );
			AddRow( orders, rm.GetString( "StrExistingMV" ), harmExistingMV, false, false );
			AddRow( orders, rm.GetString( "StrG5419" ), Row( t, 19 ), false, false );
			AddRow( orders, rm.GetString( "StrG5420" ), Pick( Row( t, 22 ), 5 ), false, false );
			AddRow( orders, rm.GetString( "StrG5421" ), Pick( Row( t, 23 ), 5 ), false, false );
			AddRow( orders, m, Pick( Row( t, 7 ), 1, 5 ), true, true );
			AddRow( orders, rm.GetString( "StrG5422b" ), Single( thd2 ), true, false );
			AddRow( orders, rm.GetString( "StrG5423a" ), Pick( Row( t, 22 ), 1 ), true, false );
			AddRow( orders, rm.GetString( "StrG5424" ), Pick( Row( t, 23 ), 1 ), true, false );
			AddHeading( orders, rm.GetString( "StrStage3" ) );
			AddRow( orders, rm.GetString( "StrG5425" ), harmVoltagePCC, false, false );
			AddRow( orders, rm.GetString( "StrExistingS3" ), harmExistingS3, false, false );
			AddRow( orders, rm.GetString( "StrG54S3Total" ), Row( t, 20 ), false, false );
			// Rows 21-24, the four planning-level rows, are labelled from the keys StrG5426 to
			// StrG5429.
			for ( int i = 0; i < 4; i++ ) AddRow( orders, rm.GetString( "StrG542" + ( 6 + i ) ), Row( t, 21 + i ), true, false );
			AddRow( orders, m, Row( t, 8 ), true, true );
			AddRow( orders, rm.GetString( "StrG5430b" ), Single( thd3 ), true, false );
		}

		private void ShowIeee( int[ ] orders )
		{
			double[ ] rsc = null, isc = null;
			double[ , ] t = null;
			GetIeeeHarmonics( ref rsc, ref isc, ref t );
			AddHeading( orders, rm.GetString( "StrIEEE1" ) );
			// The five band limit rows are labelled from the keys StrIEEE8 to StrIEEE12, followed
			// by the voltage limit row.
			for ( int i = 0; i < 5; i++ ) AddRow( orders, rm.GetString( "StrIEEE" + ( 8 + i ) ), Row( t, i ), true, false );
			AddRow( orders, rm.GetString( "StrIEEE19" ), Row( t, 8 ), true, false );
			// There is one section per PCC in use, and the PCC number is added to labels only in
			// the US version.
			for ( int k = 0; k < IeeePccCount( ); k++ )
			{
				string pcc = isUS ? " " + ( k + 1 ) : "";
				AddHeading( orders, rm.GetString( "StrIEEE2" ) + pcc );
				// Demand is called again and gives the same value GetIeeeHarmonics used, since
				// neither call changes the loads.
				AddRow( orders, rm.GetString( "StrIEEE3b" ), Single( Demand( k ) ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE3a" ), Single( k == 0 ? pulses1 : pulses2 ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE4" ), Single( isc[ k ] ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE5" ), Single( rsc[ k ] ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE13" ), Row( t, 5 + k ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE14" ), Row( t, 9 + k ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE16" ), Row( t, 12 + k ), true, true );
				// The background levels are read directly from row k of harmExistingVolts.
				AddRow( orders, rm.GetString( "StrIEEEExisting" ), Row( harmExistingVolts, k ), false, false );
				AddRow( orders, rm.GetString( "StrIEEE18" ) + pcc, Row( t, 18 + k ), true, false );
				AddRow( orders, rm.GetString( "StrIEEE22" ), Row( t, 15 + k ), true, true );
			}
		}

		private void ShowIec( int[ ] orders )
		{
			double[ , ] t = null;
			GetIecHarmonics( ref t );
			AddHeading( orders, rm.GetString( "StrIEC1" ) );
			for ( int i = 0; i < 4; i++ ) AddRow( orders, rm.GetString( "StrIEC" + ( 4 + i ) ), Row( t, i ), true, false );
			// US: for each PCC in use, a voltage row, a margin against limit row 0 and the THD.
			if ( isUS )
			{
				for ( int k = 0; k < IeeePccCount( ); k++ )
				{
					AddRow( orders, rm.GetString( "StrIEEE18" ) + ( k + 1 ), Row( t, 7 + k ), false, false );
					AddRow( orders, rm.GetString( "StrIEC13" ) + ( k + 1 ), Row( t, 4 + k ), true, true );
					AddRow( orders, rm.GetString( "StrIEC14" ) + ( k + 1 ), Pick( Row( t, 7 + k ), 1 ), true, false );
				}
				return;
			}
			// European: one voltage row, with margins against both limit rows 0 and 1.
			AddRow( orders, rm.GetString( "StrIEEE18" ), Row( t, 7 ), false, false );
			AddRow( orders, rm.GetString( "StrIEC8" ), Row( t, 4 ), true, true );
			AddRow( orders, rm.GetString( "StrIEC9" ), Row( t, 5 ), true, true );
			AddRow( orders, rm.GetString( "StrIEC12a" ), Pick( Row( t, 7 ), 1 ), true, false );
		}

		private void AddHeading( int[ ] orders, string text )
		{
			int i = dataGridView1.Rows.Add( );
			dataGridView1.Rows[ i ].Cells[ 0 ].Value = text;
			// A heading row has only its label cell filled and is drawn bold.
			dataGridView1.Rows[ i ].DefaultCellStyle.Font = new Font( dataGridView1.Font, FontStyle.Bold );
		}

		/// <summary> One row of values by order; bFirst shows index 1 in the first column, and a
		/// margin row marks each value below zero as exceeded.</summary>
		private void AddRow( int[ ] orders, string text, double[ ] values, bool bFirst, bool isMargin )
		{
			int i = dataGridView1.Rows.Add( );
			DataGridViewRow row = dataGridView1.Rows[ i ];
			row.Cells[ 0 ].Value = text;
			for ( int c = 0; c < orders.Length; c++ )
			{
				// Order 1 is left blank unless bFirst is set, and NaN entries from Pick are always
				// left blank.
				if ( ( orders[ c ] == 1 && !bFirst ) || double.IsNaN( values[ orders[ c ] ] ) ) continue;
				// Values are stored as text with two decimals.
				row.Cells[ c + 1 ].Value = values[ orders[ c ] ].ToString( "0.00" );
				if ( isMargin && values[ orders[ c ] ] < 0.0 ) row.Cells[ c + 1 ].Style.BackColor = Color.LightCoral;
			}
			if ( isMargin ) row.DefaultCellStyle.Font = new Font( dataGridView1.Font, FontStyle.Bold );
		}

		/// <summary> The G5/4, IEEE and IEC buttons toggle their assessment. IEEE first asks for the
		/// maximum load demand and pulse number; the values go out before the selection, since the
		/// host redisplays with them at once. Cancel leaves the values and the selection as they were.</summary>
		private void tsbAssessment_Click( object sender, EventArgs e )
		{
			// CheckOnClick has already flipped Checked by the time Click fires, so Checked is the
			// new state here, and only turning IEEE on opens the dialog.
			if ( sender == tsbIeee && tsbIeee.Checked && !AskIeeeLimits( ) )
			{
				tsbIeee.Checked = false;
				return;
			}
			// All three flags are re-read from the buttons on every click.
			bG54 = tsbG54.Checked;
			bIeee = tsbIeee.Checked;
			bIec = tsbIec.Checked;
			ShowResults( );
			// Only the clicked button's event is raised.
			if ( sender == tsbG54 && G54Selected != null ) G54Selected( bG54 );
			if ( sender == tsbIeee && IeeeSelected != null ) IeeeSelected( bIeee );
			if ( sender == tsbIec && IecSelected != null ) IecSelected( bIec );
		}

		private bool AskIeeeLimits( )
		{
			if ( !isUS )
			{
				// European: one demand and one pulse number, which replace PCC1's values and are
				// reported at once.
				DlgUserLimits dlg = new DlgUserLimits( maxLoadDemand, pulses1 );
				if ( dlg.ShowDialog( ) != DialogResult.OK ) return false;
				maxLoadDemand = dlg.GetDemand( );
				pulses1 = dlg.GetPulse( );
				if ( MaxLoadDemandChanged != null ) MaxLoadDemandChanged( maxLoadDemand );
				if ( PulseChanged != null ) PulseChanged( pulses1 );
				return true;
			}
			// The first argument codes the supply: 1 utility, 2 HV generator, 3 LV generator.
			DlgUSUserLimits dlgUS = new DlgUSUserLimits( isUtility ? 1 : isHVGen ? 2 : 3, calcMethod1, calcMethod2, linearLoad1, linearLoad2,
				motorLoad1, motorLoad2, maxLoadDemand, maxLoadDemand2, pulses1, pulses2 );
			if ( dlgUS.ShowDialog( ) != DialogResult.OK ) return false;
			// All ten values are stored before any event is raised, and then each one is reported
			// in turn, including those that did not change.
			SetLoads( dlgUS.GetDemand( 1 ), dlgUS.GetDemand( 2 ), dlgUS.GetMotor( 1 ), dlgUS.GetMotor( 2 ), dlgUS.GetLoad( 1 ), dlgUS.GetLoad( 2 ),
				dlgUS.GetCalc( 1 ), dlgUS.GetCalc( 2 ), dlgUS.GetPulse( 1 ), dlgUS.GetPulse( 2 ) );
			if ( MethodPCC1Changed != null ) MethodPCC1Changed( calcMethod1 );
			if ( MethodPCC2Changed != null ) MethodPCC2Changed( calcMethod2 );
			if ( LinearLoadChanged != null ) LinearLoadChanged( linearLoad1 );
			if ( LinearLoad2Changed != null ) LinearLoad2Changed( linearLoad2 );
			if ( MotorLoadChanged != null ) MotorLoadChanged( motorLoad1 );
			if ( MotorLoad2Changed != null ) MotorLoad2Changed( motorLoad2 );
			if ( MaxLoadDemandChanged != null ) MaxLoadDemandChanged( maxLoadDemand );
			if ( MaxLoadDemandPCC2Changed != null ) MaxLoadDemandPCC2Changed( maxLoadDemand2 );
			if ( PulseChanged != null ) PulseChanged( pulses1 );
			if ( PulsePCC2Changed != null ) PulsePCC2Changed( pulses2 );
			return true;
		}

		/// <summary> Entry of the existing (background) harmonic voltage levels in %, orders 2 to 49.
		/// The new levels go to the host, which redisplays with them.</summary>
		private void tsbLevels_Click( object sender, EventArgs e )
		{
			if ( sender == tsbIeeeLevels && isUS )
			{
				// A copy is edited, so a cancelled dialog or a parse that fails part-way through
				// leaves harmExistingVolts unchanged.
				double[ , ] levels = (double[ , ])harmExistingVolts.Clone( );
				if ( EnterLevels( rm.GetString( "StrVoltLevels" ), levels ) && NewUSIeeeLevels != null ) NewUSIeeeLevels( levels );
				return;
			}
			// The European IEEE button edits PCC1's row of harmExistingVolts. All four cases here
			// go through a fresh one-row array.
			double[ ] existing = sender == tsbLVLevels ? harmExistingLV : sender == tsbMVLevels ? harmExistingMV
				: sender == tsbS3Levels ? harmExistingS3 : Row( harmExistingVolts, 0 );
			string caption = rm.GetString( sender == tsbLVLevels ? "strLVUserText" : sender == tsbMVLevels ? "strMVUserText"
				: sender == tsbS3Levels ? "StrS3UserText" : "StrVoltLevels" );
			double[ , ] single = new double[ 1, 50 ];
			for ( int h = 0; h < 50; h++ ) single[ 0, h ] = existing[ h ];
			if ( !EnterLevels( caption, single ) ) return;
			double[ ] newLevels = Row( single, 0 );
			// The event matches the button, so the host can tell which set of levels changed.
			UserLevelsChanged handler = sender == tsbLVLevels ? NewLVLevels : sender == tsbMVLevels ? NewMVLevels
				: sender == tsbS3Levels ? NewS3Levels : NewIeeeLevels;
			if ( handler != null ) handler( newLevels );
		}

		/// <summary> A grid of orders 2 to 49 with one column per row of levels (per PCC for US).
		/// A value that does not parse keeps the dialog open with its message: OK sets the result
		/// only once all parse, since Mono closes the form as soon as a button's result is applied.</summary>
		private bool EnterLevels( string caption, double[ , ] levels )
		{
			Form dlg = new Form( );
			DataGridView grid = new DataGridView( );
			Button btnOK = new Button( ), btnCancel = new Button( );
			dlg.Text = caption;
			// The width grows with the number of columns: 210 for one set of levels, 390 for
			// three.
			dlg.ClientSize = new Size( 120 + 90 * levels.GetLength( 0 ), 440 );
			dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
			dlg.MaximizeBox = false;
			dlg.MinimizeBox = false;
			grid.SetBounds( 5, 5, dlg.ClientSize.Width - 10, 395 );
			grid.AllowUserToAddRows = false;
			grid.RowHeadersWidth = 60;
			for ( int k = 0; k < levels.GetLength( 0 ); k++ ) grid.Columns.Add( "colPCC" + k, levels.GetLength( 0 ) > 1 ? "PCC" + ( k + 1 ) : "%" );
			for ( int h = 2; h < 50; h++ )
			{
				int i = grid.Rows.Add( );
				grid.Rows[ i ].HeaderCell.Value = h.ToString( );
				// Grid row h - 2 holds order h.
				for ( int k = 0; k < levels.GetLength( 0 ); k++ ) grid.Rows[ i ].Cells[ k ].Value = levels[ k, h ].ToString( );
			}
			btnOK.Text = "OK";
			btnOK.SetBounds( dlg.ClientSize.Width - 170, 408, 75, 25 );
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds( dlg.ClientSize.Width - 85, 408, 75, 25 );
			// OK has no DialogResult of its own. Its handler parses every cell and sets the
			// result, which closes the modal form, only when nothing throws.
			btnOK.Click += delegate
			{
				try
				{
					for ( int h = 2; h < 50; h++ )
						for ( int k = 0; k < levels.GetLength( 0 ); k++ ) levels[ k, h ] = double.Parse( Convert.ToString( grid.Rows[ h - 2 ].Cells[ k ].Value ) );
					dlg.DialogResult = DialogResult.OK;
				}
				catch ( Exception ex )
				{
					MessageBox.Show( ex.Message, rm.GetString( "StrUserLevels" ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				}
			};
			dlg.Controls.Add( grid );
			dlg.Controls.Add( btnOK );
			dlg.Controls.Add( btnCancel );
			dlg.AcceptButton = btnOK;
			dlg.CancelButton = btnCancel;
			// Returns true only when OK has parsed every value, in which case levels holds all of
			// them.
			return dlg.ShowDialog( ) == DialogResult.OK;
		}
	}
}
