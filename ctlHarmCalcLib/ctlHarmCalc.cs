using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
	/// <summary> A harmonics calculation control.</summary>
	/// <remarks>   2011-02-11. </remarks>
    public partial class ctlHarmCalc : UserControl
    {
		/// <summary> Event Delegates.</summary>
		/// <remarks>   2011-02-11. </remarks>
		/// <param name="isFirst">  If true, is first. </param>
		public delegate void CheckChangedEventHandler( bool isFirst );
		/// <summary> Value changed event handler.</summary>
		/// <remarks>   2011-02-11. </remarks>
		/// <param name="value">    The value. </param>
		public delegate void ValueChangedEventHandler( double value );

		/// <summary> Occurs when Source Changed.</summary>
		public event CheckChangedEventHandler SourceChanged;
		/// <summary> Occurs when Frequency Changed.</summary>
		public event CheckChangedEventHandler FrequencyChanged;
		/// <summary> Point of Common Coupling changed.</summary>
		public event CheckChangedEventHandler PCCChanged;
		/// <summary> Occurs when No Harmonics Changed.</summary>
		public event CheckChangedEventHandler NoHarmonicsChanged;
		/// <summary> Reactor changed.</summary>
		public event CheckChangedEventHandler ReactorChanged;
		/// <summary> Occurs when Primary Changed.</summary>
		public event ValueChangedEventHandler PrimaryChanged;
		/// <summary> Occurs when Secondary Changed.</summary>
		public event ValueChangedEventHandler SecondaryChanged;
		/// <summary> Occurs when Generator Rating Changed.</summary>
		public event ValueChangedEventHandler GeneratorRatingChanged;
		/// <summary> Occurs when Generator Sub Trans Reactance Changed.</summary>
		public event ValueChangedEventHandler GeneratorSubTransChanged;
		/// <summary> Occurs when Estimated Fault Level Changed.</summary>
		public event ValueChangedEventHandler EstimatedFaultLevelChanged;
		/// <summary> Occurs when Fault Level Changed.</summary>
		public event ValueChangedEventHandler FaultLevelChanged;

		/// <summary> true while the control values are being initialised.</summary>
		private bool bInitialising;
		/// <summary> true if reactors are used in the harmonic calculations.</summary>
		private bool bGotReactors;
		/// <summary> true once the transformer mismatch message has been shown.</summary>
		private bool bMismatchMsgShown;
		/// <summary> Primary voltages for 60 Hz systems.</summary>
		private string[ ] primaryUS;
		/// <summary> Primary voltages for 50 Hz systems.</summary>
		private string[ ] primaryEUR;

		/// <summary> The resource manager.</summary>
		private System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;

		/// <summary>
		/// Initializes a new instance of the control.
		/// </summary>
		public ctlHarmCalc( )
        {
            InitializeComponent( );
            // Where Mono differs: the drive grid's checks and tick boxes, and the combo texts.
            MonoWorkarounds.DriveGrid( dataGridView1, dataGridView1_CurrentCellDirtyStateChanged );
            MonoWorkarounds.ComboTexts( tbPrimary, cbDriveVoltage );

            // While bInitialising is true, the TextChanged handlers only update labels and raise
            // no events, so the host is not notified during setup.
            bInitialising = true;
			bGotReactors = false;
			primaryUS = new string[ 10 ];
			primaryEUR = new string[ 10 ];
			// Both lists use "0" to end the used entries. SetPrimaryVoltageList relies on that
			// marker and on index 1 being filled.
			primaryEUR[ 0 ] = "6.6";
			primaryEUR[ 1 ] = "11";
			primaryEUR[ 2 ] = "20";
			primaryEUR[ 3 ] = "22";
			primaryEUR[ 4 ] = "0";
			primaryEUR[ 5 ] = "0";
			primaryEUR[ 6 ] = "0";
			primaryEUR[ 7 ] = "0";
			primaryEUR[ 8 ] = "0";
			primaryEUR[ 9 ] = "0";
			primaryUS[ 0 ] = "2.4";
			primaryUS[ 1 ] = "4.16";
			primaryUS[ 2 ] = "4.8";
			primaryUS[ 3 ] = "7.2";
			primaryUS[ 4 ] = "13.2";
			primaryUS[ 5 ] = "0";
			primaryUS[ 6 ] = "0";
			primaryUS[ 7 ] = "0";
			primaryUS[ 8 ] = "0";
			primaryUS[ 9 ] = "0";

            // The radio buttons have AutoCheck off. Setting Checked in code does not run the
            // MouseClick handlers, so no events are raised here.
            rbSource1.Checked = true;
            rbSource2.Checked = false;
            rbFrequency1.Checked = true;
            rbFrequency2.Checked = false;
            rbLocation1.Checked = false;
            rbLocation2.Checked = true;
            rbNoHarmonics1.Checked = false;
            rbNoHarmonics2.Checked = true;

            SetPrimaryVoltageList( );
            
            labPCC1.Show( );
            labPCC2.Show( );
            labPrimary.Hide( );
            labSecondary.Show( );
            labRating.Hide( );
            rbLocation1.Enabled = true;

            bmGeneratorNoReactor.Hide( );
            bmGeneratorReactor.Hide( );
            bmUtilityNoReactor.Show( );
            bmUtilityReactor.Hide( );
            labReactor.Hide( );
            
            tbGeneratorRating.Text = @"10.00";
            tbSubTransReact.Text = @"20";
            tbPrimary.Text = @"11";
            cbDriveVoltage.Text = @"400";
            tbFaultLevel.Text = @"10.00";

            tbGeneratorRating.Enabled = false;
            tbSubTransReact.Enabled = false;
            tbEstFaultLevel.Enabled = false;
            tbPrimary.Enabled = false;
            labelPrimary.Enabled = false;
            tbFaultLevel.Enabled = true;

            // The estimate overwrites labPCC2Level, so the utility fault level has to be written
            // to that label afterwards.
            CalculateEstimatedFaultLevel( );

            labPCC1Level.Hide( );
            labPCC2Level.Show( );
            labPCC2Level.Text = tbFaultLevel.Text + " MVA";

            CalcHarmonics harm = new CalcHarmonics( );
            string[ ] drives = harm.GetDriveList( );

            DataGridViewComboBoxColumn driveColumnCtrl = dataGridView1.Columns[ 0 ] as DataGridViewComboBoxColumn;
            DataGridViewComboBoxColumn modelColumnCtrl = dataGridView1.Columns[ 1 ] as DataGridViewComboBoxColumn;
            driveColumnCtrl.Items.Clear( );
            modelColumnCtrl.Items.Clear( );

            for ( int i = 0; i < drives.Length; i++ )
            {
                driveColumnCtrl.Items.Add( drives[ i ] );
                string[ ] models = harm.GetModelList( drives[ i ] );
                for ( int j = 0; j < models.Length; j++ )
                {
                    modelColumnCtrl.Items.Add( models[ j ] );
                }
            }

            // GetDriveList must return at least one drive, because the first row is given drive
            // index 0.
            dataGridView1.Rows[ 0 ].Cells[ "Column1" ].Value = drives[ 0 ];

            bInitialising = false;
			// The mismatch message is re-armed for each new control.
			bMismatchMsgShown = false;
        }


        /// <summary>
        /// Initialise System Variables.
        /// </summary>
        public void InitialiseSystemVariables( )
		{
			bInitialising = true;
			bGotReactors = false;
			rbSource1.Checked = true;
            rbSource2.Checked = false;
            rbFrequency1.Checked = true;
            rbFrequency2.Checked = false;
            rbLocation1.Checked = false;
            rbLocation2.Checked = true;
            rbNoHarmonics1.Checked = false;
            rbNoHarmonics2.Checked = true;

            SetPrimaryVoltageList( );

			labPCC1.ForeColor = Color.Black;
			labPCC2.ForeColor = Color.Red;
            labPCC1.Show( );
            labPCC2.Show( );
            labPrimary.Hide( );
            labSecondary.Show( );
			labRating.Hide( );
            rbLocation1.Enabled = true;

			bmGeneratorNoReactor.Hide( );
			bmGeneratorReactor.Hide( );
			bmUtilityNoReactor.Show( );
			bmUtilityReactor.Hide( );
			labReactor.Hide( );

            tbGeneratorRating.Text = @"10.00";
            tbSubTransReact.Text = @"20";
            tbPrimary.Text = @"11";
            cbDriveVoltage.Text = @"400";
            tbFaultLevel.Text = @"10.00";

            tbGeneratorRating.Enabled = false;
            tbSubTransReact.Enabled = false;
            tbPrimary.Enabled = false;
            labelPrimary.Enabled = false;
            tbFaultLevel.Enabled = true;

			CalculateEstimatedFaultLevel( );

			labPCC1Level.Hide( );
			labPCC2Level.Show( );
			labPCC2Level.Text = tbFaultLevel.Text + " MVA";

			// Clearing rows raises RowsRemoved, which refills the drive list while bInitialising
			// is still true.
			dataGridView1.Rows.Clear( );
			bInitialising = false;
        }

        /// <summary>
        /// Resize controls.
        /// </summary>
        /// <param name="ClientHeight"> Height of the client. </param>
        /// <param name="ClientWidth">  Width of the client. </param>
        public void ResizeControls( int ClientHeight, int ClientWidth )
        {
			// The panel is one pixel smaller than the client area in each direction, so its
			// single-line border stays inside the visible area.
			panel2.Size = new System.Drawing.Size( ClientWidth -1, ClientHeight - 1 );
        }

		/// <summary>
		/// Set System Variables.
		/// </summary>
		/// <param name="isUtility">        true if this ctlHarmCalc is associated with a utility. false if it is with a generator. </param>
		/// <param name="isFiftyHz">        true if this ctlHarmCalc is associated with a 50 Hz. false if it is with a 60 Hz. </param>
		/// <param name="isHarmonics25">    True is Harmonics upto 25th False for All harmonics. </param>
		/// <param name="isPCC1">           true if this ctlHarmCalc is associated with the first point of common coupling. false if it is the second point of common coupling. </param>
		/// <param name="nPrimaryVoltage">  The n primary voltage. </param>
		/// <param name="nSecondaryVoltage">The n secondary voltage. </param>
		/// <param name="fGeneratorRating"> The f generator rating. </param>
		/// <param name="fSubTransReact">   The f sub trans react. </param>
		/// <param name="fEstFaultLevel">   The f est fault level. </param>
		/// <param name="fFaultLevel">      The f fault level. </param>
		/// <param name="bGotReactors">     true if we have reactors in the harmonic calculations. </param>
		public void SetSystemVariables(
			bool isUtility,
			bool isFiftyHz,
			bool isHarmonics25,
			bool isPCC1,
			double nPrimaryVoltage,
			double nSecondaryVoltage,
			double fGeneratorRating,
			double fSubTransReact,
			double fEstFaultLevel,
			double fFaultLevel,
			bool bGotReactors )
		{
			// Setting Checked in code raises no events, because these buttons react only to
			// MouseClick.
			rbSource1.Checked = isUtility ? true : false;
			rbSource2.Checked = isUtility ? false : true;
            rbFrequency1.Checked = isFiftyHz ? true : false;
            rbFrequency2.Checked = isFiftyHz ? false : true;
            rbLocation1.Checked = isPCC1 ? true : false;
            rbLocation2.Checked = isPCC1 ? false : true;
            rbNoHarmonics1.Checked = isHarmonics25 ? true : false;
            rbNoHarmonics2.Checked = isHarmonics25 ? false : true;

            // This resets the primary to the list default. If the location is PCC1, it also writes
            // a default fault level; the tbPrimary and tbFaultLevel assignments below replace both
            // values.
            SetPrimaryVoltageList( );
			// The parameter shares its name with the field, so this.bGotReactors is needed. The
			// later checks read the parameter, which holds the same value.
			this.bGotReactors = bGotReactors;

			if ( isUtility )
            {
                rbLocation1.Enabled = true;

				labPCC1.ForeColor = isPCC1 ? Color.Red : Color.Black;
				labPCC2.ForeColor = isPCC1 ? Color.Black : Color.Red;
				if ( isPCC1 )
				{
					labPCC1Level.Show( );
					labPCC2Level.Hide( );
					labPCC1Level.Text = tbFaultLevel.Text + " MVA";
				}
				else
				{
					labPCC1Level.Hide( );
					labPCC2Level.Show( );
					labPCC2Level.Text = tbFaultLevel.Text + " MVA";
				}

				labPCC1.Show( );
				labPCC2.Show( );

				if ( rbLocation2.Checked )
					labPrimary.Hide( );
				else
					labPrimary.Show( );

				labSecondary.Show( );
				labRating.Hide( );

				bmGeneratorNoReactor.Hide( );
				bmGeneratorReactor.Hide( );

				if ( bGotReactors )
				{
					bmUtilityNoReactor.Hide( );
					bmUtilityReactor.Show( );
					labReactor.Show( );
				}
				else
				{
					bmUtilityNoReactor.Show( );
					bmUtilityReactor.Hide( );
					labReactor.Hide( );
				}
			}
			else
			{
				// PCC1 is unavailable with a generator supply, so the location is forced to PCC2
				// and its button is disabled.
				rbLocation1.Checked = false;
				rbLocation2.Checked = true;
				rbLocation1.Enabled = false;

				labPCC1.ForeColor = Color.Black;
				labPCC2.ForeColor = Color.Red;

				labPCC1Level.Hide( );
				labPCC2Level.Show( );
				labPCC2Level.Text = tbFaultLevel.Text + " MVA";

				labPCC1.Hide( );
				labPCC2.Show( );
				labPrimary.Hide( );
				labSecondary.Show( );
				labRating.Show( );

				if ( bGotReactors )
				{
					bmGeneratorNoReactor.Hide( );
					bmGeneratorReactor.Show( );
					labReactor.Show( );
				}
				else
				{
					bmGeneratorNoReactor.Show( );
					bmGeneratorReactor.Hide( );
					labReactor.Hide( );
				}

				bmUtilityNoReactor.Hide( );
				bmUtilityReactor.Hide( );
			}

			// These assignments run with bInitialising false, so each changed value raises its
			// event and may recalculate dependent values.
			tbGeneratorRating.Text = fGeneratorRating.ToString( );
			tbSubTransReact.Text = fSubTransReact.ToString( );
			tbPrimary.Text = nPrimaryVoltage.ToString( );
			cbDriveVoltage.Text = nSecondaryVoltage.ToString( );
			// Fault level must be assigned after the primary voltage. Changing tbPrimary calls
			// ShowDefaultLevel, which writes a default into tbFaultLevel, and this line then
			// replaces that default with the caller's value.
			tbFaultLevel.Text = fFaultLevel.ToString( );

			tbGeneratorRating.Enabled = isUtility ? false : true;
			tbSubTransReact.Enabled = isUtility ? false : true;
			// Primary voltage can be edited only at PCC1. This reads rbLocation2 after the
			// generator branch may have forced it.
			tbPrimary.Enabled = rbLocation2.Checked ? false : true;
			labelPrimary.Enabled = rbLocation2.Checked ? false : true;
            tbFaultLevel.Enabled = isUtility ? true : false;
		}

        /// <summary>
        /// Set Primary Voltage List.
        /// </summary>
		private void SetPrimaryVoltageList()
        {
            string[] vList = new string[ 10 ];
            if ( rbFrequency1.Checked )
                vList = primaryEUR;
            else
                vList = primaryUS;

            tbPrimary.Items.Clear( );
            for ( int i = 0; i < 10; i++ )
            {
                // "0" marks the end of a voltage list. Entries after the first "0" are ignored,
                // and the loop never reads past the 10 slots.
                if ( vList[ i ] == "0" )
                    break;
                else
                    tbPrimary.Items.Add( vList[ i ] );
            }
            // The default primary voltage is the second entry: "11" for 50 Hz and "4.16" for 60
            // Hz. Setting it raises tbPrimary_TextChanged.
            tbPrimary.Text = vList[ 1 ];
        }

		/// <summary>
		/// Event handler. Called when Source 1 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbSource1_MouseClick( object sender, MouseEventArgs e )
        {
            rbSource1.Checked = true;
            rbSource2.Checked = false;

            labPCC1.Show( );
            labPCC2.Show( );
			if ( rbLocation2.Checked )
				labPrimary.Hide();
			else
				labPrimary.Show( );
			labSecondary.Show( );
            labRating.Hide( );

			// The generator path writes the estimated level into labPCC2Level, so the utility
			// fault level has to be put back here.
			labPCC2Level.Text = tbFaultLevel.Text + " MVA";
            if ( rbLocation1.Checked )
            {
                labPCC1Level.Show( );
                labPCC2Level.Hide( );
            }
            else
            {
                labPCC1Level.Hide( );
                labPCC2Level.Show( );
            }

			bmGeneratorNoReactor.Hide( );
			bmGeneratorReactor.Hide( );
			if ( bGotReactors )
			{
				bmUtilityNoReactor.Hide( );
				bmUtilityReactor.Show( );
				labReactor.Show( );
			}
			else
			{
				bmUtilityNoReactor.Show( );
				bmUtilityReactor.Hide( );
				labReactor.Hide( );
			}

			rbLocation1.Enabled = true;
			tbGeneratorRating.Enabled = false;
			tbSubTransReact.Enabled = false;
			tbEstFaultLevel.Enabled = false;
			tbPrimary.Enabled = rbLocation2.Checked ? false : true;
			labelPrimary.Enabled = rbLocation2.Checked ? false : true;
			tbFaultLevel.Enabled = true;

			// The events are raised without a subscriber check, so a host must attach a handler to
			// each one before the user can click.
			SourceChanged( true );

        }

		/// <summary>
		/// Event handler. Called when Source 2 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbSource2_MouseClick( object sender, MouseEventArgs e )
        {

            rbSource1.Checked = false;
            rbSource2.Checked = true;

            labPCC1.Hide( );
            labPCC2.Show( );
            labPrimary.Hide( );
            labSecondary.Show( );
            labRating.Show( );
            labPCC1Level.Hide( );
            labPCC2Level.Show( );

			if ( bGotReactors )
			{
				bmGeneratorNoReactor.Hide( );
				bmGeneratorReactor.Show( );
				labReactor.Show( );
			}
			else
			{
				bmGeneratorNoReactor.Show( );
				bmGeneratorReactor.Hide( );
				labReactor.Hide( );
			}

			bmUtilityNoReactor.Hide( );
			bmUtilityReactor.Hide( );

            rbLocation1.Enabled = false;
            rbLocation1.Checked = false;
            rbLocation2.Checked = true;
			// PCCChanged is raised before SourceChanged, so the host sees the forced switch to
			// PCC2 first.
			PCCChanged( false );

			tbGeneratorRating.Enabled = true;
			tbSubTransReact.Enabled = true;
			tbEstFaultLevel.Enabled = true;
			tbPrimary.Enabled = false;
			tbFaultLevel.Enabled = false;
			labelPrimary.Enabled = false;

			SourceChanged( false );

			// If either generator box does not parse, the rating events and the estimate are
			// skipped and no message is shown.
			try
			{
				double rating = Double.Parse( tbGeneratorRating.Text );
				double reactance = Double.Parse( tbSubTransReact.Text );
				GeneratorRatingChanged( rating );
				GeneratorSubTransChanged( reactance );
				CalculateEstimatedFaultLevel( );
			}
			catch
			{
			}
		}
            
		/// <summary>
		/// Event handler. Called when Frequency 1 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbFrequency1_MouseClick( object sender, MouseEventArgs e )
        {
            rbFrequency1.Checked = true;
            rbFrequency2.Checked = false;

			// FrequencyChanged is raised before the primary list is rebuilt. Rebuilding then
			// resets the primary to the second entry of the new list and raises PrimaryChanged.
			FrequencyChanged( true );

			SetPrimaryVoltageList( );
			// Reactor values depend on frequency, so ticked rows are recalculated.
			CalcReactance( );
		}

		/// <summary>
		/// Event handler. Called when Frequency 2 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbFrequency2_MouseClick( object sender, MouseEventArgs e )
        {
            rbFrequency1.Checked = false;
            rbFrequency2.Checked = true;

			FrequencyChanged( false );

			SetPrimaryVoltageList( );
			CalcReactance( );
		}

		/// <summary>
		/// Event handler. Called when Location 1 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbLocation1_MouseClick( object sender, MouseEventArgs e )
        {
            rbLocation1.Checked = true;
            rbLocation2.Checked = false;
            labPCC1.ForeColor = Color.Red;
            labPCC2.ForeColor = Color.Black;

            labPCC1Level.Show( );
            labPCC2Level.Hide( );
			labPCC1Level.Text = tbFaultLevel.Text + " MVA";

			labPrimary.Show( );

            tbPrimary.Enabled = true;
            labelPrimary.Enabled = true;

            // ShowDefaultLevel sets tbFaultLevel, which raises FaultLevelChanged before
            // PCCChanged.
            ShowDefaultLevel( true );
			PCCChanged( true );
		}

		/// <summary>
		/// Event handler. Called when Location 2 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbLocation2_MouseClick( object sender, MouseEventArgs e )
        {
            rbLocation1.Checked = false;
            rbLocation2.Checked = true;
            labPCC1.ForeColor = Color.Black;
            labPCC2.ForeColor = Color.Red;

            labPCC1Level.Hide( );
            labPCC2Level.Show( );

			labPrimary.Hide();

            tbPrimary.Enabled = false;
            labelPrimary.Enabled = false;

            // ShowDefaultLevel still reads tbPrimary, even though the PCC2 default of 10 does not
            // depend on it.
            ShowDefaultLevel( false );
			labPCC2Level.Text = tbFaultLevel.Text + " MVA";
			PCCChanged( false );
		}

		/// <summary>
		/// Show default level.
		/// </summary>
		/// <param name="bMV">  true to MV. </param>
		private void ShowDefaultLevel( bool bMV )
        {
            // An empty or unreadable primary parses as 0 and so gets the default of any other value.
            double primaryVoltage;
            Double.TryParse( tbPrimary.Text, out primaryVoltage );
            double defaultLevel = 0.0;
            if ( bMV )
            {
                // Exact comparison works here because the text comes from the fixed voltage lists.
                // For example, "6.6" parses to the same double as the literal 6.6. Defaults are
                // 6.6 kV → 60, 11 → 100, 20 → 182, 22 → 200, and any other value → 100 MVA. PCC2
                // is always 10 MVA.
                if ( primaryVoltage == 6.6 )
                    defaultLevel = 60.0;
                else if ( primaryVoltage == 11.0 )
                    defaultLevel = 100.0;
                else if ( primaryVoltage == 20.0 )
                    defaultLevel = 182.0;
                else if ( primaryVoltage == 22.0 )
                    defaultLevel = 200.0;
                else
                    defaultLevel = 100.0;
            }
            else
            {
                defaultLevel = 10.0;
            }
            // The "##0.00" format gives, for example, "100.00" or "10.00". Setting the text raises
            // tbFaultLevel_TextChanged.
            tbFaultLevel.Text = defaultLevel.ToString( "##0.00" );
        }

		/// <summary>
		/// Event handler. Called when No Harmonics 1 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbNoHarmonics1_MouseClick( object sender, MouseEventArgs e )
        {
            rbNoHarmonics1.Checked = true;
            rbNoHarmonics2.Checked = false;
			NoHarmonicsChanged( true );
        }

		/// <summary>
		/// Event handler. Called when No Harmonics 2 changes state.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Mouse event information. </param>
		private void rbNoHarmonics2_MouseClick( object sender, MouseEventArgs e )
        {
            rbNoHarmonics1.Checked = false;
            rbNoHarmonics2.Checked = true;
			NoHarmonicsChanged( false );
		}


		/// <summary>
		/// Event handler. Called when the primary voltage changes.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Event information. </param>
		private void tbPrimary_TextChanged( object sender, EventArgs e )
        {
            // An empty box is ignored without a message, so a user can clear the box before typing
            // a new value.
            if ( tbPrimary.Text == "" )
                return;
            double primaryVoltage;
            try
            {
                primaryVoltage = Double.Parse( tbPrimary.Text );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, rm.GetString( "StrErrorTitle" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }
            labPrimary.Text = tbPrimary.Text + " kV";
			// PrimaryChanged is raised before ShowDefaultLevel, so the host gets the voltage
			// before the new default fault level.
			if ( !bInitialising )
			{
				PrimaryChanged( primaryVoltage );
				ShowDefaultLevel( rbLocation1.Checked );
			}
		}

		/// <summary>
		/// Event handler. Called when the drive voltage changes.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Event information. </param>
		private void cbDriveVoltage_TextChanged( object sender, EventArgs e )
        {
            if ( cbDriveVoltage.Text == "" )
                return;

            int drivevolts;
            try
            {
                // Drive voltage must be a whole number. Text such as "400.5" shows the parse error
                // and changes nothing.
                drivevolts = int.Parse( cbDriveVoltage.Text );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, rm.GetString( "StrErrorTitle" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            labSecondary.Text = cbDriveVoltage.Text + " V";
			if ( !bInitialising )
			{
				SecondaryChanged( drivevolts );
				FillDriveListbox( );
			}
            // Reactance runs even during initialising, but at that point no row has a ticked
            // reactor.
            CalcReactance();
		}

		/// <summary>
		/// Event handler. Called when the generator rating changes.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Event information. </param>
		private void tbGeneratorRating_TextChanged( object sender, EventArgs e )
        {
            if ( tbGeneratorRating.Text == "" )
                return;

            double grating;
            try
            {
                grating = double.Parse( tbGeneratorRating.Text );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, rm.GetString( "StrErrorTitle" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            labRating.Text = tbGeneratorRating.Text + " MVA";
			if ( !bInitialising )
			{
				GeneratorRatingChanged( grating );
				CalculateEstimatedFaultLevel( );
			}
		}

		/// <summary>
		/// Event handler. Called when the sub trans reactance changes.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Event information. </param>
		private void tbSubTransReact_TextChanged( object sender, EventArgs e )
        {
            if ( tbSubTransReact.Text == "" )
                return;

            double subtr;
            try
            {
                subtr = double.Parse( tbSubTransReact.Text );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, rm.GetString( "StrErrorTitle" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

			if ( !bInitialising )
			{
				GeneratorSubTransChanged( subtr );
				CalculateEstimatedFaultLevel( );
			}
		}

		/// <summary>
		/// Event handler. Called when the fault level changes.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Event information. </param>
		private void tbFaultLevel_TextChanged( object sender, EventArgs e )
        {
            if ( tbFaultLevel.Text == "" )
                return;

            double fl;
            try
            {
                fl = double.Parse( tbFaultLevel.Text );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, rm.GetString( "StrErrorTitle" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            // Only the label of the selected coupling point is updated.
            if ( rbLocation1.Checked )
                labPCC1Level.Text = tbFaultLevel.Text + " MVA";
            else
                labPCC2Level.Text = tbFaultLevel.Text + " MVA";

			if ( !bInitialising )
				FaultLevelChanged( fl );
		}
        

        /// <summary>
        /// Calculate reactance.
        /// </summary>
        private void CalcReactance()
        {
            // Only rows with a ticked reactor are recalculated. Unticked rows already hold "0" in
            // Column9.
            for ( int i = 0; i < dataGridView1.RowCount; i++ )
            {
                if ( (string)dataGridView1.Rows[ i ].Cells[ "Column8" ].Value == "1" )
                    DisplayReactanceValue( true, i );
            }
        }

        /// <summary>
        /// Calculate estimated fault level.
        /// </summary>
        private void CalculateEstimatedFaultLevel()
        {
            // While either box is empty or unreadable the estimate keeps its last value; the box's
            // own handler recalculates once it holds a number.
            Double genRating, subTrans;
            if ( !Double.TryParse( tbGeneratorRating.Text, out genRating ) || !Double.TryParse( tbSubTransReact.Text, out subTrans ) )
                return;
            // Estimated fault level is rating times 100 divided by sub-transient reactance in
            // percent. For example, 10 MVA at 20 gives 50 MVA. A reactance of 0 gives infinity,
            // not an exception, because the division is in double.
            double estLevel = Math.Round( ( genRating * 100.0 ) / subTrans, 2 );
			if ( !bInitialising )
				EstimatedFaultLevelChanged( estLevel );

			tbEstFaultLevel.Text = estLevel.ToString();
            // The estimate always goes to the PCC2 label, because a generator supply only uses the
            // second coupling point.
            labPCC2Level.Text = tbEstFaultLevel.Text + " MVA";
        }

		/// <summary>
		/// Sets a job name.
		/// </summary>
		/// <param name="jobName">  Name of the job. </param>
		public void SetJobName(string jobName)
        {
            labJobName.Text = jobName;
        }


		/// <summary>
		/// Gets the grid data.
		/// </summary>
		/// <returns>   The grid data. </returns>
		public string[] GetGridData()
        {
            // Commit first so a value still being typed in a cell is included in the returned
            // data.
            dataGridView1.CommitEdit( DataGridViewDataErrorContexts.Commit );

            // RowCount includes the grid's new-row line, so the last entry can be empty apart from
            // the zero defaults.
            int ndrives = dataGridView1.RowCount;
            string[ ] driveData = new string[ ndrives ];
            for ( int i = 0; i < ndrives; i++ )
            {
                string reactor = ( string ) dataGridView1.Rows[ i ].Cells[ "Column8" ].Value;
                if ( reactor == "" || reactor == null )
                    reactor = "0";

                bool err = false;
                string qty = ( string ) dataGridView1.Rows[ i ].Cells[ "Column5" ].Value;
                if ( qty == null )
                    qty = "0";
                qty = qty.Trim( );
                if ( qty == "" )
                    qty = "0";

                string load = ( string ) dataGridView1.Rows[ i ].Cells[ "Column6" ].Value;
                if ( load == null )
                    load = "0";
                load = load.Trim( );
                if ( load == "" )
                    load = "0";

                string duty = ( string ) dataGridView1.Rows[ i ].Cells[ "Column7" ].Value;
                if ( duty == null )
                    duty = "0";
                duty = duty.Trim( );
                if ( duty == "" )
                    duty = "0";

                // A numeric field that does not parse is saved as "0". The warning is shown once
                // for each bad row, not once per call.
                try
                {
                    double.Parse( qty );
                }
                catch
                {
                    err = true;
                    qty = "0";
                }
                try
                {
                    double.Parse( load );
                }
                catch
                {
                    err = true;
                    load = "0";
                }
                try
                {
                    double.Parse( duty );
                }
                catch
                {
                    err = true;
                    duty = "0";
                }

                if ( err )
                {
					MessageBox.Show( rm.GetString( "StrGridError" ), rm.GetString( "StrErrorTitle" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }

                // Row format is drive, model, rating, pulses, quantity, load, duty, reactor flag,
                // reactance, separated by commas. SetGridData parses this same order. A null
                // cell becomes an empty field because string concatenation treats null as "".
                driveData[ i ] = @"" + ( string ) dataGridView1.Rows[ i ].Cells[ "Column1" ].Value + "," +
                    ( string ) dataGridView1.Rows[ i ].Cells[ "Column2" ].Value + "," +
                    ( string ) dataGridView1.Rows[ i ].Cells[ "Column3" ].Value + "," +
                    ( string ) dataGridView1.Rows[ i ].Cells[ "Column4" ].Value + "," +
                    qty + "," +
                    load + "," +
                    duty + "," +
                    reactor + "," +
                    ( string ) dataGridView1.Rows[ i ].Cells[ "Column9" ].Value;
            }
            return ( driveData );
        }

		/// <summary>
		/// Sets the grid data.
		/// </summary>
		/// <param name="driveData">    Information describing the drive. </param>
		public void SetGridData(string[] driveData)
        {
            int ndrives = driveData.Length;

            DataGridViewRowCollection rows = dataGridView1.Rows;
            rows.Clear( );

            for ( int i = 0; i < ndrives; i++ )
            {
                // Each entry needs at least eight commas. A missing comma makes IndexOf return -1,
                // and Substring then throws. For example, "Unidrive
                // HVAC,HV001,Normal,6,2,100,100,1,5" loads quantity 2 with the reactor ticked, and
                // Column9 set to "5".
                int index = driveData[ i ].IndexOf( ",", 0 );
                string s = driveData[ i ].Substring( 0, index );
                int index2 = driveData[ i ].IndexOf( ",", index + 1 );
                string s2 = driveData[ i ].Substring( index + 1, index2 - index - 1 );
                int index3 = driveData[ i ].IndexOf( ",", index2 + 1 );
                string s3 = driveData[ i ].Substring( index2 + 1, index3 - index2 - 1 );
                int index4 = driveData[ i ].IndexOf( ",", index3 + 1 );
                string s4 = driveData[ i ].Substring( index3 + 1 , index4 - index3 - 1 );
                int index5 = driveData[ i ].IndexOf( ",", index4 + 1 );
                string s5 = driveData[ i ].Substring( index4 + 1, index5 - index4 - 1 );
                // Trim returns a new string, and s5 keeps any surrounding spaces.
                s5.Trim( );
                if ( s5 == "" )
                    s5 = "0";
                // An entry whose quantity is 0 is skipped, and the later entries still load. This
                // also drops the blank trailing entry that GetGridData writes for the grid's new-row
                // line (",,,,0,0,0,0,").
                if ( int.Parse( s5 ) == 0 )
                    continue;
                             
                int r = dataGridView1.Rows.Add( );
                dataGridView1.Rows[ r ].Cells[ "Column1" ].Value = s;
                dataGridView1.Rows[ r ].Cells[ "Column2" ].Value = s2;
                dataGridView1.Rows[ r ].Cells[ "Column3" ].Value = s3;
                dataGridView1.Rows[ r ].Cells[ "Column4" ].Value = s4;
                dataGridView1.Rows[ r ].Cells[ "Column5" ].Value = s5;

                int index6 = driveData[ i ].IndexOf( ",", index5 + 1 );
                s = driveData[ i ].Substring( index5 + 1, index6 - index5 - 1 );
                dataGridView1.Rows[ r ].Cells[ "Column6" ].Value = s;

                int index7 = driveData[ i ].IndexOf( ",", index6 + 1 );
                s = driveData[ i ].Substring( index6 + 1, index7 - index6 - 1 );
                dataGridView1.Rows[ r ].Cells[ "Column7" ].Value = s;

                int index8 = driveData[ i ].IndexOf( ",", index7 + 1 );
                s = driveData[ i ].Substring( index7 + 1, index8 - index7 - 1 );
                // An empty reactor flag becomes "0" to match the check box column's FalseValue.
                if ( s == "" )
                    s = "0";
                dataGridView1.Rows[ r ].Cells[ "Column8" ].Value = s;

                // Column9 takes everything after the eighth comma, so it is the only field that
                // may itself contain commas.
                s = driveData[ i ].Substring( index8 + 1 );
                dataGridView1.Rows[ r ].Cells[ "Column9" ].Value = s;
            }

            // Rows.Clear above already raised RowsRemoved with the old rows. This refill shows the
            // loaded drives.
            dataGridView1.CommitEdit( DataGridViewDataErrorContexts.Commit );
            FillDriveListbox( );
        }

		/// <summary>
		/// Fill drive listbox.
		/// </summary>
        private void FillDriveListbox( )
        {
			bool isMismatch = false;

            lbDrives.Items.Clear( );
			// The list stays empty while the drive voltage is empty or not a whole number. Entering
			// one refills it.
			int driveVolts;
			if ( !int.TryParse( cbDriveVoltage.Text, out driveVolts ) )
				return;
            for ( int i = 0; i < dataGridView1.RowCount; i++ )
            {
				string drive = ( string ) dataGridView1.Rows[ i ].Cells[ "Column1" ].Value;
                string model = ( string ) dataGridView1.Rows[ i ].Cells[ "Column2" ].Value;
                if ( model == null )
                    model = "";
                // Rows without a model are left out of the drive list.
                if ( model.Trim() == "" )
                    continue;

				string qty = ( string ) dataGridView1.Rows[ i ].Cells[ "Column5" ].Value;

				int nQty = 0;
				try
				{
					if ( qty == null || qty.Trim() == "" )
						qty = "0";
					nQty = int.Parse( qty );
				}
				catch
				{
					// A quantity that is not a whole number ends the whole fill. The list keeps
					// only the entries added so far, and the mismatch flag is left unchanged.
					return;
				}

				if ( nQty > 0 )
				{
					// For example, quantity 3 of HV001 shows as "03  HV001". If the ratio is not
					// 1, it shows as "03  HV001 * 1.05 *".
					string name = nQty.ToString( @"#00" ) + "  " + model;

					CalcHarmonics harm = new CalcHarmonics( drive, model, driveVolts, false );
					double ratio = 0;
					harm.GetXformRatio( ref ratio );
					if ( ratio != 1 )
					{
						name = name + " * " + ratio.ToString( "0.00" ) + " *";
						isMismatch = true;
					}

					lbDrives.Items.Add( name );
				}
			}

			// The mismatch message is shown once. It can show again only after a fill finds no
			// mismatch.
			if ( isMismatch && !bMismatchMsgShown )
			{
				string msg = rm.GetString( "StrMismatch" );
				// The resource text uses "$" to mark a line break.
				msg = msg.Replace( "$", "\n" );
				MessageBox.Show( msg, rm.GetString( "StrMismatchTitle" ) );
				bMismatchMsgShown = true;
			}
			else 
			if ( !isMismatch && bMismatchMsgShown )
			{
				bMismatchMsgShown = false;
			}
		}

		/// <summary>
		/// Event handler. Called when the grid has changed.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Event information. </param>
		private void dataGridView1_CurrentCellDirtyStateChanged( object sender, EventArgs e )
        {
            // Committing on the dirty-state change makes combo and check box edits take effect at
            // once. Without it, the cell values read below would still hold the previous value
            // until the user left the cell.
            dataGridView1.CommitEdit( DataGridViewDataErrorContexts.Commit );
            CalcHarmonics ptcalc = new CalcHarmonics( );

            switch ( dataGridView1.CurrentCell.ColumnIndex )
            {
                case 0:
					try
					{
						string drvname = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value;
						string modelname = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column2" ].Value;
						// A model that does not belong to the chosen drive resets the row to the
						// first drive and the default values. An exception while testing, such as
						// a null name, gets the same reset.
						if ( !ptcalc.TestModel( drvname, modelname ) )
						{
							DataGridViewComboBoxColumn driveColumnCtrl = dataGridView1.Columns[ 0 ] as DataGridViewComboBoxColumn;
							drvname = driveColumnCtrl.Items[ 0 ].ToString( );
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value = drvname;
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column3" ].Value = "Normal";
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column4" ].Value = "6";
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column5" ].Value = "1";
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column6" ].Value = "100";
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column7" ].Value = "100";
						}
						FillDriveListbox( );
					}
					catch
					{
						DataGridViewComboBoxColumn driveColumnCtrl = dataGridView1.Columns[ 0 ] as DataGridViewComboBoxColumn;
						string drvname = driveColumnCtrl.Items[ 0 ].ToString( );
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value = drvname;
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column3" ].Value = "Normal";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column4" ].Value = "6";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column5" ].Value = "1";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column6" ].Value = "100";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column7" ].Value = "100";
					}
					break;
                case 3:
					break;
                case 1:
                    FillDriveListbox( );
                    break;
                case 2:
                    {
                        string drvname = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value;
                        string modelname = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column2" ].Value;

                        string normalReactor = "";
                        string heavyReactor = "";
                        double vmin = 0.0;
                        double vmax = 0.0;
                        bool bHeavy = false;

                        ptcalc.GetReactorValues( drvname, modelname, ref heavyReactor, ref normalReactor, ref vmin, ref vmax, ref bHeavy );

						// The rating is forced back to "Normal" unless the model has heavy-duty
						// reactors.
						if ( !bHeavy )
						{
							dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column3" ].Value = "Normal";
						}

						DisplayReactanceValue( (string) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column8" ].Value == "1",  dataGridView1.CurrentRow.Index );
                    }
                    break;
                case 4:
                    {
                        string qty = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column5" ].Value;
                        try
                        {
                            if ( qty == null || qty.Trim() == "" )
                                qty = "0";
                            int.Parse( qty );
                        }
                        catch
                        {
                            // A quantity that is not a whole number is replaced by "0", and the
                            // drive list is not refilled for this edit.
                            qty = "0";
                            dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column5" ].Value = qty;
                            return;
                        }
                        FillDriveListbox( );
                    }
                    break;
                case 5:
                    {
                        string load = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column6" ].Value;
                        try
                        {
                            if ( load == null || load.Trim() == "" )
                                load = "0";
                            int.Parse( load );
                        }
                        catch
                        {
                            load = "0";
                            dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column6" ].Value = load;
                        }
                    }
                    break;
                case 6:
                    {
                        string duty = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column7" ].Value;
                        try
                        {
                            if ( duty == null || duty.Trim() == "" )
                                duty = "0";
                            int.Parse( duty );
                        }
                        catch
                        {
                            duty = "0";
                            dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column7" ].Value = duty;
                        }
                    }
                    break;
                case 7:
                    if ( ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column8" ].Value == "1" )
                    {
                        // ReactorChanged(true) and the diagram swap happen only on the change from
                        // no reactors to at least one, not on every tick.
                        if ( !bGotReactors )
                        {
                            bGotReactors = true;
							ReactorChanged( true );
							if ( rbSource1.Checked )
                            {
                                bmUtilityNoReactor.Hide( );
                                bmUtilityReactor.Show( );
                                labReactor.Show( );
                            }
                            else
                            {
                                bmGeneratorNoReactor.Hide( );
                                bmGeneratorReactor.Show( );
                                labReactor.Show( );
                            }
                        }
                    }
                    else
                    {
                        bool anyTicked = false;
                        // Unticking one row clears bGotReactors only when no other row still has
                        // its reactor ticked.
                        for ( int i = 0; i < dataGridView1.RowCount; i++ )
                        {
                            if ( (string)dataGridView1.Rows[ i ].Cells[ "Column8" ].Value == "1" )
                            {
                                anyTicked = true;
                                break;
                            }
                        }
                        if ( !anyTicked )
                        {
                            bGotReactors = false;
							ReactorChanged( false );
							if ( rbSource1.Checked )
                            {
                                bmUtilityNoReactor.Show( );
                                bmUtilityReactor.Hide( );
                                labReactor.Hide( );
                            }
                            else
                            {
                                bmGeneratorNoReactor.Show( );
                                bmGeneratorReactor.Hide( );
                                labReactor.Hide( );
                            }
                        }
                    }
                    DisplayReactanceValue( (string) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column8" ].Value == "1",  dataGridView1.CurrentRow.Index );
                    break;
            }
        }

        /// <summary>
        /// Display reactance value.
        /// </summary>
        /// <param name="isChecked">    true if is checked. </param>
        /// <param name="row">          The row. </param>
        private void DisplayReactanceValue( bool isChecked, int row )
        {
            string drive = ( string ) dataGridView1.Rows[ row ].Cells[ "Column1" ].Value;
            string model = ( string ) dataGridView1.Rows[ row ].Cells[ "Column2" ].Value;
            string rating = ( string ) dataGridView1.Rows[ row ].Cells[ "Column3" ].Value;
            
            string normalReactor = "";
            string heavyReactor = "";
            double vmin = 0;
			double vmax = 0;
			bool bHeavy = false;
            bool is50hz = rbFrequency1.Checked;
            // The reactor values depend on drive voltage and frequency. For this reason,
            // CalcReactance reruns this method after either of them changes. Without a readable
            // drive voltage the cell keeps its value until one is entered.
            double voltage;
            if ( !double.TryParse( cbDriveVoltage.Text, out voltage ) )
                return;
            
            CalcHarmonics harm1 = new CalcHarmonics(drive, model, voltage, is50hz);
            harm1.GetReactorValues( drive, model, ref heavyReactor, ref normalReactor, ref vmin, ref vmax, ref bHeavy );

			// The "Normal" rating uses the normal-duty reactor, and any other rating the
			// heavy-duty one. An unticked reactor always shows "0".
			if ( rating == "Normal" )
			{
				if ( isChecked )
					dataGridView1.Rows[ row ].Cells[ "Column9" ].Value = normalReactor;
				else
					dataGridView1.Rows[ row ].Cells[ "Column9" ].Value = "0";
			}
			else
			{
				if ( isChecked )
					dataGridView1.Rows[ row ].Cells[ "Column9" ].Value = heavyReactor;
				else
					dataGridView1.Rows[ row ].Cells[ "Column9" ].Value = "0";
			}
        }

		/// <summary>
		/// Event handler. Called when a cell has entered.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Data grid view cell event information. </param>
		private void dataGridView1_CellEnter( object sender, DataGridViewCellEventArgs e )
		{
			// Mono enters the current cell while the constructor refills the drive lists.
			if ( bInitialising ) return;
			// Entering the drive or model cell of a row without a drive sets the first listed drive
			// and the defaults Normal, 6, 1, 100, 100 for rating, pulses, quantity, load and
			// duty. A filled row keeps its entries.
			if ( dataGridView1.CurrentCell.ColumnIndex == 0 || dataGridView1.CurrentCell.ColumnIndex == 1 )
			{
				DataGridViewComboBoxColumn driveColumnCtrl = dataGridView1.Columns[ 0 ] as DataGridViewComboBoxColumn;
				string drvname;
				try
				{
					drvname = ( string ) dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value;
					if ( drvname == null || drvname == "" )
					{
						drvname = driveColumnCtrl.Items[ 0 ].ToString( );
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value = drvname;
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column3" ].Value = "Normal";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column4" ].Value = "6";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column5" ].Value = "1";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column6" ].Value = "100";
						dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column7" ].Value = "100";
					}
				}
				catch
				{
					drvname = driveColumnCtrl.Items[ 0 ].ToString( );
					dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column1" ].Value = drvname;
					dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column3" ].Value = "Normal";
					dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column4" ].Value = "6";
					dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column5" ].Value = "1";
					dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column6" ].Value = "100";
					dataGridView1.Rows[ dataGridView1.CurrentRow.Index ].Cells[ "Column7" ].Value = "100";
				}
				dataGridView1.CommitEdit( DataGridViewDataErrorContexts.Commit );
			}
		}

		/// <summary>
		/// Event handler. Called when rows has removed.
		/// </summary>
		/// <param name="sender">   Source of the event. </param>
		/// <param name="e">        Data grid view rows removed event information. </param>
		private void dataGridView1_RowsRemoved( object sender, DataGridViewRowsRemovedEventArgs e )
		{
			// Committing before the refill makes sure the list is built from committed cell
			// values.
			dataGridView1.CommitEdit( DataGridViewDataErrorContexts.Commit );
			FillDriveListbox( );
		}
	}
}
