/*
 * Checks that CalcHarmonics reads its drive catalogue, reactor values, power ratings and limit
 * tables from harmdrives.xml, then computes harmonic currents and voltages for HV001 drives. A
 * CalcHarmonics built with no arguments only reads the file. One built with system arguments must
 * run GetHarmonicData before GetBasicCalculatedData, which fills the caller's 50-entry arrays
 * through ref parameters. Each test builds its own instances, so no calculation state carries over
 * between tests.
 */
using System;
using System.IO;
using ctlHarmCalcLib;
using Xunit;

namespace HarmCalcTests
{
	/// <summary> The drive data are read from harmdrives.xml in the current folder, as the program
	/// reads them from its start folder.</summary>
	public class DriveDataTests
	{
		static DriveDataTests( )
		{
			// Runs once before any test in the class, so the relative file name resolves to the
			// test output folder and not to the runner's working folder.
			Directory.SetCurrentDirectory( AppDomain.CurrentDomain.BaseDirectory );
		}

		[Fact]
		public void ReadsDrivesModelsReactorsAndLimitTables( )
		{
			CalcHarmonics calc = new CalcHarmonics( );
			Assert.Equal( "EUR", calc.GetUserType( ) );
			Assert.Contains( "Drive HVAC", calc.GetDriveList( ) );
			Assert.Equal( new[ ] { "HV001", "HV002" }, calc.GetModelList( "Drive HVAC" ) );
			Assert.True( calc.TestModel( "Drive HVAC", "HV002" ) );
			Assert.False( calc.TestModel( "Drive HVAC", "XX999" ) );

			string hr = "", nr = "";
			double vmin = 0, vmax = 0;
			bool hd = false;
			// C# requires ref arguments to be initialised, so the placeholder values above are
			// overwritten by the call.
			calc.GetReactorValues( "Drive HVAC", "HV001", ref hr, ref nr, ref vmin, ref vmax, ref hd );
			Assert.Equal( "256", hr );
			Assert.Equal( "188", nr );
			Assert.Equal( 380.0, vmin );
			Assert.Equal( 480.0, vmax );
			Assert.True( hd );
			double rated = 0;
			calc.GetRatedPower( "Drive HVAC", "HV002", ref rated );
			Assert.Equal( 110.0, rated );

			double[ ] t7 = null, t121 = null, t122 = null;
			Assert.True( calc.GetG54Table7Limits( ref t7, ref t121, ref t122 ) );
			Assert.Equal( 28.9, t7[ 5 ] );
			Assert.Equal( 7.9, t121[ 5 ] );
			Assert.Equal( 5.3, t122[ 5 ] );
			double[ , ] ieee = null, iec = null;
			double[ ] ieeeVolts = null;
			calc.GetIEEELimits( ref ieee, ref ieeeVolts );
			Assert.Equal( 4.0, ieee[ 0, 5 ] );
			Assert.Equal( 15.0, ieee[ 4, 5 ] );
			Assert.Equal( 8.0, ieeeVolts[ 1 ] );
			calc.GetIECLimits( ref iec );
			Assert.Equal( 6.0, iec[ 0, 5 ] );
		}

		[Fact]
		public void BasicDataOfOneDriveAtFullAndHalfLoad( )
		{
			double[ ] lv = new double[ 50 ], mv = new double[ 50 ], v = new double[ 50 ];
			double rms = 0, rmsHarm = 0, rmsHV = 0, thdI = 0, thdV = 0;
			CalcHarmonics full = new CalcHarmonics( "Drive HVAC", "HV001", 400, 6, 1, 100, 100, 0, true, true, true, 10, 11, 0, false );
			Assert.True( full.GetHarmonicData( ) );
			full.GetBasicCalculatedData( ref lv, ref mv, ref v, ref rms, ref rmsHarm, ref rmsHV, ref thdI, ref thdV );
			Assert.Equal( 116.3, lv[ 1 ], 6 );
			// The 5th order is 0.38 of the fundamental, so 116.3 × 0.38 = 44.194 A.
			Assert.Equal( 116.3 * 0.38, lv[ 5 ], 6 );
			// Index 1 is the fundamental, referred to the 11 kV side: 116.3 × 400 / 11000 ≈ 4.229
			// A.
			Assert.Equal( 116.3 * 400 / 11000, mv[ 1 ], 6 );
			// V5 % = I5 x (V^2 / FL) / V x 100 x 5 x sqrt(3), FL in MVA
			Assert.Equal( 116.3 * 0.38 * 400 / 10e6 * 100 * 5 * Math.Sqrt( 3 ), v[ 5 ], 4 );
			// The current THD is the rms of the harmonics alone as a percentage of the
			// fundamental, so it must match this ratio.
			Assert.Equal( rmsHarm / lv[ 1 ] * 100, thdI, 6 );
			Assert.InRange( thdI, 44, 47 );

			double[ ] lv50 = new double[ 50 ], mv50 = new double[ 50 ], v50 = new double[ 50 ];
			CalcHarmonics half = new CalcHarmonics( "Drive HVAC", "HV001", 400, 6, 1, 50, 100, 0, true, true, true, 10, 11, 0, false );
			Assert.True( half.GetHarmonicData( ) );
			half.GetBasicCalculatedData( ref lv50, ref mv50, ref v50, ref rms, ref rmsHarm, ref rmsHV, ref thdI, ref thdV );
			Assert.InRange( lv50[ 1 ], 40, 70 );
			// At half load the THD is asserted to rise above the full-load range.
			Assert.True( thdI > 47 );

			// At half load too the fundamental follows the drive's power over its rating: 100 hp is 77.7 kW of 75.
			double[ ] lv100hp = new double[ 50 ];
			CalcHarmonics power = new CalcHarmonics( "Drive HVAC", "HV001", 400, 6, 1, 50, 100, 0, true, true, true, 10, 11, 100, false );
			Assert.True( power.GetHarmonicData( ) );
			power.GetBasicCalculatedData( ref lv100hp, ref mv50, ref v50, ref rms, ref rmsHarm, ref rmsHV, ref thdI, ref thdV );
			// Sizing by power scales the half-load fundamental by 100 × 0.746 / 0.96 / 75 ≈ 1.036.
			Assert.Equal( lv50[ 1 ] * 100 * 0.746 / 0.96 / 75, lv100hp[ 1 ], 6 );
		}
	}
}
