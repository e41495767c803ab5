using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CTHarmonicCalculator;
using ctlHarmCalcLib;
using Xunit;

// The tests answer dialogs through Application.OpenForms, so no two may run at once.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace HarmCalcTests
{
	/// <summary> The jobs of MainForm's menus and the container's tool buttons, in the program as
	/// MainForm joins it, for the European and the US version.</summary>
	public class ProgramTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		static readonly string start = AppDomain.CurrentDomain.BaseDirectory;
		static readonly ResourceManager lib = new ResourceManager( "ctlHarmCalcLib.Properties.Resources", typeof( ctlHarmCalcContainer ).Assembly );

		static ProgramTests( )
		{
			Directory.SetCurrentDirectory( start );
		}

		static object Field( object o, string name )
		{
			return o.GetType( ).GetField( name, Private ).GetValue( o );
		}

		static object Call( object o, string name, params object[ ] args )
		{
			return o.GetType( ).GetMethod( name, Private ).Invoke( o, args );
		}

		static void Click( object o, string item )
		{
			( (ToolStripItem)Field( o, item ) ).PerformClick( );
		}

		/// <summary> A click on one of a system page's radio buttons, which react to MouseClick only.</summary>
		static void Mouse( object page, string button )
		{
			Call( page, button + "_MouseClick", Field( page, button ), new MouseEventArgs( MouseButtons.Left, 1, 5, 5, 0 ) );
		}

		/// <summary> The values a Get method with only ref parameters hands back.</summary>
		static object[ ] Values( object o, string method )
		{
			MethodInfo m = o.GetType( ).GetMethod( method );
			object[ ] a = m.GetParameters( ).Select( p => Activator.CreateInstance( p.ParameterType.GetElementType( ) ) ).ToArray( );
			m.Invoke( o, a );
			return a;
		}

		/// <summary> MainForm started from a folder whose harmdrives.xml has the given user type.</summary>
		static void Run( bool us, Action<MainForm, ctlHarmCalcContainer> body )
		{
			string folder = start;
			if ( us )
			{
				folder = Path.Combine( Path.GetTempPath( ), "ProgramTestsUS" );
				Directory.CreateDirectory( folder );
				File.WriteAllText( Path.Combine( folder, "harmdrives.xml" ), File.ReadAllText( Path.Combine( start, "harmdrives.xml" ) ).Replace( "usertype id=\"EUR\"", "usertype id=\"USA\"" ) );
			}
			Directory.SetCurrentDirectory( folder );
			MainForm form = new MainForm( );
			try
			{
				form.Show( );
				body( form, (ctlHarmCalcContainer)Field( form, "ctlHarmCalcContainer1" ) );
			}
			finally
			{
				form.Dispose( );
				Directory.SetCurrentDirectory( start );
			}
		}

		/// <summary> Runs action while a timer hands each dialog it opens to answer. Returns the
		/// dialogs' captions.</summary>
		static List<string> Answering( Action<Form> answer, Action action )
		{
			List<string> seen = new List<string>( );
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				Form f = Application.OpenForms.Cast<Form>( ).LastOrDefault( x => !( x is MainForm ) && x.Visible );
				if ( f == null ) return;
				seen.Add( f.Text );
				try { answer( f ); }
				catch { f.Close( ); }
			};
			timer.Start( );
			try { action( ); }
			finally { timer.Dispose( ); }
			return seen;
		}

		/// <summary> Gives a file dialog the file name and closes any other dialog, as No.</summary>
		static Action<Form> FileOrNo( string file )
		{
			return f =>
			{
				ComboBox name = f.Controls.OfType<ComboBox>( ).FirstOrDefault( b => b.DropDownStyle == ComboBoxStyle.DropDown );
				if ( name == null ) { f.Close( ); return; }
				name.Text = file;
				f.AcceptButton.PerformClick( );
			};
		}

		[Fact]
		public void PagesSwitchFromTheToolBarWithTitleAndStatusAndTheJobNameReachesTheSystemPage( )
		{
			Run( false, ( form, c ) =>
			{
				string main = ( (ResourceManager)Field( form, "rm" ) ).GetString( "StrMain" );
				ToolStripStatusLabel status = (ToolStripStatusLabel)Field( form, "statusLabel1" );
				Assert.Equal( main + lib.GetString( "StrSystemInfo" ) + " []", form.Text );
				Assert.True( ( (Control)Field( c, "ctlHarmCalc1" ) ).Visible );

				c.SetGridData( new[ ] { "Drive HVAC,HV001,Normal,6,1,100,100,0,0" } );
				foreach ( string[ ] page in new[ ] {
					new[ ] { "tsbJobInfo", "StrJobInfo", "ctlHarmCalcJobInfo1" },
					new[ ] { "tsbSysInfo", "StrSystemInfo", "ctlHarmCalc1" },
					new[ ] { "tsbResults", "StrResults", "ctlHarmCalcResults1" },
					new[ ] { "tsbGraph", "StrGraphic", "ctlHarmCalcHistogram1" } } )
				{
					Click( c, page[ 0 ] );
					Assert.Equal( main + lib.GetString( page[ 1 ] ) + " []", form.Text );
					Assert.Equal( lib.GetString( page[ 1 ] ), status.Text );
					Assert.True( ( (Control)Field( c, page[ 2 ] ) ).Visible );
				}

				( (TextBox[ ])Field( Field( c, "ctlHarmCalcJobInfo1" ), "tbJob" ) )[ 10 ].Text = "Plant A";
				Assert.Equal( "Plant A", ( (Label)Field( Field( c, "ctlHarmCalc1" ), "labJobName" ) ).Text );
			} );
		}

		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void ResultsComputeTheEnteredDrivesAndTheGraphDrawsThem( bool us )
		{
			Run( us, ( form, c ) =>
			{
				c.SetGridData( new[ ] { us ? "Drive HVAC,HV001,Normal,6,0,2,100,100,0,0" : "Drive HVAC,HV001,Normal,6,2,100,100,0,0" } );
				Click( c, "tsbResults" );
				double[ ] lv = (double[ ])Field( c, "harmCurrentLV" );
				if ( us ) Assert.True( lv[ 1 ] > 0 );
				else Assert.Equal( 2 * 116.3, lv[ 1 ], 6 );
				double rmsHV = (double)Field( c, "rmsCurrentHV" ), i1 = ( (double[ ])Field( c, "harmCurrentMVHV" ) )[ 1 ];
				Assert.True( rmsHV > i1 );
				Assert.Equal( Math.Sqrt( rmsHV * rmsHV - i1 * i1 ), (double)Field( c, "rmsHarmCurrentHV" ), 6 );
				Assert.True( ( (ToolStripItem)Field( c, "tsbGraph" ) ).Enabled );

				Click( c, "tsbGraph" );
				object graph = Field( c, "ctlHarmCalcHistogram1" );
				Func<string, double[ ]> data = plot => (double[ ])typeof( NationalInstruments.UI.WaveformPlot ).GetProperty( "Data", Private ).GetValue( Field( graph, plot ) );
				Assert.Equal( lv, data( "waveformPlot1" ) );
				Assert.Equal( (double)Field( c, "nomCurrentTHD" ), data( "waveformPlot2" )[ 0 ] );
				Assert.Equal( us, ( (ToolStripItem)Field( graph, "tsbPCC2" ) ).Available );

				Click( graph, "tsbTHDLV" );
				if ( us ) Click( graph, "tsbPCC2" );
				Assert.Equal( (double[ ])Field( c, us ? "harmVoltagePCC2" : "harmVoltagePCC" ), data( "waveformPlot1" ) );
				if ( us ) return;

				// "Up to 25th" sums the rms and THD to the 25th order.
				object page = Field( c, "ctlHarmCalc1" );
				Call( page, "rbNoHarmonics1_MouseClick", Field( page, "rbNoHarmonics1" ), new MouseEventArgs( MouseButtons.Left, 1, 5, 5, 0 ) );
				Click( c, "tsbResults" );
				lv = (double[ ])Field( c, "harmCurrentLV" );
				Assert.Equal( Math.Sqrt( lv.Take( 26 ).Sum( x => x * x ) ), (double)Field( c, "rmsCurrentLV" ), 6 );
				Assert.Equal( Math.Sqrt( lv.Skip( 2 ).Take( 24 ).Sum( x => x * x ) ) * 100 / lv[ 1 ], (double)Field( c, "nomCurrentTHD" ), 6 );
			} );
		}

		/// <summary> A reactor box ticked as a click ticks it, then left: Mono commits a bool. Once
		/// drawn ticked, a second click unticks it.</summary>
		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void TickingAReactorOnTheSystemPageFillsItsReactance( bool us )
		{
			Run( us, ( form, c ) =>
			{
				c.SetGridData( new[ ] { us ? "Drive HVAC,HV001,Normal,6,0,2,100,100,0,0" : "Drive HVAC,HV001,Normal,6,2,100,100,0,0" } );
				DataGridView grid = (DataGridView)Field( Field( c, us ? "ctlUSsystemInfo1" : "ctlHarmCalc1" ), "dataGridView1" );
				grid.CurrentCell = grid[ us ? 8 : 7, 0 ];
				Action click = ( ) => { typeof( DataGridViewCell ).GetMethod( "OnContentClick", Private ).Invoke( grid.CurrentCell, new object[ ] { new DataGridViewCellEventArgs( us ? 8 : 7, 0 ) } ); grid.EndEdit( ); };
				click( );
				Assert.Equal( "1", grid[ us ? 8 : 7, 0 ].Value );
				Assert.NotEqual( "0", grid[ us ? 9 : 8, 0 ].Value );
				Assert.EndsWith( ",1," + grid[ us ? 9 : 8, 0 ].Value, c.GetGridData( )[ 0 ] );
				grid.Refresh( );
				click( );
				Assert.Equal( "0", grid[ us ? 8 : 7, 0 ].Value );
			} );
		}

		/// <summary> Mono raises TextChanged for the "0" the page clears the output to without storing
		/// it, so the listed 4.16 kV set next raised nothing unless the page stores each combo text.</summary>
		[Fact]
		public void OneClickOnGeneratorHVHandsItsOutputVoltageToTheResults( )
		{
			Run( true, ( form, c ) =>
			{
				object page = Field( c, "ctlUSsystemInfo1" );
				c.SetGridData( new[ ] { "Drive HVAC,HV001,Normal,6,0,2,100,100,0,0" } );
				List<string> seen = Answering( f => f.Close( ), ( ) =>
				{
					Call( page, "rbSource2_MouseClick", Field( page, "rbSource2" ), new MouseEventArgs( MouseButtons.Left, 1, 5, 5, 0 ) );
					Click( c, "tsbResults" );
					Application.DoEvents( );
				} );
				Assert.Empty( seen );
				Assert.Equal( "4.16 kV", ( (Label)Field( page, "labGenSec" ) ).Text );
				Assert.Equal( 4.16, (double)Field( c, "genOutputHV" ) );
				foreach ( string v in new[ ] { "rmsCurrentHV", "nomVoltageTHD", "nomVoltageTHD2", "nomVoltageTHD3" } )
					Assert.True( !double.IsInfinity( (double)Field( c, v ) ) && !double.IsNaN( (double)Field( c, v ) ), v );
			} );
		}

		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void SavedJobOpensIntoEveryPageNewClearsItADamagedFileIsRefusedAndClosingAsksToSave( bool us )
		{
			Run( us, ( form, c ) =>
			{
				ResourceManager rm = (ResourceManager)Field( form, "rm" );
				string file = Path.Combine( Path.GetTempPath( ), "ProgramTests" + ( us ? ".hus" : ".har" ) );
				string system = us ? "GetUSSystemInfo" : "GetSystemInfo";
				string[ ] job = Enumerable.Range( 0, 16 ).Select( i => "job " + i ).ToArray( );
				c.SetJobData( job );
				c.SetGridData( new[ ] { us ? "Drive HVAC,HV001,Normal,6,0,2,100,100,1,0" : "Drive HVAC,HV002,Normal,6,2,100,100,1,0" } );
				object page = Field( c, us ? "ctlUSsystemInfo1" : "ctlHarmCalc1" );
				( (TextBox)Field( page, us ? "tbRating2" : "tbFaultLevel" ) ).Text = "3000";
				if ( us ) c.SetOptions( true, false );
				object[ ] sys = Values( c, system ), options = Values( c, "GetOptions" );
				string[ ] grid = c.GetGridData( );

				File.Delete( file );
				// Save As is given the name without extension; the version's filter adds it.
				Assert.Equal( rm.GetString( "StrAppName" ), Answering( FileOrNo( Path.ChangeExtension( file, null ) ), ( ) => Click( form, "menuItemFileSaveAs" ) ).Last( ) );
				Assert.True( File.Exists( file ) );

				Assert.Equal( new[ ] { rm.GetString( "StrExitCaption" ) }, Answering( f => f.Close( ), ( ) => Click( form, "menuItemFileNew" ) ) );
				Assert.Equal( "", c.GetJobData( )[ 10 ] );
				Assert.NotEqual( sys, Values( c, system ) );
				// New clears to what the pages show, and hands the cleared demand on for the next save.
				Assert.Equal( ( (TextBox)Field( page, "tbSubTransReact" ) ).Text, Field( c, "fSubTransReact" ).ToString( ) );
				Assert.Equal( new object[ ] { 500.0, 6 }, new object[ ] { c.GetDemand( ), c.GetPulseNo( ) } );

				Answering( FileOrNo( file ), ( ) => Assert.True( (bool)Call( form, "ReadHarmonicInfo" ) ) );
				Assert.Equal( sys, Values( c, system ) );
				// Saved before Results was visited: the file holds the container's 500 kVA.
				Assert.Equal( 500.0, c.GetDemand( ) );
				Assert.Equal( options, Values( c, "GetOptions" ) );
				Assert.Equal( job, c.GetJobData( ) );
				Assert.Equal( grid, c.GetGridData( ) );
				Assert.Equal( "job 10", ( (Label)Field( page, "labJobName" ) ).Text );

				string bad = Path.Combine( Path.GetTempPath( ), "ProgramTestsBad" + ( us ? ".hus" : ".har" ) );
				File.WriteAllBytes( bad, File.ReadAllBytes( file ).Take( 60 ).ToArray( ) );
				List<string> seen = Answering( FileOrNo( bad ), ( ) => Assert.False( (bool)Call( form, "ReadHarmonicInfo" ) ) );
				Assert.Equal( rm.GetString( "StrAppName" ), seen.Last( ) );

				Assert.Equal( new[ ] { rm.GetString( "StrExitCaption" ) }, Answering( f => f.Close( ), form.Close ) );
			} );
		}

		/// <summary> Opening asks only to read, so a file others have open for reading opens. An Open
		/// that is cancelled leaves the form cleared: Save then asks for a name.</summary>
		[Fact]
		public void OpenReadsAFileOpenElsewhereAndACancelledOpenDoesNotSaveOverTheLastFile( )
		{
			Run( false, ( form, c ) =>
			{
				ResourceManager rm = (ResourceManager)Field( form, "rm" );
				string file = Path.Combine( Path.GetTempPath( ), "ProgramTestsOpen.har" );
				File.Delete( file );
				c.SetGridData( new[ ] { "Drive HVAC,HV001,Normal,6,2,100,100,0,0" } );
				Answering( FileOrNo( file ), ( ) => Click( form, "menuItemFileSaveAs" ) );
				byte[ ] saved = File.ReadAllBytes( file );
				using ( new FileStream( file, FileMode.Open, FileAccess.Read, FileShare.Read ) )
					Answering( FileOrNo( file ), ( ) => Assert.True( (bool)Call( form, "ReadHarmonicInfo" ) ) );

				Answering( f => f.Close( ), ( ) => Click( form, "menuItemFileOpen" ) );
				Assert.Equal( new[ ] { rm.GetString( "StrSave" ) }, Answering( f => f.Close( ), ( ) => Click( form, "menuItemFileSave" ) ) );
				Assert.Equal( saved, File.ReadAllBytes( file ) );
			} );
		}

		/// <summary> A box emptied or mistyped is passed over where another entry or a click reads
		/// it, and the page goes on.</summary>
		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void EmptyOrUnreadableSystemBoxesDoNotStopThePage( bool us )
		{
			Run( us, ( form, c ) =>
			{
				object page = Field( c, us ? "ctlUSsystemInfo1" : "ctlHarmCalc1" );
				Func<string, Control> box = name => (Control)Field( page, name );
				string[ ] reactor = { us ? "Drive HVAC,HV001,Normal,6,0,2,100,100,1,0" : "Drive HVAC,HV001,Normal,6,2,100,100,1,0" };
				c.SetGridData( reactor );
				Answering( f => f.Close( ), ( ) =>
				{
					// The estimate waits for both generator boxes.
					box( "tbSubTransReact" ).Text = "";
					box( "tbGeneratorRating" ).Text = "12";
					box( "tbSubTransReact" ).Text = "20";
					// A frequency change with a reactor ticked and no drive voltage.
					box( us ? "cbSecPCC2" : "cbDriveVoltage" ).Text = "";
					Mouse( page, us ? "rbFrequency1" : "rbFrequency2" );
					if ( us )
					{
						box( "tbCable1" ).Text = "";
						Mouse( page, "rbSource1" );
						box( "tbFaultLevel1" ).Text = " ";
						Mouse( page, "rbPCC11" );
						return;
					}
					// The drive list waits for a drive voltage.
					c.SetGridData( reactor );
					box( "cbDriveVoltage" ).Text = "400";
					Assert.Single( ( (ListBox)box( "lbDrives" ) ).Items );
					// An unreadable primary voltage gets the default level of any other voltage.
					box( "tbPrimary" ).Text = "";
					Mouse( page, "rbLocation1" );
					Assert.Equal( "100.00", box( "tbFaultLevel" ).Text );
				} );
				Assert.Equal( 60.0, (double)Field( c, "fEstFaultLevel" ) );
			} );
		}

		[Fact]
		public void UsLvGeneratorKeepsItsVoltsOverAFrequencyChangeAShortCircuitCurrentOfZeroIsRefusedAndNewRestoresThePage( )
		{
			Run( true, ( form, c ) =>
			{
				object page = Field( c, "ctlUSsystemInfo1" );
				Mouse( page, "rbSource3" );
				Mouse( page, "rbFrequency1" );
				Assert.Equal( 480.0, (double)Field( c, "genOutputLV" ) );
				Assert.Equal( "480 V", ( (Label)Field( page, "labDriveVolts" ) ).Text );
				Click( form, "menuItemFileNew" );
				Assert.True( ( (Control)Field( page, "groupBox5" ) ).Enabled );
				Assert.False( ( (Control)Field( page, "labGenSec" ) ).Visible );

				Mouse( page, "rbPCC21" );
				Click( form, "menuItemFileNew" );
				Assert.True( ( (Control)Field( page, "tbCable1" ) ).Visible );

				// The short-circuit current basis with its current still 0, at either PCC.
				Func<double[ ]> levels = ( ) => new[ ] { (double)Field( c, "fFaultLevel" ), (double)Field( c, "fFaultLevel2" ), (double)Field( c, "fFaultLevel3" ) };
				double[ ] before = levels( );
				Assert.True( before[ 2 ] > 0 );
				Assert.Single( Answering( f => f.Close( ), ( ) => Mouse( page, "rbPCC13" ) ) );
				Assert.Equal( before, levels( ) );
				Answering( f => f.Close( ), ( ) => Mouse( page, "rbPCC12" ) );
				Assert.Single( Answering( f => f.Close( ), ( ) => Mouse( page, "rbPCC23" ) ) );
				Assert.Equal( before, levels( ) );
			} );
		}

		/// <summary> A saved grid loads whole, a Generic drive's power may be fractional, a filled
		/// row keeps its entries when its drive cell is entered, and a row added after a load gets
		/// the defaults.</summary>
		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void SavedDriveRowsLoadWholeAndKeepTheirEntries( bool us )
		{
			Run( us, ( form, c ) =>
			{
				object page = Field( c, us ? "ctlUSsystemInfo1" : "ctlHarmCalc1" );
				DataGridView grid = (DataGridView)Field( page, "dataGridView1" );
				string[ ] rows = us
					? new[ ] { "Drive HVAC,HV001,Normal,6,0,0,100,100,0,0", "Generic,GEN6P,Normal,6,0.5,0,0,0,0,0", "Drive HVAC,HV002,Normal,6,0,2,100,100,0,0" }
					: new[ ] { "Drive HVAC,HV001,Normal,6,0,100,100,0,0", "Drive HVAC,HV002,Normal,6,2,100,100,0,0" };
				c.SetGridData( rows );
				Assert.Equal( rows.Skip( 1 ).ToArray( ), c.GetGridData( ).Take( rows.Length - 1 ).ToArray( ) );
				ListBox drives = (ListBox)Field( page, "lbDrives" );
				Assert.Equal( us ? new[ ] { "00.5HP  GEN6P", "02  HV002" } : new[ ] { "02  HV002" }, drives.Items.Cast<string>( ) );
				if ( us )
				{
					grid.CurrentCell = grid[ 0, 1 ];
					grid.Rows.Add( );
					Assert.Equal( new object[ ] { "Drive HVAC", "100" }, new[ ] { grid[ 0, 2 ].Value, grid[ 6, 2 ].Value } );
					return;
				}
				grid.CurrentCell = grid[ 4, 0 ];
				grid.CurrentCell = grid[ 1, 0 ];
				Assert.Equal( rows[ 1 ], c.GetGridData( )[ 0 ] );
			} );
		}

		/// <summary> Mono closes a form as soon as a button's DialogResult is applied, before its
		/// Click can refuse the entry.</summary>
		[Fact]
		public void AnIeeeDemandThatDoesNotParseKeepsTheDialogOpenWithItsEntriesUntilCorrected( )
		{
			Run( false, ( form, c ) =>
			{
				c.SetGridData( new[ ] { "Drive HVAC,HV001,Normal,6,2,100,100,0,0" } );
				Click( c, "tsbResults" );
				ctlHarmCalcResults results = (ctlHarmCalcResults)Field( c, "ctlHarmCalcResults1" );
				string kept = null;
				List<string> seen = Answering( f =>
				{
					if ( !( f is DlgUserLimits ) ) { f.Close( ); return; }
					TextBox demand = (TextBox)Field( f, "tbMaxLoadDemand" );
					ComboBox pulse = (ComboBox)Field( f, "cbPredomPulse" );
					if ( kept == null ) { kept = ""; demand.Text = ""; pulse.Text = "12"; }
					else { kept = demand.Text + "," + pulse.Text; demand.Text = "800"; }
					// Clicked after the tick, so the timer can answer the message that OK raises.
					f.BeginInvoke( (Action)( (Button)Field( f, "btnOK" ) ).PerformClick );
				}, ( ) => Click( results, "tsbIeee" ) );
				Assert.Equal( 3, seen.Count );
				Assert.Equal( seen[ 0 ], seen[ 2 ] );
				Assert.Equal( ",12", kept );
				Assert.True( results.isIeeeSet( ) );
				Assert.Equal( 800, results.GetMaxDemand( ) );
				Assert.Equal( 12, results.GetPulseNo( ) );
			} );
		}

		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void OptionsChangeUnitsAndPrintOrientationInTheUSVersionOnly( bool us )
		{
			Run( us, ( form, c ) =>
			{
				Assert.Equal( us, ( (ToolStripItem)Field( form, "menuItemHelpOptions" ) ).Available );
				if ( !us ) return;
				Answering( f =>
				{
					( (RadioButton)Field( f, "rbMetric" ) ).Checked = true;
					( (RadioButton)Field( f, "rbLandscape" ) ).Checked = true;
					f.AcceptButton.PerformClick( );
				}, ( ) => Click( form, "menuItemHelpOptions" ) );
				Assert.Equal( new object[ ] { true, false }, Values( c, "GetOptions" ) );
				Assert.Equal( lib.GetString( "StrCableMetric" ), ( (GroupBox)Field( Field( c, "ctlUSsystemInfo1" ), "groupBox6" ) ).Text );
			} );
		}

		[Fact]
		public void AboutShowsTheVersionAndTheHelpWindowShowsAgainAfterClosing( )
		{
			Run( false, ( form, c ) =>
			{
				string version = null;
				Answering( f => { version = ( (Label)Field( f, "labVersion" ) ).Text; f.Close( ); }, ( ) => Click( form, "menuItemHelpAbout" ) );
				Assert.Equal( " Version=" + typeof( MainForm ).Assembly.GetName( ).Version.ToString( 3 ), version );

				// Each container has its own help window.
				ctlHarmCalcContainer other = new ctlHarmCalcContainer( );
				Click( c, "tsbHelp" );
				Click( other, "tsbHelp" );
				( (Form)Field( other, "dlgHelp" ) ).Dispose( );
				other.Dispose( );
				DlgHelp help = (DlgHelp)Field( c, "dlgHelp" );
				try
				{
					Assert.True( help.Visible );
					help.Close( );
					Assert.False( help.Visible );
					Click( c, "tsbHelp" );
					Assert.Same( help, Field( c, "dlgHelp" ) );
					Assert.True( help.Visible );
				}
				finally
				{
					help.Dispose( );
				}
			} );
		}
	}
}
