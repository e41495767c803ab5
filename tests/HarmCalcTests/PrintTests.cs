using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ctlHarmCalcLib;
using Xunit;

namespace HarmCalcTests
{
	/// <summary> The printed report, run through the container's own print handlers with a preview
	/// print controller.</summary>
	public class PrintTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		static PrintTests( )
		{
			Directory.SetCurrentDirectory( AppDomain.CurrentDomain.BaseDirectory );
		}

		static object Field( object o, string name )
		{
			return o.GetType( ).GetField( name, Private ).GetValue( o );
		}

		/// <summary> A container as MainForm holds it. userType "USA" is set as the constructor
		/// sets it from harmdrives.xml, which here says "EUR".</summary>
		static ctlHarmCalcContainer NewContainer( bool us )
		{
			ctlHarmCalcContainer c = new ctlHarmCalcContainer( );
			c.PageFocus += delegate { };
			c.PrintEnable += delegate { };
			c.OptionsEnable += delegate { };
			if ( us )
			{
				typeof( ctlHarmCalcContainer ).GetField( "userType", Private ).SetValue( c, "USA" );
				( (ctlHarmCalcResults)Field( c, "ctlHarmCalcResults1" ) ).HideG54Buttons( true );
			}
			return c;
		}

		/// <summary> Clicks Results and the given assessment buttons, accepting the IEEE limits
		/// dialog, then prints as PrintTheResults does. Returns one entry a page: the sections done by
		/// its end, and "end" on the last.</summary>
		static List<string> Print( ctlHarmCalcContainer c, params string[ ] buttons )
		{
			typeof( ctlHarmCalcContainer ).GetMethod( "tsbResults_Click", Private ).Invoke( c, new object[ ] { null, EventArgs.Empty } );
			object results = Field( c, "ctlHarmCalcResults1" );
			Timer ok = new Timer { Interval = 200 };
			ok.Tick += delegate { foreach ( Form f in Application.OpenForms ) { f.AcceptButton.PerformClick( ); break; } };
			ok.Start( );
			foreach ( string b in buttons )
				( (ToolStripButton)Field( results, b ) ).PerformClick( );
			ok.Stop( );

			PrintDocument doc = (PrintDocument)Field( c, "printDocument1" );
			List<string> pages = new List<string>( );
			doc.PrintPage += ( s, e ) => pages.Add( ( (bool)Field( c, "bG54Printed" ) ? "G54 " : "" )
				+ ( (int)Field( c, "iIeeePCC" ) > 1 ? "IEEE" + Field( c, "iIeeePCC" ) + " " : "" )
				+ ( (bool)Field( c, "bIecPrinted" ) ? "IEC " : "" ) + ( e.HasMorePages ? "" : "end" ) );
			doc.PrintController = new PreviewPrintController( );
			// The print dialog is cancelled: PrintTheResults has then copied the assessment tables.
			Timer cancel = new Timer { Interval = 200 };
			cancel.Tick += delegate { foreach ( Form f in Application.OpenForms ) { f.CancelButton.PerformClick( ); break; } };
			cancel.Start( );
			c.PrintTheResults( );
			cancel.Stop( );
			bool metric = false, portrait = false;
			c.GetOptions( ref metric, ref portrait );
			doc.DefaultPageSettings.Landscape = !portrait;
			doc.Print( );
			return pages;
		}

		[Theory]
		[InlineData( false )]
		[InlineData( true )]
		public void EuropeanReportPrintsEveryAssessment( bool portrait )
		{
			ctlHarmCalcContainer c = NewContainer( false );
			c.SetSystemInfo( true, true, portrait, true, 11, 400, 10, 100, 10, 10, false, 500, 6 );
			c.SetGridData( new[ ] { "Drive HVAC,HV002,Normal,6,2,100,100,0,0" } );
			c.SetJobData( new[ ] { "Customer", "Address", "", "", "", "", "", "Contact", "Engineer", "J-001", "Job", "", "01/01/2025", "", "", "Notes" } );
			List<string> pages = Print( c, "tsbG54", "tsbIeee", "tsbIec" );
			Assert.Equal( 28.9, ( (double[ ])Field( c, "limitTable7" ) )[ 5 ] );  // copied by PrintTheResults
			// Landscape puts G5/4 on two pages, portrait on one; IEEE takes one page for the one PCC.
			string[ ] g54 = portrait ? new[ ] { "G54 " } : new[ ] { "", "G54 " };
			List<string> expected = new List<string> { "", "" };
			expected.AddRange( g54 );
			expected.AddRange( new[ ] { "G54 IEEE4 ", "end" } );
			Assert.Equal( expected, pages );
			// The flags are cleared, so a second print gives the same pages.
			pages.Clear( );
			( (PrintDocument)Field( c, "printDocument1" ) ).Print( );
			Assert.Equal( expected, pages );
		}

		[Fact]
		public void UsReportPrintsOneIeeePagePerPcc( )
		{
			ctlHarmCalcContainer c = NewContainer( true );
			c.SetOptions( false, true );
			// A utility with the fault levels entered at PCC1 (13.2 kV) and PCC2 (480 V).
			c.SetUSSystemInfo( true, false, false, false, false, 0, 0, 0, 0, 0, 2500, 1500, 6, 5, 13.2, 480, 0, 0, 100, 100,
				2000, 500, 0, 0, 0, 0, true, true, 6, 6, 0, 0, 50, 30 );
			// A Generic drive is sized by its power, which may be fractional.
			c.SetGridData( new[ ] { "Drive HVAC,HV002,Normal,6,0,2,100,100,0,0", "Generic,GEN6P,Normal,6,0.5,0,0,0,0,0" } );
			List<string> pages = Print( c, "tsbIeee" );
			// Sections not set count as done from page 1 on.
			Assert.Equal( new[ ] { "G54 IEC ", "G54 IEC ", "G54 IEEE2 IEC ", "G54 IEEE3 IEC ", "end" }, pages );
		}
	}
}
