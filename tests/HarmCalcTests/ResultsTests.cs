/*
 * Tests the results page by driving it as the container does: system info, then drive rows, then
 * GetDriveHarmonics or GetUSDriveHarmonics, and only then pressing the G54, IEEE or IEC toolbar
 * button and reading that assessment's table back. The private buttons, fields and handlers are
 * reached through reflection so their Click code runs as a user press would. Dialogs that the page
 * opens are closed by WinForms timers that poll Application.OpenForms while the modal loop runs.
 * The expected figures are rebuilt in the tests from the returned harmonic arrays, so each
 * assertion ties one table row to a simple formula.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ctlHarmCalcLib;
using Xunit;

namespace HarmCalcTests
{
	/// <summary> The results page and its three assessments, driven as the container drives it.</summary>
	public class ResultsTests
	{
		// Two European drive rows as ctlHarmCalc.GetGridData writes them, and the grid's new-row line.
		static readonly string[ ] twoDrives = { "Drive HVAC,HV002,Normal,6,2,100,100,0,0", "Compact HVAC,CH022,Normal,6,1,100,100,1,761", ",,,,0,0,0,0," };

		/// <summary>
		/// Sets the working directory to the test output folder once, so relative paths resolve
		/// there and not in whatever folder the test runner started in.
		/// </summary>
		static ResultsTests( )
		{
			Directory.SetCurrentDirectory( AppDomain.CurrentDomain.BaseDirectory );
		}

		/// <summary> A European job at 400 V on an 11 kV primary with a 10 MVA fault level at the LV PCC (PCC2).</summary>
		static ctlHarmCalcResults EuropeanJob( string[ ] drives, double demand, int pulses, ref double[ ] lv, ref double[ ] v )
		{
			ctlHarmCalcResults page = new ctlHarmCalcResults( );
			// SetJobData gets sixteen empty fields before the system info is set.
			page.SetJobData( new string[ 16 ] );
			// The demand and pulse count fill the last two positions; the other values are the
			// ones the summary names.
			page.SetSystemInfo( true, true, true, false, 11, 400, 10, 10, 20, 50, demand, pulses );
			page.SetDriveData( drives );
			// The MV currents are not handed back; lv and v are ref parameters, so the caller gets
			// the LV currents and voltages.
			double[ ] mv = null;
			double rms = 0, rmsHarm = 0, rmsHV = 0, thdI = 0, thdV = 0;
			// Asserting here stops a test at the calculation instead of at a later table read.
			Assert.True( page.GetDriveHarmonics( ref lv, ref mv, ref v, ref rms, ref rmsHarm, ref rmsHV, ref thdI, ref thdV ) );
			return page;
		}

		/// <summary>
		/// Looks up the private ToolStripButton field by name and clicks it, so the button's Click
		/// handler runs on the page; a wrong name gives a null field and a NullReferenceException.
		/// </summary>
		static void Press( ctlHarmCalcResults page, string button )
		{
			( (ToolStripButton)typeof( ctlHarmCalcResults ).GetField( button, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( page ) ).PerformClick( );
		}

		/// <summary>
		/// Copies row i into its own array so Assert.Equal can compare two rows element by element;
		/// t needs at least 50 columns.
		/// </summary>
		static double[ ] Row( double[ , ] t, int i )
		{
			double[ ] row = new double[ 50 ];
			for ( int h = 0; h < 50; h++ ) row[ h ] = t[ i, h ];
			return row;
		}

		[Fact]
		public void EuropeanJobSumsTheDrivesAsCalcHarmonicsGivesThem( )
		{
			double[ ] lv = new double[ 50 ], mv = new double[ 50 ], v = new double[ 50 ];
			double rms = 0, rmsHarm = 0, rmsHV = 0, thdI = 0, thdV = 0;
			// Both calculators write into the same arrays and totals, so the expected figures are
			// what the two drives give together.
			foreach ( CalcHarmonics c in new[ ] {
				new CalcHarmonics( "Drive HVAC", "HV002", 400, 6, 2, 100, 100, 0, true, true, true, 10, 11, 0, false ),
				new CalcHarmonics( "Compact HVAC", "CH022", 400, 6, 1, 100, 100, 1, true, true, true, 10, 11, 0, false ) } )
			{
				Assert.True( c.GetHarmonicData( ) );
				c.GetBasicCalculatedData( ref lv, ref mv, ref v, ref rms, ref rmsHarm, ref rmsHV, ref thdI, ref thdV );
			}

			ctlHarmCalcResults page = new ctlHarmCalcResults( );
			page.SetSystemInfo( true, true, true, true, 11, 400, 10, 10, 20, 50, 500, 6 );
			// twoDrives ends with the grid's empty new-row line, which must add nothing for the
			// totals below to match.
			page.SetDriveData( twoDrives );
			double[ ] pLV = new double[ 50 ], pMV = new double[ 50 ], pV = new double[ 50 ];
			double pRms = 0, pRmsHarm = 0, pRmsHV = 0, pThdI = 0, pThdV = 0;
			// Pressing Results twice gives the same result: the page does not keep adding.
			for ( int i = 0; i < 2; i++ )
				Assert.True( page.GetDriveHarmonics( ref pLV, ref pMV, ref pV, ref pRms, ref pRmsHarm, ref pRmsHV, ref pThdI, ref pThdV ) );
			// A sample is checked to six places: the LV fundamental and 5th, the MV 7th and the
			// voltage 11th.
			Assert.Equal( lv[ 1 ], pLV[ 1 ], 6 );
			Assert.Equal( lv[ 5 ], pLV[ 5 ], 6 );
			Assert.Equal( mv[ 7 ], pMV[ 7 ], 6 );
			Assert.Equal( v[ 11 ], pV[ 11 ], 6 );
			Assert.Equal( rms, pRms, 6 );
			Assert.Equal( thdI, pThdI, 6 );
			Assert.Equal( thdV, pThdV, 6 );
		}

		[Fact]
		public void UsJobGivesThreePccVoltagesFallingWithFaultLevel( )
		{
			ctlHarmCalcResults page = new ctlHarmCalcResults( );
			page.SetUSSystemInfo( true, false, false, false, 0, 0, 50, 30, 20, 2500, 1500, 6, 5, 13.2, 480, 0, 0,
				2000, 500, 0, 0, 0, 0, false, false, 6, 6 );
			// US drive rows carry ten fields, one more than the European rows.
			page.SetDriveData( new[ ] { "Drive HVAC,HV002,Normal,6,0,2,100,100,0,0" } );
			double[ ] lv = null, mv = null, v1 = null, v2 = null, v3 = null;
			double rms = 0, rmsHarm = 0, rmsHV = 0, rmsHarmHV = 0, thdI = 0, thd1 = 0, thd2 = 0, thd3 = 0;
			Assert.True( page.GetUSDriveHarmonics( ref lv, ref mv, ref v1, ref v2, ref v3, ref rms, ref rmsHarm, ref rmsHV, ref rmsHarmHV,
				ref thdI, ref thd1, ref thd2, ref thd3 ) );
			Assert.True( v1[ 5 ] > 0 && v1[ 5 ] < v2[ 5 ] && v2[ 5 ] < v3[ 5 ] );
			// Voltage distortion goes inversely with fault level, so PCC3 at 20 is 50 / 20 = 2.5
			// times PCC1 at 50.
			Assert.Equal( v1[ 5 ] * 50 / 20, v3[ 5 ], 4 );
			Assert.True( thd1 < thd2 && thd2 < thd3 );
			// rmsHarmHV is the HV rms with the fundamental taken out: sqrt(rmsHV² − I1²).
			Assert.Equal( Math.Sqrt( rmsHV * rmsHV - mv[ 1 ] * mv[ 1 ] ), rmsHarmHV, 6 );
		}

		[Fact]
		public void UnknownModelIsRefusedWithAMessage( )
		{
			ctlHarmCalcResults page = new ctlHarmCalcResults( );
			page.SetSystemInfo( true, true, true, true, 11, 400, 10, 10, 20, 50, 500, 6 );
			page.SetDriveData( new[ ] { "Drive HVAC,XX999,Normal,6,1,100,100,0,0" } );
			double[ ] lv = null, mv = null, v = null;
			double rms = 0, rmsHarm = 0, rmsHV = 0, thdI = 0, thdV = 0;
			bool shown = false;
			// A WinForms timer still ticks while a modal dialog runs its message loop, so it can
			// close the first open form and record that one appeared.
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate
			{
				foreach ( Form f in Application.OpenForms ) { shown = true; f.Close( ); break; }
			};
			closer.Start( );
			Assert.False( page.GetDriveHarmonics( ref lv, ref mv, ref v, ref rms, ref rmsHarm, ref rmsHV, ref thdI, ref thdV ) );
			// Stopped straight after the call so the timer cannot close forms opened by later
			// tests.
			closer.Stop( );
			Assert.True( shown );
		}

		[Fact]
		public void G54StageOneMarginGoesNegativeWhereTheCurrentExceedsTheCorrectedLimit( )
		{
			double[ ] lv = null, v = null;
			ctlHarmCalcResults heavy = EuropeanJob( twoDrives, 500, 6, ref lv, ref v );
			Press( heavy, "tsbG54" );
			Assert.True( heavy.isG54Set( ) );
			// The G54 table has 25 rows by 50 harmonic columns.
			double[ , ] t = new double[ 25, 50 ];
			double thd = 0, thd2 = 0, thd3 = 0;
			heavy.GetG54Harmonics( ref t, ref thd, ref thd2, ref thd3 );
			// Row 0 holds the tabled limit for the 5th harmonic, 28.9.
			Assert.Equal( 28.9, t[ 0, 5 ] );
			Assert.Equal( 28.9, t[ 3, 5 ], 6 );  // corrected at the 10 MVA the table is given for
			// Row 4 is the margin, the corrected limit less the job's 5th harmonic current.
			Assert.Equal( 28.9 - lv[ 5 ], t[ 4, 5 ], 6 );
			Assert.True( t[ 4, 5 ] < 0 );
			// Stage 2 currents at 11 kV against table 12.1; the other rows scale by voltage.
			Assert.Equal( t[ 1, 5 ] * 11 / 6.6, t[ 9, 5 ], 6 );
			// Row 5 refers the LV 5th harmonic current to 11 kV by the ratio 400 / 11000 before
			// taking it from row 10.
			Assert.Equal( t[ 10, 5 ] - lv[ 5 ] * 400 / 11000, t[ 5, 5 ], 6 );

			// A single smaller drive stays inside the limits at both the 5th and the 7th.
			ctlHarmCalcResults light = EuropeanJob( new[ ] { "Compact HVAC,CH011,Normal,6,1,100,100,0,0" }, 500, 6, ref lv, ref v );
			Press( light, "tsbG54" );
			light.GetG54Harmonics( ref t, ref thd, ref thd2, ref thd3 );
			Assert.True( t[ 4, 5 ] > 0 && t[ 4, 7 ] > 0 );
		}

		/// <summary> What the container does when the user enters existing levels: it hands them
		/// back with the job's harmonics.</summary>
		static double[ , ] G54WithExistingLevels( double[ ] existLV, double[ ] existS3, ref double[ ] v, ref double thd, ref double thd2, ref double thd3 )
		{
			double[ ] lv = null;
			ctlHarmCalcResults page = EuropeanJob( twoDrives, 500, 6, ref lv, ref v );
			Press( page, "tsbG54" );
			double[ ] mv = new double[ 50 ];
			// MV currents are the LV currents referred to 11 kV by the voltage ratio 400 / 11000.
			for ( int h = 0; h < 50; h++ ) mv[ h ] = lv[ h ] * 400 / 11000;
			// The job's own harmonics go back with existLV and existS3 in their places; every
			// other array passed is zeros.
			page.ShowBasicHarmonics( false, 1, lv, mv, v, new double[ 50 ], new double[ 50 ], 0, 0, 0, 0, 0, 0, 0, 0,
				10, 0, 0, existLV, new double[ 50 ], 500, 0, 0, 0, 0, 0, 6, 6, new double[ 3, 50 ], existS3 );
			// t starts null; the ref call provides the table.
			double[ , ] t = null;
			page.GetG54Harmonics( ref t, ref thd, ref thd2, ref thd3 );
			return t;
		}

		[Fact]
		public void G54StageTwoLVVoltageAddsTheExistingLVLevels( )
		{
			double[ ] v = null, existLV = new double[ 50 ];
			double thd = 0, thd2 = 0, thd3 = 0;
			existLV[ 5 ] = 3.0;
			double[ , ] t = G54WithExistingLevels( existLV, new double[ 50 ], ref v, ref thd, ref thd2, ref thd3 );
			// Existing and new levels add in quadrature: with 3 % existing, the 5th becomes
			// sqrt(V5² + 9).
			double total5 = Math.Sqrt( v[ 5 ] * v[ 5 ] + 9.0 );
			Assert.Equal( total5, t[ 18, 5 ], 6 );
			Assert.Equal( t[ 21, 5 ] - total5, t[ 6, 5 ], 6 );
			// Column 1 carries the THD, so its margin is the planning-level THD less the job's.
			Assert.Equal( t[ 21, 1 ] - thd, t[ 6, 1 ], 6 );
			// Existing LV levels leave row 19 at the job's own voltage.
			Assert.Equal( v[ 5 ], t[ 19, 5 ], 6 );  // nothing existing at MV
			Assert.True( thd > thd2 );
		}

		[Fact]
		public void G54StageThreeAddsTheExistingStageThreeLevelsAgainstThePccPlanningLevel( )
		{
			double[ ] v = null, existS3 = new double[ 50 ];
			double thd = 0, thd2 = 0, thd3 = 0;
			existS3[ 5 ] = 4.0;
			double[ , ] t = G54WithExistingLevels( new double[ 50 ], existS3, ref v, ref thd, ref thd2, ref thd3 );
			// The PCC is on the LV side, so the LV planning levels apply.
			double s3 = Math.Sqrt( v[ 5 ] * v[ 5 ] + 16.0 );
			// With 4 % existing, the stage 3 5th is sqrt(V5² + 16).
			Assert.Equal( s3, t[ 20, 5 ], 6 );
			Assert.Equal( t[ 21, 5 ] - s3, t[ 8, 5 ], 6 );
			Assert.Equal( t[ 21, 1 ] - thd3, t[ 8, 1 ], 6 );
			Assert.True( thd3 > thd );
		}

		[Fact]
		public void G54IsOfferedOnlyForThePrimariesItsStageTwoTablesCover( )
		{
			ctlHarmCalcContainer container = new ctlHarmCalcContainer( );
			ctlHarmCalcResults page = (ctlHarmCalcResults)typeof( ctlHarmCalcContainer ).GetField( "ctlHarmCalcResults1", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( container );
			ToolStripButton g54 = (ToolStripButton)typeof( ctlHarmCalcResults ).GetField( "tsbG54", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( page );
			MethodInfo primaryChanged = typeof( ctlHarmCalcContainer ).GetMethod( "ctlHarmCalc1_PrimaryChanged", BindingFlags.NonPublic | BindingFlags.Instance );
			// The private PrimaryChanged handler is invoked with the primary in kV; 33 disables
			// the G54 button and 11 enables it.
			primaryChanged.Invoke( container, new object[ ] { 33.0 } );
			Assert.False( g54.Enabled );
			primaryChanged.Invoke( container, new object[ ] { 11.0 } );
			Assert.True( g54.Enabled );
		}

		[Fact]
		public void IeeeUsesIscOverILBandAndMarginsPerHarmonic( )
		{
			double[ ] lv = null, v = null;
			// 10 MVA at 400 V: Isc = 14434 A; 400 kVA: IL = 577.4 A, so Isc/IL = 25, the 20-50 band.
			ctlHarmCalcResults page = EuropeanJob( twoDrives, 400, 6, ref lv, ref v );
			Timer ok = new Timer { Interval = 200 };
			// Presses the default button of the first open form, so the dialog shown by the IEEE
			// press closes and Press returns.
			ok.Tick += delegate { foreach ( Form f in Application.OpenForms ) { f.AcceptButton.PerformClick( ); break; } };
			ok.Start( );
			Press( page, "tsbIeee" );
			ok.Stop( );
			Assert.True( page.isIeeeSet( ) );
			double[ ] rsc = new double[ 3 ], isc = new double[ 3 ];
			double[ , ] t = new double[ 19, 50 ];
			page.GetIeeeHarmonics( ref rsc, ref isc, ref t );
			// A 19-row array is passed in and a 21-row one comes back, so the method replaces the
			// array.
			Assert.Equal( 21, t.GetLength( 0 ) );
			Assert.Equal( 10e6 / ( Math.Sqrt( 3 ) * 400 ), isc[ 0 ], 3 );
			Assert.Equal( 25.0, rsc[ 0 ], 6 );
			// At six pulses the limits in row 5 equal those in row 1.
			Assert.Equal( Row( t, 1 ), Row( t, 5 ) );
			// The 5th harmonic current as a percentage of IL: 400 kVA at 400 V gives 577.4 A.
			double rel5 = lv[ 5 ] / ( 400e3 / ( Math.Sqrt( 3 ) * 400 ) ) * 100;
			Assert.Equal( rel5, t[ 9, 5 ], 6 );
			// Row 12 is the limit of 7 % less that percentage, negative for this job.
			Assert.Equal( 7.0 - rel5, t[ 12, 5 ], 6 );
			Assert.True( t[ 12, 5 ] < 0 );
			Assert.Equal( t[ 8, 5 ] - v[ 5 ], t[ 15, 5 ], 6 );
			// A European job assesses only the first PCC, so the second ratio stays zero.
			Assert.Equal( 0.0, rsc[ 1 ] );
		}

		[Fact]
		public void IeeeRaisesTheCharacteristicLimitsAboveSixPulses( )
		{
			double[ ] lv = null, v = null;
			ctlHarmCalcResults page = EuropeanJob( twoDrives, 400, 12, ref lv, ref v );
			double[ ] rsc = null, isc = null;
			double[ , ] t = null;
			// Called without pressing the button; the table still comes back.
			page.GetIeeeHarmonics( ref rsc, ref isc, ref t );
			Assert.Equal( t[ 1, 5 ], t[ 5, 5 ] );
			// At twelve pulses the 11th and 13th limits are raised by √2, while the 5th and the
			// total stay the same.
			Assert.Equal( t[ 1, 11 ] * Math.Sqrt( 2 ), t[ 5, 11 ], 6 );
			Assert.Equal( t[ 1, 13 ] * Math.Sqrt( 2 ), t[ 5, 13 ], 6 );
			Assert.Equal( t[ 1, 1 ], t[ 5, 1 ] );
		}

		[Fact]
		public void IeeeUsAssessesEachPccAtItsOwnVoltageAndDemand( )
		{
			ctlHarmCalcResults page = new ctlHarmCalcResults( );
			// PCC1 at 13.2 kV, PCC2 and PCC3 at 480 V; PCC2 demand derived from 300 kVA linear and 100 hp motors.
			page.SetUSSystemInfo( true, false, false, false, 0, 0, 50, 30, 20, 2500, 1500, 6, 5, 13.2, 480, 0, 0,
				2000, 0, 0, 100, 0, 300, false, true, 6, 6 );
			page.SetDriveData( new[ ] { "Drive HVAC,HV002,Normal,6,0,2,100,100,0,0" } );
			double[ ] lv = null, mv = null, v1 = null, v2 = null, v3 = null;
			double rms = 0, rmsHarm = 0, rmsHV = 0, rmsHarmHV = 0, thdI = 0, thd1 = 0, thd2 = 0, thd3 = 0;
			Assert.True( page.GetUSDriveHarmonics( ref lv, ref mv, ref v1, ref v2, ref v3, ref rms, ref rmsHarm, ref rmsHV, ref rmsHarmHV,
				ref thdI, ref thd1, ref thd2, ref thd3 ) );
			double[ ] rsc = null, isc = null;
			double[ , ] t = null;
			page.GetIeeeHarmonics( ref rsc, ref isc, ref t );
			Assert.Equal( 25.0, rsc[ 0 ], 6 );
			// PCC2 demand in kVA: 300 linear, 100 hp × 0.746 / 0.96 ≈ 77.7 for the motors, and the
			// drives' √3 × 480 × I1 / 1000.
			double demand2 = 300 + 100 * 0.746 / 0.96 + Math.Sqrt( 3 ) * 480 * lv[ 1 ] / 1000;
			// Fault levels in kVA over that demand give each PCC's ratio: 30 MVA for PCC2, 20 MVA
			// for PCC3.
			Assert.Equal( 30e3 / demand2, rsc[ 1 ], 6 );
			Assert.Equal( 20e3 / demand2, rsc[ 2 ], 6 );
			// 50 MVA at 13.2 kV gives 50e6 / (√3 × 13200) ≈ 2187 A.
			Assert.Equal( 50e6 / ( Math.Sqrt( 3 ) * 13200 ), isc[ 0 ], 3 );
			Assert.True( t[ 18, 5 ] < t[ 19, 5 ] && t[ 19, 5 ] < t[ 20, 5 ] );
		}

		[Fact]
		public void IecMarginsAgainstTwoLevelsAndTheThd( )
		{
			double[ ] lv = null, v = null;
			ctlHarmCalcResults page = EuropeanJob( twoDrives, 500, 6, ref lv, ref v );
			Press( page, "tsbIec" );
			Assert.True( page.isIecSet( ) );
			double[ , ] t = new double[ 10, 50 ];
			page.GetIecHarmonics( ref t );
			// V5 lies between IEC 61000-2-4 class 1 (3 %) and IEC 61000-2-2 (6 %).
			Assert.InRange( v[ 5 ], 3.0, 6.0 );
			// Row 4 is the margin to 6 % and row 5 the margin to 3 %.
			Assert.Equal( 6.0 - v[ 5 ], t[ 4, 5 ], 6 );
			Assert.Equal( 3.0 - v[ 5 ], t[ 5, 5 ], 6 );
			double sum = 0;
			for ( int h = 2; h < 50; h++ ) sum += v[ h ] * v[ h ];
			// Column 1 of row 7 is the THD, the root of the summed squares of harmonics 2 to 49.
			Assert.Equal( Math.Sqrt( sum ), t[ 7, 1 ], 6 );
		}
	}
}
