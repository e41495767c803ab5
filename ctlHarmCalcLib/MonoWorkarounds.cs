using System;
using System.Reflection;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
	/// <summary> The two system pages' workarounds for where Mono's Windows Forms differs from .NET's.
	/// Where they use Mono's private fields, which .NET has not got, they do nothing on .NET.</summary>
	internal static class MonoWorkarounds
	{
		/// <summary> Mono raises no CurrentCellDirtyStateChanged, so the checks (dirtyChanged) also
		/// run when an edit ends, and it stores a ticked box as a bool instead of its TrueValue or
		/// FalseValue. Its check box cell draws and toggles only a bool, so before each paint
		/// outside an edit its private editing bool is set from "1"/"0".</summary>
		public static void DriveGrid( DataGridView grid, DataGridViewCellEventHandler dirtyChanged )
		{
			FieldInfo tick = typeof( DataGridViewCheckBoxCell ).GetField( "editingCellFormattedValue", BindingFlags.NonPublic | BindingFlags.Instance );
			grid.CellEndEdit += dirtyChanged;
			grid.CellValueChanged += ( s, e ) => { if ( e.RowIndex >= 0 && grid[ e.ColumnIndex, e.RowIndex ].Value is bool b ) grid[ e.ColumnIndex, e.RowIndex ].Value = b ? "1" : "0"; };
			grid.CellPainting += ( s, e ) => { if ( tick != null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Value is string v && grid[ e.ColumnIndex, e.RowIndex ] is DataGridViewCheckBoxCell c && !c.IsInEditMode ) { tick.SetValue( c, v == "1" ); c.EditingCellValueChanged = true; } };
		}

		/// <summary> Mono raises TextChanged for a combo text that is not listed without storing it
		/// in the control, so setting the listed text stored before raises nothing; each change is
		/// stored.</summary>
		public static void ComboTexts( params ComboBox[ ] combos )
		{
			FieldInfo stored = Type.GetType( "Mono.Runtime" ) != null ? typeof( Control ).GetField( "text", BindingFlags.NonPublic | BindingFlags.Instance ) : null;
			if ( stored == null ) return;
			foreach ( ComboBox cb in combos )
				cb.TextChanged += ( s, e ) => stored.SetValue( s, ( (ComboBox)s ).Text );
		}
	}
}
