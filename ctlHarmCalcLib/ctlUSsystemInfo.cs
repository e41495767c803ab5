/*
 * A WinForms user control that collects the supply side of a drive harmonics study: the source
 * (utility, HV generator or LV generator), the supply frequency, the PCC1 and PCC2 transformer
 * data on one of three bases, the generator data, the cable lengths and a grid of drives. Each
 * edit is parsed in a TextChanged or MouseClick handler, written onto labels laid over the
 * single-line diagram in panel1, and passed to the host through one of the public events. The
 * radio buttons have AutoCheck off, so their click handlers set Checked themselves, and code that
 * sets Checked directly raises nothing. The bInitialising flag, set by the constructor and by
 * InitialiseSystemVariables, keeps most TextChanged handlers from raising events while defaults
 * are written. The host loads state through SetSystemVariables and SetGridData and reads the
 * drives back as comma-separated rows through GetGridData, while CalcHarmonics supplies the drive
 * types, model lists, reactor values and transformer ratios.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
    public partial class ctlUSsystemInfo : UserControl
    {
        /// <summary>
        /// Raised with 1 for Utility, 2 for Generator HV and 3 for Generator LV, each time by the
        /// matching source click handler.
        /// </summary>
        public delegate void SourceChangedEventHandler(int position);   // Utility, Generator HV, Generator LV
        /// <summary>
        /// FrequencyChanged passes true for 50 Hz and false for 60 Hz; ReactorChanged passes true
        /// while at least one grid row has its reactor ticked.
        /// </summary>
        public delegate void CheckChangedEventHandler(bool isFirst);     // First
        /// <summary>
        /// Used for the PCC calculation basis: 0 is fault level in MVA, 1 is transformer rating in
        /// kVA with %X, and 2 is short circuit current in A with %X.
        /// </summary>
        public delegate void IntChangedEventHandler(int value);
        /// <summary>
        /// Carries a parsed number in the units shown beside its box, such as MVA, kVA, %, kV or V.
        /// </summary>
        public delegate void ValueChangedEventHandler(double value);

        /// <summary>
        /// Every event here is raised with Invoke and no null check, so the host needs a handler on
        /// each one before any path that raises it can run.
        /// </summary>
        public event SourceChangedEventHandler SourceChanged;
        public event CheckChangedEventHandler FrequencyChanged;
        public event CheckChangedEventHandler ReactorChanged;
        /// <summary>
        /// Raised with the basis index when a PCC basis radio is clicked, and with 1 when
        /// InitialiseSystemVariables resets both PCCs.
        /// </summary>
        public event IntChangedEventHandler CalcMethodChangedPCC1;
        public event IntChangedEventHandler CalcMethodChangedPCC2;
        /// <summary>
        /// Sent from the fault level boxes, and also when the fault-level basis or the utility
        /// source is clicked; those clicks resend the box value, or 0 if it does not parse.
        /// </summary>
        public event ValueChangedEventHandler FaultLevelChangedPCC1;
        public event ValueChangedEventHandler FaultLevelChangedPCC2;
        /// <summary>
        /// Transformer ratings in kVA from tbRating1 and tbRating2.
        /// </summary>
        public event ValueChangedEventHandler XfrmrRatingChangedPCC1;
        public event ValueChangedEventHandler XfrmrRatingChangedPCC2;
        /// <summary>
        /// The PCC1 secondary is in kV and the PCC2 secondary in V, matching the suffixes the
        /// diagram labels append.
        /// </summary>
        public event ValueChangedEventHandler SecondaryChangedPCC1;
        public event ValueChangedEventHandler SecondaryChangedPCC2;
        /// <summary>
        /// The HV event carries kV and goes out only while Generator HV is selected; under any
        /// other source cbGenSec's value goes out as the LV event.
        /// </summary>
        public event ValueChangedEventHandler GenSecondaryChangedHV;
        public event ValueChangedEventHandler GenSecondaryChangedLV;
        /// <summary>
        /// Impedance events carry the %X typed in tbReactance1 or tbReactance2.
        /// </summary>
        public event ValueChangedEventHandler ImpedanceChangedPCC1;
        public event ValueChangedEventHandler ImpedanceChangedPCC2;
        /// <summary>
        /// Short circuit currents in A from tbScc1 and tbScc2.
        /// </summary>
        public event ValueChangedEventHandler SccChangedPCC1;
        public event ValueChangedEventHandler SccChangedPCC2;
        /// <summary>
        /// Cable lengths are passed as typed; ChangedUnits only relabels the group between feet and
        /// metric text and converts nothing.
        /// </summary>
        public event ValueChangedEventHandler CableLen1Changed;
        public event ValueChangedEventHandler CableLen2Changed;
        /// <summary>
        /// Generator rating in MVA and sub-transient reactance xd" in %; a typed change to either
        /// is followed by a new estimate.
        /// </summary>
        public event ValueChangedEventHandler GeneratorRatingChanged;
        public event ValueChangedEventHandler GeneratorSubTransChanged;
        /// <summary>
        /// Carries the rating × 100 / xd" estimate in MVA, rounded to two decimal places.
        /// </summary>
        public event ValueChangedEventHandler EstimatedFaultLevelChanged;
        /// <summary>
        /// Looks up the user-visible strings (error titles, grid and mismatch messages, cable and
        /// generator captions, unit headers) by key from the assembly's Properties.Resources table.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ctlHarmCalcLib.Properties.Resources",
                System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// True while defaults are being written. The TextChanged handlers still parse and relabel
        /// but hold back their events, and CellEnter returns at once.
        /// </summary>
        private bool bInitialising;
        /// <summary>
        /// True while any grid row has its reactor ticked; it decides which diagram bitmap, with or
        /// without reactor, each source shows.
        /// </summary>
        private bool bGotReactors;
        /// <summary>
        /// Set once the transformer-ratio mismatch message has been shown, so FillDriveListbox
        /// shows it again only after a fill with no mismatch has cleared it.
        /// </summary>
        private bool bMismatchMsgShown;
        /// <summary>
        /// Each voltage list holds 10 strings ended by a "0" entry; the list builders stop at the
        /// first "0", so the entries after it are never read.
        /// </summary>
        private string[] secondary60Hz;
        private string[] secondary50Hz;
        /// <summary>
        /// LV generator outputs in volts, the same values as cbSecPCC2's designer list.
        /// </summary>
        private string[] genOutputLV;
        /// <summary>
        /// Records the unit choice passed to ChangedUnits.
        /// </summary>
        private bool isMetric;
        /// <summary>
        /// When true, dataGridView1_RowsAdded leaves added rows untouched. SetGridData sets it
        /// while it reloads the grid.
        /// </summary>
        private bool bCopyGrid;

        /// <summary>
        /// Writes the starting state: utility source, 60 Hz, rating basis on both PCCs, 13.2 kV /
        /// 50000 kVA / 8 % at PCC1, 480 V / 2500 kVA / 5 % at PCC2, and a first grid row filled
        /// from the first drive type and its first model.
        /// </summary>
        public ctlUSsystemInfo()
        {
            InitializeComponent();
            // Where Mono differs: the drive grid's checks and tick boxes, and the combo texts.
            MonoWorkarounds.DriveGrid(dataGridView1, dataGridView1_CurrentCellDirtyStateChanged);
            MonoWorkarounds.ComboTexts(cbSecPCC1, cbSecPCC2, cbGenSec);
            // Set only after the Mono adjustments and cleared at the end, so the text writes below
            // update labels without raising events.
            bInitialising = true;
            bGotReactors = false;
            bCopyGrid = false;
            isMetric = false;

            secondary60Hz = new string[10];
            secondary50Hz = new string[10];
            genOutputLV = new string[10];

            // 50 Hz PCC1 and HV generator voltages in kV; entries 4 to 9 are the "0" terminator
            // and padding.
            secondary50Hz[0] = "6.6";
            secondary50Hz[1] = "11";
            secondary50Hz[2] = "20";
            secondary50Hz[3] = "22";
            secondary50Hz[4] = "0";
            secondary50Hz[5] = "0";
            secondary50Hz[6] = "0";
            secondary50Hz[7] = "0";
            secondary50Hz[8] = "0";
            secondary50Hz[9] = "0";

            // 60 Hz list in kV; entries 5 to 9 are the "0" terminator and padding.
            secondary60Hz[0] = "2.4";
            secondary60Hz[1] = "4.16";
            secondary60Hz[2] = "4.8";
            secondary60Hz[3] = "7.2";
            secondary60Hz[4] = "13.2";
            secondary60Hz[5] = "0";
            secondary60Hz[6] = "0";
            secondary60Hz[7] = "0";
            secondary60Hz[8] = "0";
            secondary60Hz[9] = "0";

            // Entry 4, "480", is the default that SetGeneratorVoltageList(false) selects.
            genOutputLV[0] = "110";
            genOutputLV[1] = "230";
            genOutputLV[2] = "400";
            genOutputLV[3] = "460";
            genOutputLV[4] = "480";
            genOutputLV[5] = "575";
            genOutputLV[6] = "690";
            genOutputLV[7] = "0";
            genOutputLV[8] = "0";
            genOutputLV[9] = "0";

            // Setting Checked in code raises no MouseClick, so no source or frequency events fire
            // here.
            rbSource1.Checked = true;
            rbSource2.Checked = false;
            rbSource3.Checked = false;
            rbFrequency1.Checked = false;
            rbFrequency2.Checked = true;
            // Fills cbSecPCC1 from the 60 Hz list and, because Generator LV is not checked, fills
            // cbGenSec from it too; the next call does the same fill again.
            SetSecondaryVoltageList();
            SetGeneratorVoltageList(true);

            // Both PCCs start on the rating basis (1), so only the rating and %X boxes and their
            // labels are shown.
            rbPCC11.Checked = false;
            rbPCC12.Checked = true;
            rbPCC13.Checked = false;

            rbPCC21.Checked = false;
            rbPCC22.Checked = true;
            rbPCC23.Checked = false;

            tbFaultLevel1.Visible = false;
            tbRating1.Visible = true;
            tbReactance1.Visible = true;
            tbScc1.Visible = false;
            labFL1.Visible = false;
            labPrimary1.Visible = true;
            labReact1.Visible = true;
            labScc1.Visible = false;

            tbFaultLevel2.Visible = false;
            tbRating2.Visible = true;
            tbReactance2.Visible = true;
            tbScc2.Visible = false;
            labFL2.Visible = false;
            labPrimary2.Visible = true;
            labReact2.Visible = true;
            labScc2.Visible = false;

            labFlPCC1.Visible = false;
            labRatingPCC1.Visible = true;
            labZPCC1.Visible = true;
            labSccPCC1.Visible = false;

            labFlPCC2.Visible = false;
            labRatingPCC2.Visible = true;
            labZPCC2.Visible = true;
            labSccPCC2.Visible = false;

            // The six diagram bitmaps overlap near panel1's top-left corner, so all but the
            // utility bitmap without reactor are hidden.
            bmGeneratorNoReactor.Hide();
            bmGeneratorReactor.Hide();
            bmGeneratorHVNoReactor.Hide();
            bmGeneratorHVReactor.Hide();
            labGenerator.Hide();
            labRating.Hide();
            labSubTrans.Hide();
            labEstFL.Hide();
            labGenPCC2.Hide();
            labGenDistro.Hide();
            labGenSec.Hide();
            labCableUtility.Show();
            labCableUser.Show();
            labCableGen.Hide();
            tbCable2.Show();

            // With 10 MVA and 20 % the estimate below is 10 × 100 / 20 = 50, shown as "50 MVA"; no
            // event is sent because bInitialising is true.
            tbGeneratorRating.Text = "10.00";
            tbSubTransReact.Text = "20";
            groupBox2.Enabled = true;
            // The generator group stays disabled until a generator source is clicked.
            groupBox3.Enabled = false;
            CalculateEstimatedFaultLevel();

            // Replaces the "4.16" picked by SetSecondaryVoltageList with 13.2 kV, the last entry
            // of the 60 Hz list.
            cbSecPCC1.Text = "13.2";
            // "0" parses, so cbGenSec's handler accepts it; its diagram label is hidden under the
            // utility source.
            cbGenSec.Text = "0";
            cbSecPCC2.Text = "480";
            tbFaultLevel1.Text = "0";
            tbFaultLevel2.Text = "0";
            tbRating1.Text = "50000";
            tbRating2.Text = "2500";
            tbReactance1.Text = "8.00";
            tbReactance2.Text = "5";
            tbScc1.Text = "0";
            tbScc2.Text = "0";
            tbCable1.Text = "0";
            tbCable2.Text = "0";

            // Set main diagram displays
            labSecPCC1.Text = "13.2 kV";
            // These writes replace what the TextChanged handlers set; the impedance labels get a
            // plain " %" here where the handlers append " %Z".
            labSecPCC2.Text = "480 V";
            labRatingPCC1.Text = "50000 kVA";
            labRatingPCC2.Text = "2500 kVA";
            labZPCC1.Text = "8.00 %";
            labZPCC2.Text = "5 %";
            labSccPCC1.Text = "0 A";
            labSccPCC2.Text = "0 A";
            bmUtilityNoReactor.Show();
            bmUtilityReactor.Hide();
            labReactor.Hide();

            // Set drive information
            CalcHarmonics xCalc = new CalcHarmonics();
            // GetDriveList has to return at least one type, and GetModelList at least one model,
            // because element 0 of each is read below without a length check.
            string[] typeList = xCalc.GetDriveList();

            // Column 0 is the Drive combo column; its designer item is replaced by the types
            // CalcHarmonics reports.
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dataGridView1.Columns[0];
            column.Items.Clear();
            int i;
            for (i = 0; i < typeList.Length; i++)
            {
                column.Items.Add(typeList[i]);
            }
            // Row 0 gets its defaults directly; while bInitialising is true, RowsAdded also writes
            // to row 0.
            dataGridView1.Rows[0].Cells["Column1"].Value = typeList[0];

            string[] modelList = xCalc.GetModelList(typeList[0]); 
            dataGridView1.Rows[0].Cells["Column2"].Value = modelList[0];
            // cbModels is the model drop-down that CellEnter lays over a Column2 cell; here it is
            // filled for the first type but kept hidden.
            cbModels.Items.Clear();
            for (i = 0; i < modelList.Length; i++)
            {
                cbModels.Items.Add(modelList[i]);
            }
            cbModels.Text = modelList[0];
            cbModels.Visible = false;

            // Normal duty, 6 pulses, zero power and qty, 100 % load and duty; FillDriveListbox
            // lists nothing for a zero-qty row, and SetGridData skips a line with zero power and
            // qty.
            dataGridView1.Rows[0].Cells["Column3"].Value = "Normal";
            dataGridView1.Rows[0].Cells["Column4"].Value = "6";
            dataGridView1.Rows[0].Cells["Column5"].Value = "0";
            dataGridView1.Rows[0].Cells["Column6"].Value = "0";
            dataGridView1.Rows[0].Cells["Column7"].Value = "100";
            dataGridView1.Rows[0].Cells["Column8"].Value = "100";
            bInitialising = false;
            // Cleared after the defaults so the first mismatch FillDriveListbox finds is reported.
            bMismatchMsgShown = false;
        }

        /// <summary>
        /// Resets the control to the constructor's defaults for a new job, but unlike the
        /// constructor it tells the host that both PCC bases are 1 and empties the drive grid. The
        /// fault level boxes keep their text.
        /// </summary>
        public void InitialiseSystemVariables()
        {
            bInitialising = true;
            bGotReactors = false;

            rbSource1.Checked = true;
            rbSource2.Checked = false;
            rbSource3.Checked = false;
            rbFrequency1.Checked = false;
            rbFrequency2.Checked = true;
            SetSecondaryVoltageList();

            rbPCC11.Checked = false;
            rbPCC12.Checked = true;
            rbPCC13.Checked = false;

            rbPCC21.Checked = false;
            rbPCC22.Checked = true;
            rbPCC23.Checked = false;

            // These two go out even though bInitialising is true, because they are raised here
            // directly and not from a TextChanged handler.
            CalcMethodChangedPCC1.Invoke(1);
            CalcMethodChangedPCC2.Invoke(1);

            tbFaultLevel1.Visible = false;
            tbRating1.Visible = true;
            tbReactance1.Visible = true;
            tbScc1.Visible = false;
            labFL1.Visible = false;
            labPrimary1.Visible = true;
            labReact1.Visible = true;
            labScc1.Visible = false;

            tbFaultLevel2.Visible = false;
            tbRating2.Visible = true;
            tbReactance2.Visible = true;
            tbScc2.Visible = false;
            labFL2.Visible = false;
            labPrimary2.Visible = true;
            labReact2.Visible = true;
            labScc2.Visible = false;

            // Brings back the transformer labels that a generator source may have hidden.
            labUtility.Show();
            labUserXfmr.Show();
            labPCC2.Show();
            labPCC3.Show();
            labDistro.Show();

            labFlPCC1.Visible = false;
            labRatingPCC1.Visible = true;
            labZPCC1.Visible = true;
            labSecPCC1.Visible = true;
            labSccPCC1.Visible = false;

            labFlPCC2.Visible = false;
            labRatingPCC2.Visible = true;
            labZPCC2.Visible = true;
            labSecPCC2.Visible = true;
            labSccPCC2.Visible = false;

            bmGeneratorNoReactor.Hide();
            bmGeneratorReactor.Hide();
            bmGeneratorHVNoReactor.Hide();
            bmGeneratorHVReactor.Hide();
            labGenerator.Hide();
            labRating.Hide();
            labSubTrans.Hide();
            labEstFL.Hide();
            labGenPCC2.Hide();
            labGenDistro.Hide();
            labGenSec.Hide();
            labCableUtility.Show();
            labCableUser.Show();
            labCableGen.Hide();
            // tbCable1 may have been hidden by the fault-level basis on PCC2, which is reset
            // above.
            tbCable1.Show();
            tbCable2.Show();

            tbGeneratorRating.Text = "10.00";
            tbSubTransReact.Text = "20";
            groupBox2.Enabled = true;
            groupBox3.Enabled = false;
            groupBox5.Enabled = true;
            // No estimate event goes out here because bInitialising is still true.
            CalculateEstimatedFaultLevel();

            bmUtilityNoReactor.Show();
            bmUtilityReactor.Hide();
            labReactor.Hide();

            // Replaces the "4.16" that SetSecondaryVoltageList picked for 60 Hz.
            cbSecPCC1.Text = "13.2";
            cbGenSec.Text = "0";
            cbSecPCC2.Text = "480";
            tbRating1.Text = "50000";
            tbRating2.Text = "2500";
            tbReactance1.Text = "8.00";
            tbReactance2.Text = "5";
            tbScc1.Text = "0";
            tbScc2.Text = "0";
            tbCable1.Text = "0";
            tbCable2.Text = "0";

            // Set main diagram displays
            labSecPCC1.Text = "13.2 kV";
            labSecPCC2.Text = "480 V";
            labRatingPCC1.Text = "50000 kVA";
            labRatingPCC2.Text = "2500 kVA";
            labZPCC1.Text = "8.00 %";
            labZPCC2.Text = "5 %";
            labSccPCC1.Text = "0 A";
            labSccPCC2.Text = "0 A";
            // The drive voltage label follows the 480 V PCC2 default.
            labDriveVolts.Text = "480 V";

            // Clear drive grid
            dataGridView1.Rows.Clear();
            // Rebuilds the list box from whatever rows the grid now holds.
            FillDriveListbox();
            cbModels.Hide();
            bInitialising = false;
        }

        /// <summary>
        /// panel2 is the bordered backdrop behind the groups and the diagram; an 800 × 600 client
        /// area gives it 799 × 599.
        /// </summary>
        public void ResizeControls(int ClientHeight, int ClientWidth)
        {
            panel2.Size = new System.Drawing.Size((ClientWidth - 1), (ClientHeight - 1));
        }

        /// <summary>
        /// Switches the cable group title and the power column header between the metric and
        /// imperial resource strings; no stored length or power is converted.
        /// </summary>
        public void ChangedUnits(bool bMetric)
        {
            string cableLabel, powerLabel;

            if (bMetric)
            {
                cableLabel = "StrCableMetric";
                powerLabel = "StrPowerMetric";
            }
            else
            {
                cableLabel = "StrCableFeet";
                powerLabel = "StrPowerHP";
            }
            isMetric = bMetric;
            groupBox6.Text = rm.GetString(cableLabel);
            Column5.HeaderText = rm.GetString(powerLabel);
        }

        /// <summary>
        /// Loads a saved or host-built state. Radio buttons and layout are set first, then every
        /// box's text. Each write that changes a box runs its TextChanged handler, which relabels
        /// the diagram and, because bInitialising is false outside the constructor and
        /// InitialiseSystemVariables, sends the matching event back to the host.
        /// </summary>
        public void SetSystemVariables(bool isUtility, bool bIsHVGen, bool isFiftyHz, int calcPCC1, int calcPCC2, double nFlPCC1, double nFlPCC2,
            double nRatingPCC1, double nRatingPCC2, double nPctZPCC1, double nPctZPCC2, double nSecPCC1, double nSecPCC2, double nSccPCC1, double nSccPCC2,
            double nCableLen1, double nCableLen2, double nGeneratorRating, double nGenOutHV, double nGenOutLV, double nSubTransReact, double nEstFaultLevel, bool bGotReactors)
        {
            // Set source & frequency radio buttons
            rbSource1.Checked = (isUtility == true);
            rbSource2.Checked = ((isUtility == false) && (bIsHVGen == true));
            rbSource3.Checked = ((isUtility == false) && (bIsHVGen == false));
            rbFrequency1.Checked = (isFiftyHz == true);
            rbFrequency2.Checked = (isFiftyHz == false);
            // A basis outside 0 to 2 leaves all three radios of that PCC unchecked.
            rbPCC11.Checked = (calcPCC1 == 0) ? true : false;
            rbPCC21.Checked = (calcPCC2 == 0) ? true : false;
            rbPCC12.Checked = (calcPCC1 == 1) ? true : false;
            rbPCC22.Checked = (calcPCC2 == 1) ? true : false;
            rbPCC13.Checked = (calcPCC1 == 2) ? true : false;
            rbPCC23.Checked = (calcPCC2 == 2) ? true : false;

            // Rebuilds cbSecPCC1, and cbGenSec unless the source is Generator LV, for the new
            // frequency and resets their text to entry 1; the saved values are written after the
            // layout below.
            SetSecondaryVoltageList();
            // Set main display
            this.bGotReactors = bGotReactors;

            // The three branches repeat the layouts of rbSource1, rbSource2 and
            // rbSource3_MouseClick without their events, so a layout change in one place needs the
            // same change in the other.
            if (isUtility)
            {
                labUtility.Show();
                labUserXfmr.Show();
                labPCC2.Show();
                labPCC3.Show();
                labDistro.Show();
                // These lines only show labels and never hide them, so a label left visible by an
                // earlier basis stays until the Basis block below sets each one.
                if (rbPCC11.Checked)
                    labFlPCC1.Show();
                if (rbPCC21.Checked)
                    labFlPCC2.Show();
                if (rbPCC12.Checked)
                    labRatingPCC1.Show();
                if (rbPCC22.Checked)
                    labRatingPCC2.Show();
                if (!rbPCC11.Checked)
                    labZPCC1.Show();
                if (!rbPCC21.Checked)
                    labZPCC2.Show();
                labSecPCC1.Show();
                labSecPCC2.Show();
                if (rbPCC13.Checked)
                    labSccPCC1.Show();
                if (rbPCC23.Checked)
                    labSccPCC2.Show();

                labGenerator.Hide();
                labRating.Hide();
                labSubTrans.Hide();
                labEstFL.Hide();
                labGenPCC2.Hide();
                labGenDistro.Hide();
                labGenSec.Hide();
                bmGeneratorNoReactor.Hide();
                bmGeneratorReactor.Hide();
                bmGeneratorHVNoReactor.Hide();
                bmGeneratorHVReactor.Hide();

                // The parameter is tested, not the field, but the field was just set to the same
                // value.
                if (bGotReactors)
                {
                    bmUtilityNoReactor.Hide();
                    bmUtilityReactor.Show();
                    labReactor.Show();
                }
                else
                {
                    bmUtilityNoReactor.Show();
                    bmUtilityReactor.Hide();
                    labReactor.Hide();
                }
                groupBox2.Enabled = true;
                groupBox3.Enabled = false;
                groupBox5.Enabled = true;
                // The utility-to-transformer cable is hidden while PCC2 uses the fault-level
                // basis, as rbPCC21_MouseClick does.
                labCableUtility.Visible = (rbPCC21.Checked) ? false : true;
                labCableUser.Show();
                labCableGen.Hide();
                tbCable1.Visible = (rbPCC21.Checked) ? false : true;
                tbCable2.Visible = true;
            }
            else
            {
                // Generator selected
                labUtility.Hide();

                // With a generator source no PCC1 utility transformer is drawn, so all of its
                // labels go.
                labFlPCC1.Hide();
                labRatingPCC1.Hide();
                labZPCC1.Hide();
                labSecPCC1.Hide();
                labSccPCC1.Hide();

                if (bIsHVGen)
                {
                    // Generator HV
                    labUserXfmr.Show();
                    labPCC2.Show();
                    labPCC3.Show();
                    labDistro.Show();

                    if (rbPCC21.Checked)
                        labFlPCC2.Show();
                    if (rbPCC22.Checked)
                        labRatingPCC2.Show();
                    if (!rbPCC21.Checked)
                        labZPCC2.Show();
                    labSecPCC2.Show();
                    if (rbPCC23.Checked)
                        labSccPCC2.Show();
                    // The HV output is in kV and comes from the same frequency list as PCC1.
                    labGenOutput.Text = rm.GetString("StrGenOutputHV");
                    SetGeneratorVoltageList(true);
                    // The HV stack starts at y 6 and steps 15 px; the LV layout below uses the
                    // same steps starting 30 px lower, at y 36.
                    labGenerator.Location = new System.Drawing.Point(121, 6);
                    labGenSec.Location = new System.Drawing.Point(121, 21);
                    labRating.Location = new System.Drawing.Point(121, 36);
                    labSubTrans.Location = new System.Drawing.Point(121, 51);
                    labEstFL.Location = new System.Drawing.Point(13, 104);
                    labGenerator.Show();
                    labRating.Show();
                    labSubTrans.Show();
                    labEstFL.Show();
                    labGenPCC2.Hide();
                    labGenDistro.Hide();
                    labGenSec.Show();
                    bmUtilityReactor.Hide();
                    bmUtilityNoReactor.Hide();
                    bmGeneratorNoReactor.Hide();
                    bmGeneratorReactor.Hide();
                    if (bGotReactors)
                    {
                        bmGeneratorHVNoReactor.Hide();
                        bmGeneratorHVReactor.Show();
                        labReactor.Show();
                    }
                    else
                    {
                        bmGeneratorHVNoReactor.Show();
                        bmGeneratorHVReactor.Hide();
                        labReactor.Hide();
                    }
                    // PCC1 entries are disabled; PCC2 stays editable.
                    groupBox2.Enabled = false;
                    groupBox3.Enabled = true;
                    groupBox5.Enabled = true;
                    labCableUtility.Visible = false;
                    labCableUser.Visible = true;
                    labCableGen.Text = rm.GetString("StrCableGenHV");
                    labCableGen.Visible = (rbPCC21.Checked) ? false : true;
                    tbCable1.Visible = (rbPCC21.Checked) ? false : true;
                    tbCable2.Visible = true;
                }
                else
                {
                    // Generator LV
                    labUserXfmr.Hide();
                    labPCC2.Hide();
                    labPCC3.Hide();
                    labDistro.Hide();

                    labFlPCC2.Hide();
                    labRatingPCC2.Hide();
                    labZPCC2.Hide();
                    labSecPCC2.Hide();
                    labSccPCC2.Hide();
                    labGenOutput.Text = rm.GetString("StrGenOutputLV");
                    // Rebuilds cbGenSec in volts and selects 480.
                    SetGeneratorVoltageList(false);
                    labGenerator.Location = new System.Drawing.Point(121, 36);
                    labGenSec.Location = new System.Drawing.Point(121, 51);
                    labRating.Location = new System.Drawing.Point(121, 66);
                    labSubTrans.Location = new System.Drawing.Point(121, 81);
                    labEstFL.Location = new System.Drawing.Point(13, 104);
                    labGenerator.Show();
                    labRating.Show();
                    labSubTrans.Show();
                    labEstFL.Show();
                    labGenPCC2.Show();
                    labGenDistro.Show();
                    labGenSec.Show();
                    if (bGotReactors)
                    {
                        bmGeneratorNoReactor.Hide();
                        bmGeneratorReactor.Show();
                        labReactor.Show();
                    }
                    else
                    {
                        bmGeneratorNoReactor.Show();
                        bmGeneratorReactor.Hide();
                        labReactor.Hide();
                    }
                    bmUtilityNoReactor.Hide();
                    bmUtilityReactor.Hide();
                    bmGeneratorHVReactor.Hide();
                    bmGeneratorHVNoReactor.Hide();
                    groupBox2.Enabled = false;
                    groupBox3.Enabled = true;
                    // With an LV generator neither transformer group can be edited, and only the
                    // generator cable box remains.
                    groupBox5.Enabled = false;
                    labCableUtility.Hide();
                    labCableUser.Hide();
                    labCableGen.Text = rm.GetString("StrCableGenLV");
                    labCableGen.Show();
                    tbCable1.Show();
                    tbCable2.Hide();
                }
            }
            // Ratings
            cbSecPCC1.Text = nSecPCC1.ToString();
            // ToString and double.Parse both use the current culture, so the text written here
            // reads back in the handlers.
            cbSecPCC2.Text = nSecPCC2.ToString();
            tbFaultLevel1.Text = nFlPCC1.ToString();
            tbFaultLevel2.Text = nFlPCC2.ToString();
            tbRating1.Text = nRatingPCC1.ToString();
            tbRating2.Text = nRatingPCC2.ToString();
            tbReactance1.Text = nPctZPCC1.ToString();
            tbReactance2.Text = nPctZPCC2.ToString();
            tbScc1.Text = nSccPCC1.ToString();
            tbScc2.Text = nSccPCC2.ToString();
            tbCable1.Text = nCableLen1.ToString();
            tbCable2.Text = nCableLen2.ToString();
            tbGeneratorRating.Text = nGeneratorRating.ToString();
            tbSubTransReact.Text = nSubTransReact.ToString();
            // When isUtility is true this choice still follows bIsHVGen.
            cbGenSec.Text = (bIsHVGen) ? nGenOutHV.ToString() : nGenOutLV.ToString();

            // Basis
            if (!rbSource3.Checked)
            {
                // PCC1 boxes are set only for a utility source; with Generator HV they keep their
                // earlier visibility inside the disabled group.
                if (isUtility == true)
                {
                    // PCC1 transformer is displayed
                    tbFaultLevel1.Visible = (calcPCC1 == 0) ? true : false;
                    // Example: calcPCC1 = 2 shows tbScc1 and tbReactance1 with their labels and
                    // hides the fault level and rating ones; calcPCC1 = 0 hides %X as well,
                    // leaving only the fault level box.
                    tbRating1.Visible = (calcPCC1 == 1) ? true : false;
                    tbReactance1.Visible = (calcPCC1 == 0) ? false : true;
                    tbScc1.Visible = (calcPCC1 == 2) ? true : false;
                    labFL1.Visible = (calcPCC1 == 0) ? true : false;
                    labPrimary1.Visible = (calcPCC1 == 1) ? true : false;
                    labReact1.Visible = (calcPCC1 == 0) ? false : true;
                    labScc1.Visible = (calcPCC1 == 2) ? true : false;
                    labFlPCC1.Visible = (calcPCC1 == 0) ? true : false;
                    labRatingPCC1.Visible = (calcPCC1 == 1) ? true : false;
                    labZPCC1.Visible = (calcPCC1 == 0) ? false : true;
                    labSccPCC1.Visible = (calcPCC1 == 2) ? true : false;
                }
                // The test reduces to isUtility or bIsHVGen; with Generator LV the PCC2 boxes keep
                // their state inside the disabled group.
                if ((isUtility == true) || ((isUtility == false) && (bIsHVGen == true)))
                {
                    // PCC2 transformer is displayed
                    tbFaultLevel2.Visible = (calcPCC2 == 0) ? true : false;
                    tbRating2.Visible = (calcPCC2 == 1) ? true : false;
                    tbReactance2.Visible = (calcPCC2 == 0) ? false : true;
                    tbScc2.Visible = (calcPCC2 == 2) ? true : false;
                    labFL2.Visible = (calcPCC2 == 0) ? true : false;
                    labPrimary2.Visible = (calcPCC2 == 1) ? true : false;
                    labReact2.Visible = (calcPCC2 == 0) ? false : true;
                    labScc2.Visible = (calcPCC2 == 2) ? true : false;
                    labFlPCC2.Visible = (calcPCC2 == 0) ? true : false;
                    labRatingPCC2.Visible = (calcPCC2 == 1) ? true : false;
                    labZPCC2.Visible = (calcPCC2 == 0) ? false : true;
                    labSccPCC2.Visible = (calcPCC2 == 2) ? true : false;
                }
            }
        }

        /// <summary>
        /// Rebuilds cbSecPCC1 from the kV list for the selected frequency, and cbGenSec too unless
        /// an LV generator, whose output is in volts, is selected. Entry 1 becomes the selection,
        /// which is "11" at 50 Hz and "4.16" at 60 Hz.
        /// </summary>
        private void SetSecondaryVoltageList()
        {
            // The array made here is replaced by the chosen list straight away; only the reference
            // is used.
            string[] secondary = new string[10];

            if (rbFrequency1.Checked)  // 50 Hz
                secondary = secondary50Hz;
            else
                secondary = secondary60Hz;
            cbSecPCC1.Items.Clear();
            for (int i = 0; i < 10; i++)
            {
                // Stops at the "0" terminator: the 50 Hz list yields 4 items and the 60 Hz list 5.
                if (secondary[i] == "0")
                    break;
                cbSecPCC1.Items.Add(secondary[i]);
            }
            cbSecPCC1.Text = secondary[1];
            if (!rbSource3.Checked)
                SetGeneratorVoltageList(true);
        }

        /// <summary>
        /// Fills cbGenSec with the HV kV list for the checked frequency or with the LV volt list,
        /// then selects a default. Setting Text runs cbGenSec_TextChanged when the text changes,
        /// which may raise a generator voltage event and recalculates reactances.
        /// </summary>
        private void SetGeneratorVoltageList(bool isHV)
        {
            string[] voltOut = new string[10];

            if (isHV)  // HV - output voltage equals transformer secondary voltage
            {
                if (rbFrequency1.Checked)  // 50 Hz
                    voltOut = secondary50Hz;
                else
                    voltOut = secondary60Hz;
            }
            else  	   // LV
            {
                voltOut = genOutputLV;
            }
            cbGenSec.Items.Clear();
            for (int i = 0; i < 10; i++)
            {
                // The LV list yields 7 items, 110 to 690.
                if (voltOut[i] == "0")
                    break;
                cbGenSec.Items.Add(voltOut[i]);
            }
            // HV selects entry 1, "11" at 50 Hz or "4.16" at 60 Hz.
            if (isHV)
                cbGenSec.Text = voltOut[1];
            else
                cbGenSec.Text = voltOut[4];  // Default selection is 480 V
        }

        /// <summary>
        /// Shows the text as given; no event follows.
        /// </summary>
        public void SetJobName(string jobName)
        {
            labJobName.Text = jobName;
        }

        /// <summary>
        /// Returns one comma-separated string per grid row in the order type, model, duty, pulses,
        /// power, qty, load %, duty %, reactor flag, reactance; SetGridData reads the same layout
        /// back. On a bad number it warns and returns early with element 0 set to "", which callers
        /// can test for.
        /// </summary>
        public string[] GetGridData()
        {
            Point p;
            Rectangle r;
            int nCount;

            nCount = 0;

            // If the combobox is active then its new value will not be
            // stored until a cell move takes place. We need it now.
            if (cbModels.Visible)
            {
                // A row is matched by recomputing where CellEnter places cbModels over that row's
                // Column2 cell: cell X + 5 and cell Y + height − 6.
                p = new Point();
                r = new Rectangle();
                for (nCount = 0; nCount < dataGridView1.RowCount; nCount++)
                {
                    r = dataGridView1.GetCellDisplayRectangle(1, nCount, false);
                    p.X = r.X + 5;
                    p.Y = r.Y + dataGridView1.Rows[nCount].Cells["Column2"].Size.Height - 6;
                    if (cbModels.Location == p)
                    {
                        dataGridView1.Rows[nCount].Cells["Column2"].Value = cbModels.Text;
                    }
                }
            }
            // Commits any cell still being edited so its typed text is in Value before it is read.
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

            nCount = dataGridView1.RowCount;
            string[] xData = new string[nCount];
            double value;
            string paramReactor;
            string paramLevel;
            string paramQty;
            string paramPct;
            string paramHp;
            bool bErr = false;
            // Each numeric field is trimmed, and a null or blank one becomes "0"; a negative or
            // unparsable one sets bErr.
            for (int i = 0; i < nCount; i++)
            {
                // Column9 stores "1" or "0" as its True and False values; a box never ticked reads
                // null and is sent as "0".
                paramReactor = (string)dataGridView1.Rows[i].Cells["Column9"].Value;
                if (paramReactor == "" || paramReactor == null)
                {
                    paramReactor = "0";
                }
                bErr = false;
                paramHp = (string)dataGridView1.Rows[i].Cells["Column5"].Value;
                if (paramHp == null)
                    paramHp = "0";
                paramHp = paramHp.Trim();
                if (paramHp == "")
                    paramHp = "0";
                paramQty = (string)dataGridView1.Rows[i].Cells["Column6"].Value;
                if (paramQty == null)
                    paramQty = "0";
                paramQty = paramQty.Trim();
                if (paramQty == "")
                    paramQty = "0";
                paramLevel = (string)dataGridView1.Rows[i].Cells["Column7"].Value;
                if (paramLevel == null)
                    paramLevel = "0";
                paramLevel = paramLevel.Trim();
                if (paramLevel == "")
                    paramLevel = "0";
                paramPct = (string)dataGridView1.Rows[i].Cells["Column8"].Value;
                if (paramPct == null)
                    paramPct = "0";
                paramPct = paramPct.Trim();
                if (paramPct == "")
                    paramPct = "0";
                // The four checks run in the order duty, load, power, qty, and all of them run
                // before the single warning below.
                try
                {
                    value = double.Parse(paramPct);
                    if (value < 0)
                    {
                        bErr = true;
                        paramPct = "0";
                    }
                }
                catch
                {
                    bErr = true;
                    paramPct = "0";
                }
                try
                {
                    value = double.Parse(paramLevel);
                    if (value < 0)
                    {
                        bErr = true;
                        paramLevel = "0";
                    }
                }
                catch
                {
                    bErr = true;
                    paramLevel = "0";
                }
                try
                {
                    value = double.Parse(paramHp);
                    if (value < 0)
                    {
                        bErr = true;
                        paramHp = "0";
                    }
                }
                catch
                {
                    bErr = true;
                    paramHp = "0";
                }
                try
                {
                    value = double.Parse(paramQty);
                    if (value < 0)
                    {
                        bErr = true;
                        paramQty = "0";
                    }
                }
                catch
                {
                    bErr = true;
                    paramQty = "0";
                }
                // Rows before this one are already filled, this row and later ones stay null, and
                // element 0 is blanked; with 3 rows and an error on row 1 the result is { "",
                // null, null }.
                if (bErr)
                {
                    MessageBox.Show(rm.GetString("StrGridError"), rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    xData[0] = "";
                    return xData;
                }
                // Example: a Generic row with Normal duty, 6 pulses, power "7.5" and blank qty,
                // load and duty gives "Generic,<model>,Normal,6,7.5,0,0,0,0,<reactance>"; a null
                // model or reactance adds nothing between its commas.
                xData[i] = (string)dataGridView1.Rows[i].Cells["Column1"].Value + "," +
                            (string)dataGridView1.Rows[i].Cells["Column2"].Value + "," +
                            (string)dataGridView1.Rows[i].Cells["Column3"].Value + "," +
                            (string)dataGridView1.Rows[i].Cells["Column4"].Value + "," +
                            paramHp + "," + paramQty + "," + paramLevel + "," + paramPct + "," + paramReactor + "," +
                            (string)dataGridView1.Rows[i].Cells["Column10"].Value;
            }

            return xData;
        }

        /// <summary>
        /// Replaces every grid row with the lines GetGridData produces. Each line needs at least
        /// nine commas, and the text after the ninth, commas included, becomes the reactance.
        /// bCopyGrid keeps RowsAdded from overwriting the loaded values with defaults.
        /// </summary>
        public void SetGridData(string[] driveData)
        {
            string paramType;
            string paramNo;
            string paramRating;
            string paramPulses;
            string paramHp;
            string paramQty;
            string paramLevel;
            string paramPct;
            string paramReactor;
            string paramReact;
            int nCount;
            int nInd0, nInd1, nInd2, nInd3, nInd4, nInd5, nInd6, nInd7, nInd8;

            bCopyGrid = true;

            dataGridView1.Rows.Clear();

            nCount = driveData.Length;
            for (int i = 0; i < nCount; i++)
            {
                // Fields are cut in turn between successive commas, found as nInd0 to nInd8.
                nInd0 = driveData[i].IndexOf(",");
                paramType = driveData[i].Substring(0, nInd0);
                nInd1 = driveData[i].IndexOf(",", nInd0 + 1);
                paramNo = driveData[i].Substring(nInd0 + 1, nInd1 - nInd0 - 1);
                nInd2 = driveData[i].IndexOf(",", nInd1 + 1);
                paramRating = driveData[i].Substring(nInd1 + 1, nInd2 - nInd1 - 1);
                nInd3 = driveData[i].IndexOf(",", nInd2 + 1);
                paramPulses = driveData[i].Substring(nInd2 + 1, nInd3 - nInd2 - 1);
                nInd4 = driveData[i].IndexOf(",", nInd3 + 1);
                paramHp = driveData[i].Substring(nInd3 + 1, nInd4 - nInd3 - 1);
                paramHp.Trim();
                if (paramHp == "")
                    paramHp = "0";
                nInd5 = driveData[i].IndexOf(",", nInd4 + 1);
                paramQty = driveData[i].Substring(nInd4 + 1, nInd5 - nInd4 - 1);
                paramQty.Trim();
                if (paramQty == "")
                    paramQty = "0";
                // A row whose power and qty are both zero is skipped, and the later entries still
                // load. A Generic drive's power may be fractional, such as 7.5.
                if (double.Parse(paramHp) == 0 && double.Parse(paramQty) == 0)
                    continue;
                // Rows.Add raises RowsAdded, which returns at once while bCopyGrid is true.
                int row = dataGridView1.Rows.Add();
                dataGridView1.Rows[row].Cells["Column1"].Value = paramType;
                dataGridView1.Rows[row].Cells["Column2"].Value = paramNo;
                dataGridView1.Rows[row].Cells["Column3"].Value = paramRating;
                dataGridView1.Rows[row].Cells["Column4"].Value = paramPulses;
                // Generic rows keep power and blank qty, load and duty; other types keep qty, load
                // and duty and blank power, the same split that CellEnter enforces with ReadOnly.
                dataGridView1.Rows[row].Cells["Column5"].Value = (paramType == "Generic") ? paramHp : "  ";
                dataGridView1.Rows[row].Cells["Column6"].Value = (paramType == "Generic") ? "  " : paramQty;
                // Load is cut only after the skip test, so a skipped line's later fields are never
                // read.
                nInd6 = driveData[i].IndexOf(",", nInd5 + 1);
                paramLevel = driveData[i].Substring(nInd5 + 1, nInd6 - nInd5 - 1);
                dataGridView1.Rows[row].Cells["Column7"].Value = (paramType == "Generic") ? "  " : paramLevel;
                nInd7 = driveData[i].IndexOf(",", nInd6 + 1);
                paramPct = driveData[i].Substring(nInd6 + 1, nInd7 - nInd6 - 1);
                if (paramPct == "") paramPct = "0";
                dataGridView1.Rows[row].Cells["Column8"].Value = (paramType == "Generic") ? "  " : paramPct;
                nInd8 = driveData[i].IndexOf(",", nInd7 + 1);
                paramReactor = driveData[i].Substring(nInd7 + 1, nInd8 - nInd7 - 1);
                if (paramReactor == "") paramReactor = "0";
                dataGridView1.Rows[row].Cells["Column9"].Value = paramReactor;
                // Everything after the ninth comma, so a line ending "...,0,120" gives reactance
                // "120".
                paramReact = driveData[i].Substring(nInd8 + 1);
                dataGridView1.Rows[row].Cells["Column10"].Value = paramReact;
            }
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // Cleared before the list rebuild so rows the user adds later get defaults again.
            bCopyGrid = false;
            // Rebuilds the list box and may show the mismatch message once.
            FillDriveListbox();
            // Leaves bInitialising false even if it was true when this was called.
            bInitialising = false;
        }

        /// <summary>
        /// Shows the utility diagram and both PCC groups. The host gets SourceChanged(1) first,
        /// then the PCC1 basis and both cable lengths. A cable box that is empty or does not hold a
        /// number is not sent, as its TextChanged handler sends nothing for it.
        /// </summary>
        private void rbSource1_MouseClick(object sender, MouseEventArgs e)
        {
            double value;

            // AutoCheck is off, so the handler sets all three source radios itself.
            rbSource1.Checked = true;
            rbSource2.Checked = false;
            rbSource3.Checked = false;

            labUtility.Show();
            labUserXfmr.Show();
            labPCC2.Show();
            labPCC3.Show();
            labDistro.Show();
            // Only the labels for the current bases are shown; labels for the other bases stay as
            // the basis handlers left them.
            if (rbPCC11.Checked)
                labFlPCC1.Show();
            if (rbPCC21.Checked)
                labFlPCC2.Show();
            if (rbPCC12.Checked)
                labRatingPCC1.Show();
            if (rbPCC22.Checked)
                labRatingPCC2.Show();
            if (!rbPCC11.Checked)
                labZPCC1.Show();
            if (!rbPCC21.Checked)
                labZPCC2.Show();
            labSecPCC1.Show();
            labSecPCC2.Show();
            if (rbPCC13.Checked)
                labSccPCC1.Show();
            if (rbPCC23.Checked)
                labSccPCC2.Show();

            labGenerator.Hide();
            labRating.Hide();
            labSubTrans.Hide();
            labEstFL.Hide();
            labGenPCC2.Hide();
            labGenDistro.Hide();
            labGenSec.Hide();
            bmGeneratorNoReactor.Hide();
            bmGeneratorReactor.Hide();
            bmGeneratorHVNoReactor.Hide();
            bmGeneratorHVReactor.Hide();
            // bGotReactors picks the utility bitmap with or without reactor.
            if (bGotReactors)
            {
                bmUtilityNoReactor.Hide();
                bmUtilityReactor.Show();
                labReactor.Show();
            }
            else
            {
                bmUtilityNoReactor.Show();
                bmUtilityReactor.Hide();
                labReactor.Hide();
            }
            groupBox2.Enabled = true;
            groupBox3.Enabled = false;
            groupBox5.Enabled = true;
            // Same cable rule as in SetSystemVariables: hidden while PCC2 uses the fault-level
            // basis.
            labCableUtility.Visible = (rbPCC21.Checked) ? false : true;
            labCableUser.Show();
            labCableGen.Hide();
            tbCable1.Visible = (rbPCC21.Checked) ? false : true;
            tbCable2.Visible = true;
            SourceChanged.Invoke(1);
            if (rbPCC11.Checked)
            {
                CalcMethodChangedPCC1.Invoke(0);
                // An empty, blank or unreadable box counts as 0.
                if (!double.TryParse(tbFaultLevel1.Text, out value))
                    value = 0;
                FaultLevelChangedPCC1.Invoke(value);
            }
            else if (rbPCC12.Checked)
            {
                CalcMethodChangedPCC1.Invoke(1);
            }
            else
            {
                CalcMethodChangedPCC1.Invoke(2);
            }
            if (double.TryParse(tbCable1.Text, out value))
                CableLen1Changed.Invoke(value);

            if (double.TryParse(tbCable2.Text, out value))
                CableLen2Changed.Invoke(value);
        }

        /// <summary>
        /// Lays out the diagram for an HV generator feeding the PCC2 user transformer, then sends
        /// SourceChanged(2) and the generator data. The sends share one try block: the first box
        /// that fails to parse silently stops the rest, so with an empty tbCable1 the rating, xd"
        /// and estimate go out but neither cable length does.
        /// </summary>
        private void rbSource2_MouseClick(object sender, MouseEventArgs e)
        {
            double rating, subTrans;

            rbSource1.Checked = false;
            rbSource2.Checked = true;
            rbSource3.Checked = false;

            labUtility.Hide();
            labUserXfmr.Show();
            labPCC2.Show();
            labPCC3.Show();
            labDistro.Show();

            // PCC1 has no transformer with an HV generator, so its diagram labels are hidden
            // whatever its basis.
            labFlPCC1.Hide();
            if (rbPCC21.Checked)
                labFlPCC2.Show();

            labRatingPCC1.Hide();
            if (rbPCC22.Checked)
                labRatingPCC2.Show();

            labZPCC1.Hide();
            if (!rbPCC21.Checked)
                labZPCC2.Show();

            labSecPCC1.Hide();
            labSecPCC2.Show();
            labSccPCC1.Hide();
            if (rbPCC23.Checked)
                labSccPCC2.Show();
            // The list rebuild below resets cbGenSec to entry 1 in kV; as rbSource2 is already
            // checked, its handler sends GenSecondaryChangedHV when the text changes, and that
            // reaches the host before SourceChanged(2).
            labGenOutput.Text = rm.GetString("StrGenOutputHV");
            SetGeneratorVoltageList(true);
            labGenerator.Location = new System.Drawing.Point(121, 6);
            labGenSec.Location = new System.Drawing.Point(121, 21);
            labRating.Location = new System.Drawing.Point(121, 36);
            labSubTrans.Location = new System.Drawing.Point(121, 51);
            labEstFL.Location = new System.Drawing.Point(13, 104);
            labGenerator.Show();
            labRating.Show();
            labSubTrans.Show();
            labEstFL.Show();
            labGenPCC2.Hide();
            labGenDistro.Hide();
            labGenSec.Show();
            bmUtilityReactor.Hide();
            bmUtilityNoReactor.Hide();
            bmGeneratorNoReactor.Hide();
            bmGeneratorReactor.Hide();
            if (bGotReactors)
            {
                bmGeneratorHVNoReactor.Hide();
                bmGeneratorHVReactor.Show();
                labReactor.Show();
            }
            else
            {
                bmGeneratorHVNoReactor.Show();
                bmGeneratorHVReactor.Hide();
                labReactor.Hide();
            }
            groupBox2.Enabled = false;
            groupBox3.Enabled = true;
            groupBox5.Enabled = true;
            labCableUtility.Visible = false;
            labCableUser.Visible = true;
            labCableGen.Text = rm.GetString("StrCableGenHV");
            // The generator-to-transformer cable is hidden under the fault-level basis on PCC2, as
            // the utility cable is in rbSource1.
            labCableGen.Visible = (rbPCC21.Checked) ? false : true;
            tbCable1.Visible = (rbPCC21.Checked) ? false : true;
            tbCable2.Visible = true;
            SourceChanged.Invoke(2);
            try
            {
                rating = double.Parse(tbGeneratorRating.Text);
                subTrans = double.Parse(tbSubTransReact.Text);
                GeneratorRatingChanged.Invoke(rating);
                GeneratorSubTransChanged.Invoke(subTrans);
                // Raises EstimatedFaultLevelChanged, since both generator boxes parsed.
                CalculateEstimatedFaultLevel();
                CableLen1Changed.Invoke(double.Parse(tbCable1.Text));
                CableLen2Changed.Invoke(double.Parse(tbCable2.Text));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lays out the LV generator diagram, where neither transformer is drawn, then sends
        /// SourceChanged(3) and the generator data. Only cable length 1 is sent, and a parse
        /// failure stops the rest as in rbSource2.
        /// </summary>
        private void rbSource3_MouseClick(object sender, MouseEventArgs e)
        {
            double rating, subTrans;

            rbSource1.Checked = false;
            rbSource2.Checked = false;
            rbSource3.Checked = true;

            labUtility.Hide();
            labUserXfmr.Hide();
            labPCC2.Hide();
            labPCC3.Hide();
            labDistro.Hide();

            labFlPCC1.Hide();
            labFlPCC2.Hide();

            labRatingPCC1.Hide();
            labRatingPCC2.Hide();

            labZPCC1.Hide();
            labZPCC2.Hide();

            labSecPCC1.Hide();
            labSecPCC2.Hide();

            labSccPCC1.Hide();
            labSccPCC2.Hide();

            labGenOutput.Text = rm.GetString("StrGenOutputLV");
            // Rebuilds cbGenSec in volts and selects 480; because rbSource2 is unchecked, a change
            // of text makes its handler send GenSecondaryChangedLV, refresh the drive list and set
            // the drive voltage label, all before SourceChanged(3).
            SetGeneratorVoltageList(false);
            labGenerator.Location = new System.Drawing.Point(121, 36);
            labGenSec.Location = new System.Drawing.Point(121, 51);
            labRating.Location = new System.Drawing.Point(121, 66);
            labSubTrans.Location = new System.Drawing.Point(121, 81);
            labEstFL.Location = new System.Drawing.Point(13, 104);
            labGenerator.Show();
            labRating.Show();
            labSubTrans.Show();
            labEstFL.Show();
            labGenPCC2.Show();
            labGenDistro.Show();
            labGenSec.Show();
            if (bGotReactors)
            {
                bmGeneratorNoReactor.Hide();
                bmGeneratorReactor.Show();
                labReactor.Show();
            }
            else
            {
                bmGeneratorNoReactor.Show();
                bmGeneratorReactor.Hide();
                labReactor.Hide();
            }
            bmUtilityNoReactor.Hide();
            bmUtilityReactor.Hide();
            bmGeneratorHVReactor.Hide();
            bmGeneratorHVNoReactor.Hide();

            groupBox2.Enabled = false;
            groupBox3.Enabled = true;
            // The PCC2 group is disabled too, so neither transformer can be edited.
            groupBox5.Enabled = false;
            labCableUtility.Hide();
            labCableUser.Hide();
            labCableGen.Text = rm.GetString("StrCableGenLV");
            labCableGen.Show();
            tbCable1.Show();
            // The second cable box is hidden and its value is not sent.
            tbCable2.Hide();
            SourceChanged.Invoke(3);
            try
            {
                rating = double.Parse(tbGeneratorRating.Text);
                subTrans = double.Parse(tbSubTransReact.Text);
                GeneratorRatingChanged.Invoke(rating);
                GeneratorSubTransChanged.Invoke(subTrans);
                CalculateEstimatedFaultLevel();
                CableLen1Changed.Invoke(double.Parse(tbCable1.Text));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The event goes first. The list rebuild then resets cbSecPCC1 and, unless an LV generator
        /// is selected, cbGenSec, whose handlers send their own events. Reactances are then
        /// recalculated for the new frequency. cbSecPCC2 is not touched by the rebuild, so the drive
        /// voltage label shows it again, or the LV generator's output.
        /// </summary>
        private void rbFrequency1_MouseClick(object sender, MouseEventArgs e)
        {
            rbFrequency1.Checked = true;
            rbFrequency2.Checked = false;
            FrequencyChanged.Invoke(true);
            SetSecondaryVoltageList();
            CalcReactance();
            labDriveVolts.Text = (rbSource3.Checked ? cbGenSec.Text : cbSecPCC2.Text) + " V";
        }

        private void rbFrequency2_MouseClick(object sender, MouseEventArgs e)
        {
            rbFrequency1.Checked = false;
            rbFrequency2.Checked = true;
            FrequencyChanged.Invoke(false);
            SetSecondaryVoltageList();
            CalcReactance();
            labDriveVolts.Text = (rbSource3.Checked ? cbGenSec.Text : cbSecPCC2.Text) + " V";
        }

        /// <summary>
        /// Fault-level basis for PCC1: the MVA box replaces rating and %X, and the basis is sent
        /// before the value.
        /// </summary>
        private void rbPCC11_MouseClick(object sender, MouseEventArgs e)
        {
            rbPCC11.Checked = true;
            rbPCC12.Checked = false;
            rbPCC13.Checked = false;
            tbFaultLevel1.Visible = true;
            tbRating1.Visible = false;
            tbReactance1.Visible = false;
            tbScc1.Visible = false;
            labFL1.Visible = true;
            labPrimary1.Visible = false;
            labReact1.Visible = false;
            labScc1.Visible = false;

            labFlPCC1.Visible = true;
            labRatingPCC1.Visible = false;
            labZPCC1.Visible = false;
            labSccPCC1.Visible = false;
            CalcMethodChangedPCC1.Invoke(0);
            
            // An empty, blank or unreadable box counts as 0.
            double faultLevel;
            if (!double.TryParse(tbFaultLevel1.Text, out faultLevel))
                faultLevel = 0;
            FaultLevelChangedPCC1.Invoke(faultLevel);
        }

        /// <summary>
        /// Rating basis for PCC1; only the basis is sent, and the rating and %X values are not
        /// resent.
        /// </summary>
        private void rbPCC12_MouseClick(object sender, MouseEventArgs e)
        {
            rbPCC11.Checked = false;
            rbPCC12.Checked = true;
            rbPCC13.Checked = false;
            tbFaultLevel1.Visible = false;
            tbRating1.Visible = true;
            tbReactance1.Visible = true;
            tbScc1.Visible = false;
            labFL1.Visible = false;
            labPrimary1.Visible = true;
            labReact1.Visible = true;
            labScc1.Visible = false;

            labFlPCC1.Visible = false;
            labRatingPCC1.Visible = true;
            labZPCC1.Visible = true;
            labSccPCC1.Visible = false;
            // Restores the rating-above-%Z positions, since rbPCC13 moves labZPCC1 up into the
            // rating's slot at y 48.
            labRatingPCC1.Location = new System.Drawing.Point(21, 48);
            labZPCC1.Location = new System.Drawing.Point(21, 62);
            CalcMethodChangedPCC1.Invoke(1);
        }

        /// <summary>
        /// Short circuit current basis for PCC1: Isc and %X are shown, and only the basis is sent.
        /// </summary>
        private void rbPCC13_MouseClick(object sender, MouseEventArgs e)
        {
            rbPCC11.Checked = false;
            rbPCC12.Checked = false;
            rbPCC13.Checked = true;
            tbFaultLevel1.Visible = false;
            tbRating1.Visible = false;
            tbReactance1.Visible = true;
            tbScc1.Visible = true;
            labFL1.Visible = false;
            labPrimary1.Visible = false;
            labReact1.Visible = true;
            labScc1.Visible = true;

            labFlPCC1.Visible = false;
            labRatingPCC1.Visible = false;
            labZPCC1.Visible = true;
            labSccPCC1.Visible = true;
            labZPCC1.Location = new System.Drawing.Point(21, 48);
            CalcMethodChangedPCC1.Invoke(2);
        }

        /// <summary>
        /// The fault-level basis for PCC2 also hides the first cable box and both of its captions,
        /// whichever source is selected.
        /// </summary>
        private void rbPCC21_MouseClick(object sender, MouseEventArgs e)
        {
            rbPCC21.Checked = true;
            rbPCC22.Checked = false;
            rbPCC23.Checked = false;
            tbFaultLevel2.Visible = true;
            tbRating2.Visible = false;
            tbReactance2.Visible = false;
            tbScc2.Visible = false;
            tbCable1.Visible = false;
            labFL2.Visible = true;
            labPrimary2.Visible = false;
            labReact2.Visible = false;
            labScc2.Visible = false;
            labCableUtility.Visible = false;
            labCableGen.Visible = false;

            labFlPCC2.Visible = true;
            labRatingPCC2.Visible = false;
            labZPCC2.Visible = false;
            labSccPCC2.Visible = false;
            CalcMethodChangedPCC2.Invoke(0);

            // An empty, blank or unreadable box counts as 0.
            double faultLevel;
            if (!double.TryParse(tbFaultLevel2.Text, out faultLevel))
                faultLevel = 0;
            FaultLevelChangedPCC2.Invoke(faultLevel);
        }

        /// <summary>
        /// The rating basis for PCC2 brings back cable box 1 with the caption for the source: the
        /// generator one for Generator HV, the utility one otherwise.
        /// </summary>
        private void rbPCC22_MouseClick(object sender, MouseEventArgs e)
        {
            rbPCC21.Checked = false;
            rbPCC22.Checked = true;
            rbPCC23.Checked = false;
            tbFaultLevel2.Visible = false;
            tbRating2.Visible = true;
            tbReactance2.Visible = true;
            tbScc2.Visible = false;
            tbCable1.Visible = true;
            labFL2.Visible = false;
            labPrimary2.Visible = true;
            labReact2.Visible = true;
            labScc2.Visible = false;
            if (rbSource2.Checked)
            {
                labCableGen.Visible = true;
            }
            else
            {
                labCableUtility.Visible = true;
            }

            labFlPCC2.Visible = false;
            labRatingPCC2.Visible = true;
            labZPCC2.Visible = true;
            labSccPCC2.Visible = false;
            // Same position reset as in rbPCC12, for the PCC2 labels that rbPCC23 moves.
            labRatingPCC2.Location = new System.Drawing.Point(104, 163);
            labZPCC2.Location = new System.Drawing.Point(104, 176);
            CalcMethodChangedPCC2.Invoke(1);
        }

        /// <summary>
        /// Isc basis for PCC2; cable box 1 and its caption return as in rbPCC22.
        /// </summary>
        private void rbPCC23_MouseClick(object sender, MouseEventArgs e)
        {
            rbPCC21.Checked = false;
            rbPCC22.Checked = false;
            rbPCC23.Checked = true;
            tbFaultLevel2.Visible = false;
            tbRating2.Visible = false;
            tbReactance2.Visible = true;
            tbScc2.Visible = true;
            tbCable1.Visible = true;
            labFL2.Visible = false;
            labPrimary2.Visible = false;
            labReact2.Visible = true;
            labScc2.Visible = true;
            if (rbSource2.Checked)
            {
                labCableGen.Visible = true;
            }
            else
            {
                labCableUtility.Visible = true;
            }

            labFlPCC2.Visible = false;
            labRatingPCC2.Visible = false;
            labZPCC2.Visible = true;
            labSccPCC2.Visible = true;
            labZPCC2.Location = new System.Drawing.Point(104, 163);
            CalcMethodChangedPCC2.Invoke(2);
        }

        /// <summary>
        /// Unlike the other boxes, an empty fault level counts as 0 and still relabels the diagram,
        /// leaving " MVA" with no number. Unparsable text shows the parse message on each keystroke
        /// and leaves the label and the host's value unchanged.
        /// </summary>
        private void tbFaultLevel1_TextChanged(object sender, EventArgs e)
        {
            double temp;
            try
            {
                tbFaultLevel1.Text.Trim();
                if (tbFaultLevel1.Text != "")
                    temp = double.Parse(tbFaultLevel1.Text);
                else
                    temp = 0;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labFlPCC1.Text = tbFaultLevel1.Text + " MVA";
            if (!bInitialising)
                FaultLevelChangedPCC1.Invoke(temp);
        }

        private void tbFaultLevel2_TextChanged(object sender, EventArgs e)
        {
            double temp;
            try
            {
                tbFaultLevel2.Text.Trim();
                if (tbFaultLevel2.Text != "")
                    temp = double.Parse(tbFaultLevel2.Text);
                else
                    temp = 0;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labFlPCC2.Text = tbFaultLevel2.Text + " MVA";
            if (!bInitialising)
                FaultLevelChangedPCC2.Invoke(temp);
        }

        /// <summary>
        /// An empty box returns before any label change or event, so the host keeps the previous
        /// value.
        /// </summary>
        private void tbRating1_TextChanged(object sender, EventArgs e)
        {
            if (tbRating1.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbRating1.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The label shows the text as typed, not the parsed number.
            labRatingPCC1.Text = tbRating1.Text + " kVA";
            if (!bInitialising)
                XfrmrRatingChangedPCC1.Invoke(temp);
        }

        private void tbRating2_TextChanged(object sender, EventArgs e)
        {
            if (tbRating2.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbRating2.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labRatingPCC2.Text = tbRating2.Text + " kVA";
            if (!bInitialising)
                XfrmrRatingChangedPCC2.Invoke(temp);
        }

        /// <summary>
        /// Handles tbReactance1; the diagram label gets the " %Z" suffix.
        /// </summary>
        private void tbImpedance1_TextChanged(object sender, EventArgs e)
        {
            if (tbReactance1.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbReactance1.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labZPCC1.Text = tbReactance1.Text + " %Z";
            if (!bInitialising)
                ImpedanceChangedPCC1.Invoke(temp);
        }

        private void tbImpedance2_TextChanged(object sender, EventArgs e)
        {
            if (tbReactance2.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbReactance2.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labZPCC2.Text = tbReactance2.Text + " %Z";
            if (!bInitialising)
                ImpedanceChangedPCC2.Invoke(temp);
        }

        /// <summary>
        /// Same parse pattern as the rating boxes; the diagram label gets " A".
        /// </summary>
        private void tbScc1_TextChanged(object sender, EventArgs e)
        {
            if (tbScc1.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbScc1.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labSccPCC1.Text = tbScc1.Text + " A";
            if (!bInitialising)
                SccChangedPCC1.Invoke(temp);
        }

        private void tbScc2_TextChanged(object sender, EventArgs e)
        {
            if (tbScc2.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbScc2.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labSccPCC2.Text = tbScc2.Text + " A";
            if (!bInitialising)
                SccChangedPCC2.Invoke(temp);
        }

        /// <summary>
        /// PCC1 secondary in kV; this handler also runs when SetSecondaryVoltageList resets the
        /// text.
        /// </summary>
        private void cbSecPCC1_TextChanged(object sender, EventArgs e)
        {
            if (cbSecPCC1.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(cbSecPCC1.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labSecPCC1.Text = cbSecPCC1.Text + " kV";
            if (!bInitialising)
                SecondaryChangedPCC1.Invoke(temp);
        }

        /// <summary>
        /// Besides its own event, a PCC2 voltage change relabels the drive voltage, rebuilds the
        /// drive list, whose transformer ratios are computed from this voltage, and recalculates
        /// reactor values for ticked rows; the reactance refresh runs even while initialising.
        /// </summary>
        private void cbSecPCC2_TextChanged(object sender, EventArgs e)
        {
            if (cbSecPCC2.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(cbSecPCC2.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labSecPCC2.Text = cbSecPCC2.Text + " V";
            labDriveVolts.Text = cbSecPCC2.Text + " V";
            if (!bInitialising)
            {
                SecondaryChangedPCC2.Invoke(temp);
                FillDriveListbox();
            }
            CalcReactance();
        }

        /// <summary>
        /// The suffix is kV only for Generator HV. Under any other source the value is sent as an
        /// LV output and also drives the list box and the drive voltage label.
        /// </summary>
        private void cbGenSec_TextChanged(object sender, EventArgs e)
        {
            if (cbGenSec.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(cbGenSec.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labGenSec.Text = cbGenSec.Text + ((rbSource2.Checked) ? " kV" : " V");
            if (!bInitialising)
            {
                if (rbSource2.Checked)
                {
                    GenSecondaryChangedHV.Invoke(temp);
                }
                else
                {
                    GenSecondaryChangedLV.Invoke(temp);
                    FillDriveListbox();
                    labDriveVolts.Text = cbGenSec.Text + " V";
                }
            }
            // Runs even while initialising, as in cbSecPCC2's handler.
            CalcReactance();
        }

        /// <summary>
        /// Cable lengths have no diagram label; an empty box sends nothing.
        /// </summary>
        private void tbCable1_TextChanged(object sender, EventArgs e)
        {
            if (tbCable1.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbCable1.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!bInitialising)
                CableLen1Changed.Invoke(temp);
        }

        private void tbCable2_TextChanged(object sender, EventArgs e)
        {
            if (tbCable2.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbCable2.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!bInitialising)
                CableLen2Changed.Invoke(temp);
        }

        /// <summary>
        /// Rows whose reactor box is not ticked keep their reactance cell as it is.
        /// </summary>
        private void CalcReactance()
        {
            // Called when there is a change to frequency or supply voltage
            for (int nCount = 0; nCount < dataGridView1.RowCount; nCount++)
            {
                if ((string)dataGridView1.Rows[nCount].Cells["Column9"].Value == "1")  //reactor
                {
                    DisplayReactanceValue(true, nCount);
                }
            }
        }

        /// <summary>
        /// The estimated fault level in MVA is the rating × 100 / xd". A reactance of 0 gives
        /// Infinity through double division, not an exception. While either box is empty or
        /// unreadable the estimate keeps its last value; the box's own handler recalculates once
        /// it holds a number.
        /// </summary>
        private void CalculateEstimatedFaultLevel()
        {
            double gRating, gPctSubTReact;
            if (!double.TryParse(tbGeneratorRating.Text, out gRating) || !double.TryParse(tbSubTransReact.Text, out gPctSubTReact))
                return;
            // Example: 10 MVA at 7 % gives 1000 / 7 = 142.857…, rounded to 142.86.
            double estFaultLevel = Math.Round((gRating * 100 / gPctSubTReact), 2);
            // The label is updated even while initialising; only the event is held back.
            if (!bInitialising)
                EstimatedFaultLevelChanged.Invoke(estFaultLevel);
            labEstFL.Text = estFaultLevel.ToString() + " MVA";
        }

        /// <summary>
        /// Updates the rating label and, outside initialisation, sends the rating and then the new
        /// estimate.
        /// </summary>
        private void tbGeneratorRating_TextChanged(object sender, EventArgs e)
        {
            if (tbGeneratorRating.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbGeneratorRating.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labRating.Text = tbGeneratorRating.Text + " MVA";
            if (!bInitialising)
            {
                GeneratorRatingChanged.Invoke(temp);
                CalculateEstimatedFaultLevel();
            }
        }

        /// <summary>
        /// Same as the rating handler, with xd" in %; both feed CalculateEstimatedFaultLevel.
        /// </summary>
        private void tbSubTransReact_TextChanged(object sender, EventArgs e)
        {
            if (tbSubTransReact.Text == "")
                return;
            double temp;
            try
            {
                temp = double.Parse(tbSubTransReact.Text);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            labSubTrans.Text = tbSubTransReact.Text + " %";
            if (!bInitialising)
            {
                GeneratorSubTransChanged.Invoke(temp);
                CalculateEstimatedFaultLevel();
            }
        }

        /// <summary>
        /// Rows with a blank model are skipped. Generic rows are counted by their power in HP, which
        /// may be fractional, and other rows by their qty. Any value that does not parse returns early, leaving
        /// the list part-filled and the mismatch flag unchanged.
        /// </summary>
        private void FillDriveListbox()
        {
            // Lists one line for each row with a nonzero count, using the drives' supply voltage:
            // cbGenSec for Generator LV, cbSecPCC2 otherwise.
            bool dispMessage = false;
            lbDrives.Items.Clear();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                string dType = (string)dataGridView1.Rows[i].Cells["Column1"].Value;
                string dModel = (string)dataGridView1.Rows[i].Cells["Column2"].Value;
                if (dModel == null)
                    dModel  = "";
                if (dModel.Trim() == "")
                    continue;
                double dQty = 0;
                string drHp, drQ;
                if (dType == "Generic")
                {
                    drHp = (string)dataGridView1.Rows[i].Cells["Column5"].Value;
                    try
                    {
                        if (drHp == null || drHp.Trim() == "")
                        {
                            drHp = "0";
                        }
                        dQty = double.Parse(drHp);
                    }
                    catch
                    {
                        return;
                    }
                }
                else
                {
                    drQ = (string)dataGridView1.Rows[i].Cells["Column6"].Value;
                    try
                    {
                        if (drQ == null || drQ.Trim() == "")
                        {
                            drQ = "0";
                        }
                        // Qty has to parse as a whole number; "2.5" ends the fill early.
                        dQty = int.Parse(drQ);
                    }
                    catch
                    {
                        return;
                    }
                }
                double secVoltage;
                try
                {
                    // The voltage is parsed again for each row; an unreadable value shows its
                    // message once and ends the fill.
                    if (rbSource3.Checked)
                        secVoltage = double.Parse(cbGenSec.Text);
                    else	// rbSource1/2 checked
                        secVoltage = double.Parse(cbSecPCC2.Text);
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message, rm.GetString("StrErrorTitle"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dQty > 0)
                {
                    // "#00" pads to at least two digits, so 2 gives "02" and 150 gives "150"; a
                    // fractional power keeps its decimals, so 0.5 gives "00.5".
                    string l = (dType == "Generic") ? dQty.ToString("#00.##") + "HP  " + dModel :
                        dQty.ToString("#00") + "  " + dModel;
                    // The last argument is false here, where DisplayReactanceValue passes the 50
                    // Hz flag in the same position.
                    CalcHarmonics xCalc = new CalcHarmonics(dType, dModel,
                        secVoltage, false);
                    double ratio = 0;
                    xCalc.GetXformRatio(ref ratio);
                    // A ratio other than 1 is marked on the line, so 1.05 gives "02  <model> *
                    // 1.05 *", and it triggers the one-off message.
                    if (ratio != 1)
                    {
                        l = l + " * " + ratio.ToString("0.00") + " *";
                        dispMessage = true;
                    }
                    lbDrives.Items.Add(l);
                }
            }
            if (dispMessage && !bMismatchMsgShown)
            {
                string msg = rm.GetString("StrMismatch");
                // The resource text uses "$" for line breaks.
                msg = msg.Replace("$", "\n");
                MessageBox.Show(msg, rm.GetString("StrMismatchTitle"));
                bMismatchMsgShown = true;
            }
            else if (!dispMessage && bMismatchMsgShown)
            {
                // This is designed to turn off the temporary message flag once
                // we have cleared the offending error.
                bMismatchMsgShown = false;
            }
        }

        /// <summary>
        /// Normal duty takes the normal-duty reactor, and any other duty the heavy-duty one. An
        /// unticked box writes "0". Without a readable supply voltage the cell keeps its value
        /// until one is entered.
        /// </summary>
        private void DisplayReactanceValue(bool isChecked, int row)
        {
            string driveType = (string)dataGridView1.Rows[row].Cells["Column1"].Value;
            string driveModel = (string)dataGridView1.Rows[row].Cells["Column2"].Value;
            string driveOverload = (string)dataGridView1.Rows[row].Cells["Column3"].Value;
            string normalReactor = "";
            string heavyReactor = "";
            double vmin = 0;
            double vmax = 0;
            bool bHeavy = false;
            bool isFiftyHz = rbFrequency1.Checked;
            double secVoltage;
            if (rbSource3.Checked)
            {
                if (!double.TryParse(cbGenSec.Text, out secVoltage)) return;
            }
            else	// rbSource1/2 checked
            {
                if (!double.TryParse(cbSecPCC2.Text, out secVoltage)) return;
            }
            // The model, supply voltage and frequency are passed in, which is why CalcReactance
            // repeats this after a frequency or voltage change.
            CalcHarmonics calc = new CalcHarmonics(driveType, driveModel, secVoltage, isFiftyHz);
            calc.GetReactorValues(driveType, driveModel, ref heavyReactor, ref normalReactor, ref vmin, ref vmax, ref bHeavy);
            // Only the exact text "Normal" picks the normal-duty reactor; a null duty falls to the
            // heavy-duty one.
            if (driveOverload == "Normal")
            {
                if (isChecked)
                    dataGridView1.Rows[row].Cells["Column10"].Value = normalReactor;        // Recommended reactor
                else
                    dataGridView1.Rows[row].Cells["Column10"].Value = "0";
            }
            else // heavy
            {
                if (isChecked)
                    dataGridView1.Rows[row].Cells["Column10"].Value = heavyReactor;
                else
                    dataGridView1.Rows[row].Cells["Column10"].Value = "0";
            }
        }

        /// <summary>
        /// Commits each edit at once so combo and tick changes act before the cell is left, then
        /// reacts by column index: 0 type, 2 duty, 4 power, 5 qty, 6 load, 7 duty factor, 8
        /// reactor.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            CalcHarmonics xCalc = new CalcHarmonics();
            switch (dataGridView1.CurrentCell.ColumnIndex)
            {
                case 0:	// Drive type
                    string sType;
                    try
                    {
                        sType = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column1"].Value;
                        string sModel = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column2"].Value;
                        // When the model does not belong to the new type, the row is reset to that
                        // type's first model, Normal duty and 6 pulses; a blank type falls back to
                        // the first listed type.
                        if (!xCalc.TestModel(sType, sModel))
                        {
                            if (sType == null || sType == "")
                            {
                                DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)dataGridView1.Columns[0];
                                sType = col.Items[0].ToString();
                                dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column1"].Value = sType;
                            }
                            string[] modelList = xCalc.GetModelList(sType);
							cbModels.Items.Clear();
							for (int i = 0; i < modelList.Length; i++)
							{
								cbModels.Items.Add(modelList[i]);
							}
							cbModels.Text = modelList[0];
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column2"].Value = modelList[0];
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column3"].Value = "Normal";
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column4"].Value = "6";
                        }
                        FillDriveListbox();
                    }
                    catch
                    {
                        // Any exception resets the type, duty and pulses to defaults without
                        // touching the model.
                        DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)dataGridView1.Columns[0];
                        sType = col.Items[0].ToString();
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column1"].Value = sType;
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column3"].Value = "Normal";
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column4"].Value = "6";
                    }
                    // Whichever branch ran, the row's editable fields are reset for the type:
                    // Generic edits power, starting at "0", while other types edit qty, load and
                    // duty, starting at 0, 100 and 100.
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column5"].ReadOnly = (sType == "Generic") ? false : true;
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column6"].ReadOnly = (sType == "Generic") ? true : false;
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column7"].ReadOnly = (sType == "Generic") ? true : false;
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column8"].ReadOnly = (sType == "Generic") ? true : false;
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column5"].Value = (sType == "Generic") ? "0" : " ";
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column6"].Value = (sType == "Generic") ? " " : "0";
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column7"].Value = (sType == "Generic") ? " " : "100";
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column8"].Value = (sType == "Generic") ? " " : "100";
                    break;
                // Column2 is read-only; models are picked through the cbModels overlay, handled in
                // CellEnter and GetGridData.
                case 1:	// Drive mode
                    break;
                case 2:    // Heavy/normal duty
                    {
                        string dType = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column1"].Value;
                        string dModel = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column2"].Value;
                        string heavyReactor = "";
                        string normalReactor = "";
                        double vmin = 0;
                        double vmax = 0;
                        bool bHeavy = false;
                        // The duty falls back to Normal unless the model has heavy-duty reactors; a
                        // model that is not found leaves bHeavy false. The reactance cell is then
                        // refreshed and reads "0" when the reactor box is unticked.
                        xCalc.GetReactorValues(dType, dModel, ref heavyReactor, ref normalReactor, ref vmin, ref vmax, ref bHeavy);
                        if (!bHeavy)
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column3"].Value = "Normal";
                        }
                        DisplayReactanceValue((string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column9"].Value == "1",
                            dataGridView1.CurrentRow.Index);
                    }
                    break;
                case 3:    // Pulses
                    break;
                case 4:	// Hp
                    {
                        // Bad power text is replaced by "0"; the list is rebuilt either way.
                        string param = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column5"].Value;
                        try
                        {
                            if (param == null || param.Trim() == "")
                                param = "0";
                            double temp = double.Parse(param);
                        }
                        catch
                        {
                            param = "0";
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column5"].Value = param;
                        }
                        FillDriveListbox();
                    }
                    break;
                case 5:	// Qty
                    {
                        // Unlike power, a bad qty returns after resetting to "0", so the list is
                        // not rebuilt for this change.
                        string param = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column6"].Value;
                        try
                        {
                            if (param == null || param.Trim() == "")
                                param = "0";
                            int temp;
                            temp = int.Parse(param);
                        }
                        catch
                        {
                            param = "0";
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column6"].Value = param;
                            return;
                        }
                        FillDriveListbox();
                    }
                    break;
                case 6:	// Load %
                    {
                        // Load and duty factor are only checked as whole numbers; they do not feed
                        // the list box.
                        string param = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column7"].Value;
                        try
                        {
                            if (param == null || param.Trim() == "")
                                param = "0";
                            int temp = int.Parse(param);
                        }
                        catch
                        {
                            param = "0";
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column7"].Value = param;
                        }
                        break;
                    }
                case 7:	// Duty factor
                    {
                        string param = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column8"].Value;
                        try
                        {
                            if (param == null || param.Trim() == "")
                                param = "0";
                            int temp = int.Parse(param);
                        }
                        catch
                        {
                            param = "0";
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column8"].Value = param;
                        }
                        break;
                    }
                case 8:	// Reactor
                    // The first tick while bGotReactors is false switches to the reactor diagram
                    // and sends ReactorChanged(true); later ticks send nothing from here.
                    if ((string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column9"].Value == "1")
                    {
                        if (!bGotReactors)
                        {
                            bGotReactors = true;
                            ReactorChanged.Invoke(true);
                            if (rbSource1.Checked)  // Utility
                            {
                                bmUtilityNoReactor.Hide();
                                bmUtilityReactor.Show();
                                labReactor.Show();
                            }
                            else
                            {
                                if (rbSource2.Checked)	// Generator HV
                                {
                                    bmGeneratorHVNoReactor.Hide();
                                    bmGeneratorHVReactor.Show();
                                }
                                else                        // Generator LV
                                {
                                    bmGeneratorNoReactor.Hide();
                                    bmGeneratorReactor.Show();
                                }
                                labReactor.Show();
                            }
                        }
                    }
                    else // no longer need reactor
                    {
                        // Un-ticking clears the flag only when a scan finds no row still ticked;
                        // with rows 0 and 2 ticked, un-ticking row 2 leaves the reactor diagram in
                        // place.
                        bool stillNeedReactor = false;
                        for (int nCount = 0; nCount < dataGridView1.RowCount; nCount++)
                        {
                            if ((string)dataGridView1.Rows[nCount].Cells["Column9"].Value == "1")  //reactor
                            {
                                stillNeedReactor = true;
                                break;
                            }
                        }
                        if (!stillNeedReactor)
                        {
                            bGotReactors = false;
                            ReactorChanged.Invoke(false);
                            if (rbSource1.Checked)  // Utility
                            {
                                bmUtilityNoReactor.Show();
                                bmUtilityReactor.Hide();
                                labReactor.Hide();
                            }
                            else
                            {
                                if (rbSource2.Checked)	// Generator HV
                                {
                                    bmGeneratorHVNoReactor.Show();
                                    bmGeneratorHVReactor.Hide();
                                }
                                else                        // Generator LV
                                {
                                    bmGeneratorNoReactor.Show();
                                    bmGeneratorReactor.Hide();
                                }
                                labReactor.Hide();
                            }
                        }
                    }
                    // The row's reactance cell then shows the recommended value, or "0" when
                    // unticked.
                    DisplayReactanceValue((string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column9"].Value == "1",
                        dataGridView1.CurrentRow.Index);
                    break;
            }
        }

        /// <summary>
        /// Prepares the entered cell: fills a blank type with defaults, places the model overlay on
        /// Column2, and sets ReadOnly so that only the cell being entered, in a field the row's
        /// type uses, can be edited.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Mono enters the current cell while the constructor refills the type list.
            if (bInitialising) return;
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            CalcHarmonics xCalc = new CalcHarmonics();

            // Type and model columns make sure the row has a type before its model list is needed.
            if (colIndex == 0 || colIndex == 1)
            {
                DataGridViewComboBoxColumn col;
                string sType;
                col = (DataGridViewComboBoxColumn)dataGridView1.Columns[0];
                try
                {
                    sType = (string)dataGridView1.Rows[rowIndex].Cells["Column1"].Value;
                    if (sType == null || sType == "")
                    {
                        sType = col.Items[0].ToString();
                        dataGridView1.Rows[rowIndex].Cells["Column1"].Value = sType;
                        dataGridView1.Rows[rowIndex].Cells["Column3"].Value = "Normal";
                        dataGridView1.Rows[rowIndex].Cells["Column4"].Value = "6";
                        dataGridView1.Rows[rowIndex].Cells["Column5"].Value = (sType == "Generic") ? "0" : " ";
                        dataGridView1.Rows[rowIndex].Cells["Column6"].Value = (sType == "Generic") ? " " : "0";
                        dataGridView1.Rows[rowIndex].Cells["Column7"].Value = (sType == "Generic") ? " " : "100";
                        dataGridView1.Rows[rowIndex].Cells["Column8"].Value = (sType == "Generic") ? " " : "100";
                    }
                }
                catch
                {
                    sType = col.Items[0].ToString();
                    dataGridView1.Rows[rowIndex].Cells["Column1"].Value = sType;
                    dataGridView1.Rows[rowIndex].Cells["Column3"].Value = "Normal";
                    dataGridView1.Rows[rowIndex].Cells["Column4"].Value = "6";
                    dataGridView1.Rows[rowIndex].Cells["Column5"].Value = (sType == "Generic") ? "0" : " ";
                    dataGridView1.Rows[rowIndex].Cells["Column6"].Value = (sType == "Generic") ? " " : "0";
                    dataGridView1.Rows[rowIndex].Cells["Column7"].Value = (sType == "Generic") ? " " : "100";
                    dataGridView1.Rows[rowIndex].Cells["Column8"].Value = (sType == "Generic") ? " " : "100";
                }
                dataGridView1.Rows[rowIndex].Cells["Column5"].ReadOnly = (sType == "Generic") ? false : true;
                dataGridView1.Rows[rowIndex].Cells["Column6"].ReadOnly = (sType == "Generic") ? true : false;
                dataGridView1.Rows[rowIndex].Cells["Column7"].ReadOnly = (sType == "Generic") ? true : false;
                dataGridView1.Rows[rowIndex].Cells["Column8"].ReadOnly = (sType == "Generic") ? true : false;
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                 
                // Before the overlay moves, its text is written back to the row it was covering,
                // found by the same position rule as in GetGridData.
                if (cbModels.Visible)
                {
                    Point p = new Point();
                    Rectangle r = new Rectangle();
                    for (int nCount = 0; nCount < dataGridView1.RowCount; nCount++)
                    {
                        r = dataGridView1.GetCellDisplayRectangle(1, nCount, false);
                        p.X = r.X + 5;
                        p.Y = r.Y + dataGridView1.Rows[nCount].Cells["Column2"].Size.Height - 6;
                        if (cbModels.Location == p)
                        {
                            dataGridView1.Rows[nCount].Cells["Column2"].Value = cbModels.Text;
                        }
                    }
                }
                // The overlay is sized to the cell and offset 5 px right and height − 6 px down
                // from the cell's top-left; GetGridData, RowHeaderMouseClick and the loop above
                // recompute this exact point to find the row, so they all need to change together.
                if (colIndex == 1)
                {
                    int iY = dataGridView1.Rows[rowIndex].Cells["Column2"].Size.Height;
                    int iX = dataGridView1.Rows[rowIndex].Cells["Column2"].Size.Width;
                    Rectangle r = new Rectangle();
                    r = dataGridView1.GetCellDisplayRectangle(1, rowIndex, false);
                    cbModels.Height = iY;
                    cbModels.Width = iX - 1;
                    cbModels.Location = new Point(r.X + 5, r.Y + iY - 6);
                    string[] modelList = xCalc.GetModelList(sType);
                    cbModels.Items.Clear();
                    for (int i = 0; i < modelList.Length; i++)
                    {
                        cbModels.Items.Add(modelList[i]);
                    }
                    // Starts on the row's current model, so a click alone does not change it.
                    cbModels.Text = (string)dataGridView1.Rows[rowIndex].Cells["Column2"].Value;
                    cbModels.Visible = true;
                    cbModels.BringToFront();
                }
                FillDriveListbox();
            }
            // For columns past 1 the overlay is hidden without writing its text back; entering
            // column 0 has already written it back above.
            if (colIndex != 1)
                cbModels.Visible = false;

            string drType = (string)dataGridView1.Rows[rowIndex].Cells["Column1"].Value;
            // Duty cannot be edited on Generic rows.
            if (colIndex == 2 && drType == "Generic")
            {
                dataGridView1.Rows[rowIndex].Cells["Column3"].ReadOnly = true;
            }
            else
            {
                dataGridView1.Rows[rowIndex].Cells["Column3"].ReadOnly = false;
            }

            // Power is editable only while entering it on a Generic row; entering any other cell
            // of a non-Generic row blanks power to " ".
            if (colIndex == 4 && drType == "Generic")
            {
                dataGridView1.Rows[rowIndex].Cells["Column5"].ReadOnly = false;
            }
            else
            {
                if (drType != "Generic")
                    dataGridView1.Rows[rowIndex].Cells["Column5"].Value = " ";
                dataGridView1.Rows[rowIndex].Cells["Column5"].ReadOnly = true;
            }

            // Load and duty factor mirror this for non-Generic rows; on Generic rows they are
            // blanked to three spaces, which GetGridData reads as 0.
            if (colIndex == 6 && drType != "Generic")
            {
                dataGridView1.Rows[rowIndex].Cells["Column7"].ReadOnly = false;
            }
            else
            {
                if (drType == "Generic")
                    dataGridView1.Rows[rowIndex].Cells["Column7"].Value = "   ";
                dataGridView1.Rows[rowIndex].Cells["Column7"].ReadOnly = true;
            }

            if (colIndex == 7 && drType != "Generic")
            {
                dataGridView1.Rows[rowIndex].Cells["Column8"].ReadOnly = false;
            }
            else
            {
                if (drType == "Generic")
                    dataGridView1.Rows[rowIndex].Cells["Column8"].Value = "   ";
                dataGridView1.Rows[rowIndex].Cells["Column8"].ReadOnly = true;
            }

            // Sends ReactorChanged(true) again on each cell entry of a ticked row, then refreshes
            // its reactance; CurrentRow is used here, not e.RowIndex.
            if ((string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column9"].Value == "1")
            {
                ReactorChanged.Invoke(true);
                DisplayReactanceValue((string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Column9"].Value == "1",
                        dataGridView1.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Hides the overlay, as the row it covered may be gone, and rebuilds the list from the
        /// remaining rows.
        /// </summary>
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            cbModels.Visible = false;
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            FillDriveListbox();
        }

        /// <summary>
        /// Fills a new row with defaults: the first type, its first model, Normal duty, 6 pulses,
        /// zero power and qty, and 100 % load and duty.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (bCopyGrid)
            {
                return;
            }

            // Outside initialisation the row written is the one after the current row, so with row
            // 2 current, row 3 gets the defaults; while initialising it is row 0.
            int rowIndex = 0;
            if (!bInitialising)
                rowIndex = dataGridView1.CurrentRow.Index + 1;
 
            DataGridViewComboBoxColumn col;
            String sType;
            col = (DataGridViewComboBoxColumn)dataGridView1.Columns[0];
            sType = col.Items[0].ToString();
            dataGridView1.Rows[rowIndex].Cells["Column1"].Value = sType;
            CalcHarmonics xCalc = new CalcHarmonics();
            string[] modelList = xCalc.GetModelList(sType);
            dataGridView1.Rows[rowIndex].Cells["Column2"].Value = modelList[0];
            dataGridView1.Rows[rowIndex].Cells["Column3"].Value = "Normal";
            dataGridView1.Rows[rowIndex].Cells["Column4"].Value = "6";
            dataGridView1.Rows[rowIndex].Cells["Column5"].Value = "0";
            dataGridView1.Rows[rowIndex].Cells["Column6"].Value = "0";
            dataGridView1.Rows[rowIndex].Cells["Column7"].Value = "100";
            dataGridView1.Rows[rowIndex].Cells["Column8"].Value = "100";
        }

        /// <summary>
        /// Clicking a row header writes the overlay's model back to its row, hides the overlay and
        /// commits any pending edit.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (cbModels.Visible)
            {
                Point p = new Point();
                Rectangle r = new Rectangle();
                for (int nCount = 0; nCount < dataGridView1.RowCount; nCount++)
                {
                    r = dataGridView1.GetCellDisplayRectangle(1, nCount, false);
                    p.X = r.X + 5;
                    p.Y = r.Y + dataGridView1.Rows[nCount].Cells["Column2"].Size.Height - 6;
                    if (cbModels.Location == p)
                    {
                        dataGridView1.Rows[nCount].Cells["Column2"].Value = cbModels.Text;
                    }
                }
                cbModels.Visible = false;
            }
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
