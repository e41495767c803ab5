/*
 * Hosts the harmonic calculator container as the main window, turning menu commands into calls on
 * it and keeping the caption and status bar in step with its current page and file. Saving pulls
 * values from the container through its Get methods and writes them with a BinaryWriter. Opening
 * reads the same sequence with a BinaryReader and pushes it back through the Set methods. The
 * container's IsUSVersion picks which of two positional layouts is used and which extension the
 * dialogs offer. The file-name fields and the enabled state of the Save item are shared between
 * handlers: New and Open use that state to decide whether to offer saving before the container is
 * cleared, and every caption rebuild combines the page title with the short file name.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using ctlHarmCalcLib;

namespace CTHarmonicCalculator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Full path of the file last saved or opened. It stays null until then and is set back to
        /// null when an open fails, which makes Save fall back to the save dialog.
        /// </summary>
        private string saveFileName;
        /// <summary>
        /// Working directory at startup. The save and load routines set the current directory back
        /// to it after their dialogs, so relative names keep resolving from here.
        /// </summary>
        private string startFolder;
        /// <summary>
        /// Page title last reported by the container's PageFocus event, reused whenever the caption
        /// is rebuilt after a save or open.
        /// </summary>
        private string saveTitle;
        /// <summary>
        /// File name with its folder and its last four characters removed, shown between brackets
        /// in the caption. The empty string means no file is attached, and SaveDataRequest uses
        /// that to force the save dialog.
        /// </summary>
        private string saveShortFileName;
        /// <summary>
        /// Source of every user-visible string the form builds, looked up by key from the project's
        /// resources.
        /// </summary>
        ResourceManager rm = new ResourceManager("CTHarmonicCalculator.Properties.Resources", Assembly.GetExecutingAssembly());

        public MainForm()
        {
            // Must run first, because the lines below set properties on the menu items and status
            // label it creates.
            InitializeComponent();

            saveShortFileName = "";
            saveTitle = rm.GetString("StrSystemInfo");
            // Caption format used throughout: main text, page title, then the short file name in
            // brackets, which is empty here, giving a trailing "[]".
            this.Text = rm.GetString("StrMain") + saveTitle + " [" + saveShortFileName + "]";
            this.statusLabel1.Text = saveTitle;
            this.menuItemFileSaveAs.Enabled = true;
            // Save stays disabled until a file is saved or opened. New and Open read this flag to
            // decide whether to offer saving first.
            this.menuItemFileSave.Enabled = false;

            // Captured before any file dialog can run, so it records the folder the program was
            // started from.
            startFolder = Directory.GetCurrentDirectory();
            CalcHarmonics calcHarmonics = new CalcHarmonics();
            // The calculator object is created here only to ask for the user type.
            String strUser = calcHarmonics.GetUserType();
            // The options item is shown only for the "USA" user type;
            // ctlHarmCalcContainer1_OptionsEnable can change this later.
            if (strUser == "USA") menuItemHelpOptions.Visible = true;
            else menuItemHelpOptions.Visible = false;


        }
        //-------------------------------------------------------SaveDataRequest-------------------------------------------
        private void SaveDataRequest(bool bClosing)
        {
            // Two message keys: the closing prompt, and for New and Open a prompt about the data
            // about to be replaced.
            string strMessage = rm.GetString("StrSaveRequest");
            if (!bClosing) strMessage = rm.GetString("StrSaveOld");
            string strCaption = rm.GetString("StrExitCaption");
            // Only Yes saves anything. The method returns nothing, so the caller carries on
            // whichever answer is given or if the save dialog is cancelled.
            if (MessageBox.Show(strMessage, strCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool bSaveExisting = true;
                // With no short name there is no file to overwrite, so passing false makes
                // SaveHarmonicInfo show the save dialog.
                if (saveShortFileName == "") bSaveExisting = false;
                SaveHarmonicInfo(bSaveExisting);
            }
        }
        //---------------------------------------------------------SaveHarmonicInfo------------------------------------
        private void SaveHarmonicInfo(bool bSave)
        {
            // The version flag picks both the dialog's extension and which binary layout is
            // written. ReadHarmonicInfo checks the same flag, so each layout is read back only by
            // the same kind of version that wrote it.
            bool bIsUSA = ctlHarmCalcContainer1.IsUSVersion();

            // The dialog is skipped only for a plain Save with a path already known. Save As, or a
            // Save before any path exists, asks for a name.
            if ((!bSave) || (null == saveFileName))
            {

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                if (bIsUSA) saveFileDialog.Filter = "CT Harmonic Analyser files|*.hus";
                else saveFileDialog.Filter = "CT Harmonic Analyser files|*.har";
                saveFileDialog.Title = rm.GetString("StrSave");
                // Cancelling or returning an empty name leaves before the file is created, so
                // nothing on disk or in the caption changes.
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
                if (saveFileDialog.FileName == "") return;
                saveFileName = saveFileDialog.FileName;
            }
            // FileMode.Create truncates an existing file, so its old contents are gone before any
            // data is gathered or written.
            FileStream fileStream = new FileStream(saveFileName, FileMode.Create);
            int intPosA = 0, intPosB;
            while (true)
            {
                // Walks from one backslash to the next; intPosA ends one past the last backslash,
                // or stays 0 when there is none.
                intPosB = saveFileName.IndexOf('\\', intPosA);
                if (-1 == intPosB) break;
                intPosA = intPosB + 1;
            }
            // Drops the folder and the last four characters, the extension. For C:\jobs\plant.hus
            // intPosA is 8 and the length is 17, so the substring starts at 8 with length 17 - 8 -
            // 4 = 5, giving "plant".
            saveShortFileName = saveFileName.Substring(intPosA, saveFileName.Length - intPosA - 4);
            if (bIsUSA)
            {
                bool bUtility = false;
                bool bHVGenerator = false;
                bool bFiftyHz = false;
                bool bHarmonics25 = false;
                bool bGotReactors = false;
                int intCalcMethodPCC1 = 0;
                int intCalcMethodPCC2 = 0;
                double dblGenOutputLV = 0.0;
                double dblSubTransReact = 0.0;
                double dblGenOutputHV = 0.0;
                double dblEstFaultLevel = 0.0;
                double dblFaultLevelPCC1 = 0.0;
                double dblFaultLevelPCC2 = 0.0;

                double dblGeneratorRating = 0.0;
                double dblRatingPCC1 = 0.0;
                double dblImpedancePCC1 = 0.0;
                double dblImpedancePCC2 = 0.0;
                double dblRatingPCC2 = 0.0;
                double dblSecVoltsPCC1 = 0.0;
                double dblSecVoltsPCC2 = 0.0;
                double dblCableLen1 = 0.0;
                double dblCableLen2 = 0.0;
                double dblSccPCC1 = 0.0;
                double dblSccPCC2 = 0.0;
                double dblDemand1 = 0.0;
                double dblDemand2 = 0.0;
                double dblMotorLoad1 = 0.0;
                double dblMotorLoad2 = 0.0;
                double dblLinearLoad1 = 0.0;
                double dblLinearLoad2 = 0.0;
                bool bMetric = false;
                bool bPortrait = false;
                // Sized 3 by 50 to match what the write loop below emits; GetLoadData fills it
                // through its ref argument.
                double[,] pdblExistingVolts = new double[3,50];
                string[] strJobData;
                string[] strGridData;
                int intPulses1 = 0, intPulses2 = 0;

                // The container fills these locals through ref arguments in its own order. The
                // write order below follows the file layout, which differs from this order.
                ctlHarmCalcContainer1.GetUSSystemInfo(
                        ref bUtility,
                        ref bHVGenerator,
                        ref bFiftyHz,
                        ref bHarmonics25,
                        ref bGotReactors,
                        ref dblGeneratorRating,
                        ref dblGenOutputHV,
                        ref dblGenOutputLV,
                        ref dblSubTransReact,
                        ref dblEstFaultLevel,
                        ref intCalcMethodPCC1,
                        ref intCalcMethodPCC2,
                        ref dblFaultLevelPCC1,
                        ref dblFaultLevelPCC2,
                        ref dblRatingPCC1,
                        ref dblRatingPCC2,
                        ref dblImpedancePCC1,
                        ref dblImpedancePCC2,
                        ref dblSecVoltsPCC1,
                        ref dblSecVoltsPCC2,
                        ref dblSccPCC1,
                        ref dblSccPCC2,
                        ref dblCableLen1,
                        ref dblCableLen2);
                // Job and grid lines arrive as string arrays; their lengths become the counts
                // written ahead of the strings.
                strJobData = ctlHarmCalcContainer1.GetJobData();
                strGridData = ctlHarmCalcContainer1.GetGridData();

                // Metric and portrait options are saved only in the US layout; the other layout
                // has no place for them.
                ctlHarmCalcContainer1.GetOptions(ref bMetric, ref bPortrait);


                bool bCalcMethod1 = false;
                bool bCalcMethod2 = false;


                // Demand, load, method and pulse values come from a separate call from the system
                // values, but they go into the same fixed-size block of the file.
                ctlHarmCalcContainer1.GetLoadData(
                        ref dblMotorLoad1,
                        ref dblMotorLoad2,
                        ref dblLinearLoad1,
                        ref dblLinearLoad2,
                        ref dblDemand1,
                        ref dblDemand2,
                        ref bCalcMethod1,
                        ref bCalcMethod2,
                        ref intPulses1,
                        ref intPulses2,
                        ref pdblExistingVolts);
                // Write out data
                BinaryWriter fout = new BinaryWriter(fileStream);
                // The US layout is positional with no field names: 5 booleans, 5 doubles, the two
                // calculation-method ints, 18 more doubles, then 2 booleans, 2 ints and 2 booleans,
                // which comes to 209 bytes. ReadHarmonicInfo reads the same fields in the same
                // order. Any change here must be mirrored there, or existing files will load into
                // the wrong fields.
                fout.Write(bUtility);
                fout.Write(bHVGenerator);
                fout.Write(bFiftyHz);
                fout.Write(bHarmonics25);
                fout.Write(bGotReactors);
                fout.Write(dblGeneratorRating);
                fout.Write(dblGenOutputHV);
                fout.Write(dblGenOutputLV);
                fout.Write(dblSubTransReact);
                fout.Write(dblEstFaultLevel);
                fout.Write(intCalcMethodPCC1);
                fout.Write(intCalcMethodPCC2);
                fout.Write(dblFaultLevelPCC1);
                fout.Write(dblFaultLevelPCC2);
                fout.Write(dblRatingPCC1);
                fout.Write(dblRatingPCC2);
                fout.Write(dblImpedancePCC1);
                fout.Write(dblImpedancePCC2);
                fout.Write(dblSecVoltsPCC1);
                fout.Write(dblSecVoltsPCC2);
                fout.Write(dblSccPCC1);
                fout.Write(dblSccPCC2);
                fout.Write(dblCableLen1);
                fout.Write(dblCableLen2);
                fout.Write(dblDemand1);
                fout.Write(dblDemand2);
                fout.Write(dblMotorLoad1);
                fout.Write(dblMotorLoad2);
                fout.Write(dblLinearLoad1);
                fout.Write(dblLinearLoad2);
                fout.Write(bCalcMethod1);
                fout.Write(bCalcMethod2);
                fout.Write(intPulses1);
                fout.Write(intPulses2);
                fout.Write(bMetric);
                fout.Write(bPortrait);
                // The existing levels are always 3 rows by 50 columns, written row by row. That is
                // 150 doubles or 1200 bytes, so the two string counts sit at byte 1409 and the strings
                // start at byte 1417.
                for (int intRow = 0; intRow < 3; intRow++)
                {
                    for (int intCol = 0; intCol < 50; intCol++)
                    {
                        fout.Write(pdblExistingVolts[intRow, intCol]);
                    }
                }
                // Both counts come before either list, so the reader can size both arrays before
                // reading any string. BinaryWriter gives each string a length prefix, so the
                // strings need no separator.
                fout.Write(strGridData.Length);
                fout.Write(strJobData.Length);
                for (int i = 0; i < strGridData.Length; i++)
                {
                    fout.Write(strGridData[i]);
                }
                for (int i = 0; i < strJobData.Length; i++)
                {
                    fout.Write(strJobData[i]);
                }
                // Closing the writer also closes the file stream it wraps, and closing the stream
                // again does no harm.
                fout.Close();
                fileStream.Close();


            }
            else
            {
                bool bUtility = false;
                bool bFiftyHz = false;
                bool bHarmonics25 = false;
                bool bPCC1 = false;
                bool bGotReactors = false;
                double dblPrimaryVoltage = 0.0;
                double dblSecondaryVoltage = 0.0;
                double dblGeneratorRating = 0.0;
                double dblSubTransReact = 0.0;
                double dblEstFaultLevel = 0.0;
                double dblFaultLevel = 0.0;
                double dblDemand = 0.0;
                string[] strJobData;
                string[] strGridData;
                int intPulses = 0;
                // GetSystemInfo fills the first eleven values; demand and pulse count come from
                // their own calls below.
                ctlHarmCalcContainer1.GetSystemInfo(
                        ref bUtility,
                        ref bFiftyHz,
                        ref bHarmonics25,
                        ref bPCC1,
                        ref dblPrimaryVoltage,
                        ref dblSecondaryVoltage,
                        ref dblGeneratorRating,
                        ref dblSubTransReact,
                        ref dblEstFaultLevel,
                        ref dblFaultLevel,
                        ref bGotReactors);
                strJobData = ctlHarmCalcContainer1.GetJobData();
                strGridData = ctlHarmCalcContainer1.GetGridData();
                dblDemand = ctlHarmCalcContainer1.GetDemand();
                intPulses = ctlHarmCalcContainer1.GetPulseNo();

                // Non-US layout: 5 booleans, 6 doubles, the two string counts, the grid strings,
                // the job strings, then demand as a double and the pulse count as an int. The
                // counts sit at byte 53 and the strings start at byte 61.
                BinaryWriter fout = new BinaryWriter(fileStream);
                fout.Write(bUtility);
                fout.Write(bFiftyHz);
                fout.Write(bHarmonics25);
                fout.Write(bPCC1);
                // bGotReactors is the last argument of GetSystemInfo but the fifth field in the
                // file; ReadHarmonicInfo reads it back fifth.
                fout.Write(bGotReactors);
                fout.Write(dblPrimaryVoltage);
                fout.Write(dblSecondaryVoltage);
                fout.Write(dblGeneratorRating);
                fout.Write(dblSubTransReact);
                fout.Write(dblEstFaultLevel);
                fout.Write(dblFaultLevel);
                fout.Write(strGridData.Length);
                fout.Write(strJobData.Length);
                for (int i = 0; i < strGridData.Length; i++)
                {
                    fout.Write(strGridData[i]);
                }
                for (int i = 0; i < strJobData.Length; i++)
                {
                    fout.Write(strJobData[i]);
                }
                // Unlike the US layout, demand and pulses follow the variable-length strings, so a
                // reader can reach them only after reading every string.
                fout.Write(dblDemand);
                fout.Write(intPulses);
                fout.Close();
                fileStream.Close();
            }
            // The current directory goes back to the startup folder after any save dialog.
            Directory.SetCurrentDirectory(startFolder);
            // This confirmation appears for every completed save, including a plain Save that
            // showed no dialog.
            MessageBox.Show(rm.GetString("StrSaved"), rm.GetString("StrAppName"));
            // After any completed save the Save item is on and the caption shows the new short
            // name.
            this.menuItemFileSave.Enabled = true;
            this.Text = rm.GetString("StrMain") + saveTitle + " [" + saveShortFileName + "]";


        }
        /// <summary>
        /// Returns true only when a file was chosen, read in full and handed to the container. It
        /// returns false on cancel, on an empty name or on a read error, and menuItemFileOpen_Click
        /// then sets saveFileName to null.
        /// </summary>
        private bool ReadHarmonicInfo()
        {
            bool bIsUSA = ctlHarmCalcContainer1.IsUSVersion();
            OpenFileDialog openFileDialog = new OpenFileDialog();

            if (bIsUSA) openFileDialog.Filter = "CT Harmonic Analyser files|*.hus";
            else openFileDialog.Filter = "CT Harmonic Analyser files|*.har";
            openFileDialog.Title = rm.GetString("StrLoad");
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                Directory.SetCurrentDirectory(startFolder);
                return false;
            }
            if (openFileDialog.FileName != "")
            {
                // Both name fields are set before any data is read. If reading then fails, the
                // caller clears saveFileName, but saveShortFileName keeps the new name while the
                // caption still shows the old one.
                saveFileName = openFileDialog.FileName;
                int intPosA = 0, intPosB;
                while (true)
                {
                    intPosB = saveFileName.IndexOf('\\', intPosA);
                    if (-1 == intPosB) break;
                    intPosA = intPosB + 1;
                }
                saveShortFileName = saveFileName.Substring(intPosA, saveFileName.Length - intPosA - 4);

                // Opened read-only; each branch below closes it on both the success path and the
                // failure path.
                FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                if (bIsUSA)
                {
                    bool bUtility = false;
                    bool bHVGenerator = false;
                    bool bFiftyHz = false;
                    bool bHarmonics25 = false;
                    bool bGotReactors = false;
                    int intCalcMethodPCC1 = 0;
                    int intCalcMethodPCC2 = 0;
                    double dblGenOutputLV = 0.0;
                    double dblSubTransReact = 0.0;
                    double dblGenOutputHV = 0.0;
                    double dblEstFaultLevel = 0.0;
                    double dblFaultLevelPCC1 = 0.0;
                    double dblFaultLevelPCC2 = 0.0;

                    double dblGeneratorRating = 0.0;
                    double dblRatingPCC1 = 0.0;
                    double dblImpedancePCC1 = 0.0;
                    double dblImpedancePCC2 = 0.0;
                    double dblRatingPCC2 = 0.0;
                    double dblSecVoltsPCC1 = 0.0;
                    double dblSecVoltsPCC2 = 0.0;
                    double dblCableLen1 = 0.0;
                    double dblCableLen2 = 0.0;
                    double dblSccPCC1 = 0.0;
                    double dblSccPCC2 = 0.0;
                    double dblDemand1 = 0.0;
                    double dblDemand2 = 0.0;
                    double dblMotorLoad1 = 0.0;
                    double dblMotorLoad2 = 0.0;
                    double dblLinearLoad1 = 0.0;
                    double dblLinearLoad2 = 0.0;
                    bool bCalcMethod1 = false;
                    bool bCalcMethod2 = false;
                    bool bMetric = false;
                    bool bPortrait = false;
                    double[,] pdblExistingVolts = new double[3, 50];
                    string[] pJobData;
                    string[] pGridData;
                    int intPulses1, intPulses2;
                    int intGridLines, intJobLines;
                    BinaryReader fin = new BinaryReader(fileStream);
                    // An exception while reading, such as reaching the end of a short file, lands
                    // in the catch below. The container's Set calls are inside this try too, so an
                    // exception from them gets the same message.
                    try
                    {
                        bUtility = fin.ReadBoolean();
                        bHVGenerator = fin.ReadBoolean();
                        bFiftyHz = fin.ReadBoolean();
                        bHarmonics25 = fin.ReadBoolean();
                        bGotReactors = fin.ReadBoolean();
                        dblGeneratorRating = fin.ReadDouble();
                        dblGenOutputHV = fin.ReadDouble();
                        dblGenOutputLV = fin.ReadDouble();
                        dblSubTransReact = fin.ReadDouble();
                        dblEstFaultLevel = fin.ReadDouble();
                        intCalcMethodPCC1 = fin.ReadInt32();
                        intCalcMethodPCC2 = fin.ReadInt32();
                        dblFaultLevelPCC1 = fin.ReadDouble();
                        dblFaultLevelPCC2 = fin.ReadDouble();
                        dblRatingPCC1 = fin.ReadDouble();
                        dblRatingPCC2 = fin.ReadDouble();
                        dblImpedancePCC1 = fin.ReadDouble();
                        dblImpedancePCC2 = fin.ReadDouble();
                        dblSecVoltsPCC1 = fin.ReadDouble();
                        dblSecVoltsPCC2 = fin.ReadDouble();
                        dblSccPCC1 = fin.ReadDouble();
                        dblSccPCC2 = fin.ReadDouble();
                        dblCableLen1 = fin.ReadDouble();
                        dblCableLen2 = fin.ReadDouble();
                        dblDemand1 = fin.ReadDouble();
                        dblDemand2 = fin.ReadDouble();
                        dblMotorLoad1 = fin.ReadDouble();
                        dblMotorLoad2 = fin.ReadDouble();
                        dblLinearLoad1 = fin.ReadDouble();
                        dblLinearLoad2 = fin.ReadDouble();

                        bCalcMethod1 = fin.ReadBoolean();
                        bCalcMethod2 = fin.ReadBoolean();
                        intPulses1 = fin.ReadInt32();
                        intPulses2 = fin.ReadInt32();
                        bMetric = fin.ReadBoolean();
                        bPortrait = fin.ReadBoolean();
                        for (int intRow = 0; intRow < 3; intRow++)
                        {
                            for (int intCol = 0; intCol < 50; intCol++)
                            {
                                pdblExistingVolts[intRow, intCol] = fin.ReadDouble();
                            }
                        }
                        // The counts come straight from the file and size the arrays. Grid lines
                        // are read before job lines, matching the write order.
                        intGridLines = fin.ReadInt32();
                        intJobLines = fin.ReadInt32();
                        pGridData = new string[intGridLines];
                        pJobData = new string[intJobLines];
                        for (int i = 0; i < intGridLines; i++)
                        {
                            pGridData[i] = fin.ReadString();
                        }
                        for (int i = 0; i < intJobLines; i++)
                        {
                            pJobData[i] = fin.ReadString();
                        }
                        // The directory reset happens only after every field has been read, just
                        // before the container is updated.
                        Directory.SetCurrentDirectory(startFolder);
                        // The argument order here follows SetUSSystemInfo, not the file. The
                        // calculation methods and the PCC1 and PCC2 fault levels come last here
                        // although they were read near the start.
                        ctlHarmCalcContainer1.SetUSSystemInfo(
                                    bUtility,
                                    bHVGenerator,
                                    bFiftyHz,
                                    bHarmonics25,
                                    bGotReactors,
                                    dblGeneratorRating,
                                    dblGenOutputHV,
                                    dblGenOutputLV,
                                    dblSubTransReact,
                                    dblEstFaultLevel,
                                    dblRatingPCC1,
                                    dblRatingPCC2,
                                    dblImpedancePCC1,
                                    dblImpedancePCC2,
                                    dblSecVoltsPCC1,
                                    dblSecVoltsPCC2,
                                    dblSccPCC1,
                                    dblSccPCC2,
                                    dblCableLen1,
                                    dblCableLen2,
                                    dblDemand1,
                                    dblDemand2,
                                    dblMotorLoad1,
                                    dblMotorLoad2,
                                    dblLinearLoad1,
                                    dblLinearLoad2,
                                    bCalcMethod1,
                                    bCalcMethod2,
                                    intPulses1,
                                    intPulses2,
                                    intCalcMethodPCC1,
                                    intCalcMethodPCC2,
                                    dblFaultLevelPCC1,
                                    dblFaultLevelPCC2);
                        // The existing levels, job lines, grid lines and options are applied after
                        // the system info, in this order.
                        ctlHarmCalcContainer1.SetExistingLevels(pdblExistingVolts);
                        ctlHarmCalcContainer1.SetJobData(pJobData);
                        ctlHarmCalcContainer1.SetGridData(pGridData);
                        ctlHarmCalcContainer1.SetOptions(bMetric, bPortrait);


                    }
                    catch
                    {
                        // If one of the Set calls was what failed, the container may already hold
                        // part of the new values when this message appears.
                        MessageBox.Show(rm.GetString("StrBadFile"), rm.GetString("StrAppName"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fin.Close();
                        fileStream.Close();
                        Directory.SetCurrentDirectory(startFolder);
                        return false;
                    }
                    fin.Close();
                    fileStream.Close();
                }
                else
                {
                    bool bUtility = false;
                    bool bFiftyHz = false;
                    bool bHarmonics25 = false;
                    bool bPCC1 = false;
                    bool bGotReactors = false;
                    double dblPrimaryVoltage = 0.0;
                    double dblSecondaryVoltage = 0.0;
                    double dblGeneratorRating = 0.0;
                    double dblSubTransReact = 0.0;
                    double dblEstFaultLevel = 0.0;
                    double dblFaultLevel = 0.0;
                    double dblDemand = 0.0;
                    string[] strJobData;
                    string[] strGridData;
                    int intPulses = 0;

                    // Reads the non-US layout field by field in the order SaveHarmonicInfo writes
                    // it.
                    BinaryReader fin = new BinaryReader(fileStream);
                    try
                    {
                        bUtility = fin.ReadBoolean();
                        bFiftyHz = fin.ReadBoolean();
                        bHarmonics25 = fin.ReadBoolean();
                        bPCC1 = fin.ReadBoolean();
                        bGotReactors = fin.ReadBoolean();
                        dblPrimaryVoltage = fin.ReadDouble();
                        dblSecondaryVoltage = fin.ReadDouble();
                        dblGeneratorRating = fin.ReadDouble();
                        dblSubTransReact = fin.ReadDouble();
                        dblEstFaultLevel = fin.ReadDouble();
                        dblFaultLevel = fin.ReadDouble();
                        // Both counts are read before either list, so both arrays are sized before
                        // any string is read.
                        int intGridCnt = fin.ReadInt32();
                        int intJobCnt = fin.ReadInt32();
                        strGridData = new string[intGridCnt];
                        strJobData = new string[intJobCnt];
                        for (int i = 0; i < intGridCnt; i++)
                        {
                            strGridData[i] = fin.ReadString();
                        }
                        for (int i = 0; i < intJobCnt; i++)
                        {
                            strJobData[i] = fin.ReadString();
                        }
                        // Demand and pulse count come after the strings, so they are read last.
                        dblDemand = fin.ReadDouble();
                        intPulses = fin.ReadInt32();
                        Directory.SetCurrentDirectory(startFolder);
                        // On the save side demand and pulses come from GetDemand and GetPulseNo,
                        // but here they go back through this single call with the system fields.
                        ctlHarmCalcContainer1.SetSystemInfo(
                                        bUtility,
                                        bFiftyHz,
                                        bHarmonics25,
                                        bPCC1,
                                        dblPrimaryVoltage,
                                        dblSecondaryVoltage,
                                        dblGeneratorRating,
                                        dblSubTransReact,
                                        dblEstFaultLevel,
                                        dblFaultLevel,
                                        bGotReactors,
                                        dblDemand,
                                        intPulses);

                        ctlHarmCalcContainer1.SetJobData(strJobData);
                        ctlHarmCalcContainer1.SetGridData(strGridData);
                    }
                    catch
                    {
                        MessageBox.Show(rm.GetString("StrBadFile"), rm.GetString("StrAppName"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fin.Close();
                        fileStream.Close();
                        Directory.SetCurrentDirectory(startFolder);
                        return false;
                    }
                    fin.Close();
                    fileStream.Close();
                }
                // The caption is updated only after a full read, using the short name set before
                // reading.
                this.Text = rm.GetString("StrMain") + saveTitle + " [" + saveShortFileName + "]";


                return true;
            }
            // Reached when the dialog returns OK with an empty file name.
            Directory.SetCurrentDirectory(startFolder);
            return false;

        }
        #region Event Handlers routines
        /// <summary>
        /// The container raises this when its page changes. The title is stored so later caption
        /// rebuilds after a save or open keep showing the current page.
        /// </summary>
        private void ctlHarmCalcContainer1_PageFocus(string strTitle)
        {
            saveTitle = strTitle;
            this.Text = rm.GetString("StrMain") + strTitle + " [" + saveShortFileName + "]";
            this.statusLabel1.Text = strTitle;

        }

        /// <summary>
        /// The container decides when printing applies; this only passes that on to the Print item.
        /// </summary>
        private void ctlHarmCalcContainer1_PrintEnable(bool enable)
        {
            this.menuItemPrint.Enabled = enable;
        }

        /// <summary>
        /// Overrides the visibility the constructor chose from the user type.
        /// </summary>
        private void ctlHarmCalcContainer1_OptionsEnable(bool enable)
        {
            this.menuItemHelpOptions.Visible = enable;
        }

        private void menuItemFileNew_Click(object sender, EventArgs e)
        {
            // Saving is offered only when Save is enabled, that is after a save or open. A form
            // never tied to a file is cleared without asking.
            if (this.menuItemFileSave.Enabled)
            {
                SaveDataRequest(false);
            }
            this.menuItemFileSaveAs.Enabled = true;
            this.menuItemFileSave.Enabled = false;
            // Clearing happens whatever the user answered, even if the save dialog was cancelled.
            ctlHarmCalcContainer1.ClearSystemInfo();
            saveShortFileName = "";
            // Uses the resource title rather than saveTitle, and leaves saveFileName at its old
            // path. The empty short name then makes a later save prompt ask for a file name.
            this.Text = rm.GetString("StrMain") + rm.GetString("StrSystemInfo") + " [" + saveShortFileName + "]";

        }

        private void menuItemFileOpen_Click(object sender, EventArgs e)
        {
            if (this.menuItemFileSave.Enabled)
            {
                SaveDataRequest(false);
            }

            // Both items are enabled before the outcome of the open is known, so they stay on
            // after a cancel or a failure as well.
            this.menuItemFileSave.Enabled = true;
            this.menuItemFileSaveAs.Enabled = true;
            // The control is cleared before the file dialog opens, so a cancelled or failed open
            // leaves the form cleared. Save then asks for a name rather than writing the cleared
            // form over the last file.
            ctlHarmCalcContainer1.ClearSystemInfo();
            if (!ReadHarmonicInfo()) saveFileName = null;
        }

        private void menuItemFileSave_Click(object sender, EventArgs e)
        {
            // Passing true reuses saveFileName when it is set; SaveHarmonicInfo still shows the
            // dialog if it is null.
            SaveHarmonicInfo(true);
        }

        private void menuItemFileSaveAs_Click(object sender, EventArgs e)
        {
            // Always asks for a name, and the chosen path replaces saveFileName for later Saves.
            SaveHarmonicInfo(false);
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            // All printing is done by the container.
            ctlHarmCalcContainer1.PrintTheResults();
        }

        private void menuItemFileExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Exit goes through the same save prompt as closing the
            // window any other way.
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks on every close, whatever the state of Save. It never sets e.Cancel, so the
            // window closes after Yes, after No, and after a cancelled save dialog.
            SaveDataRequest(true);
        }

        private void menuItemHelpAbout_Click(object sender, EventArgs e)
        {
            // Assembly.ToString gives the full display name, "name, Version=a.b.c.d, Culture=...,
            // PublicKeyToken=...", which the lines below cut apart.
            String strAppInfo = Assembly.GetExecutingAssembly().ToString();
            int intPos1 = strAppInfo.IndexOf(",") + 1;
            int intPos2 = strAppInfo.IndexOf(",", intPos1);
            // Text between the first two commas, for example " Version=a.b.c.d", with its leading
            // space kept.
            String strVersion = strAppInfo.Substring(intPos1, intPos2 - intPos1);
            intPos2 = strVersion.IndexOf(".") + 1;
            intPos1 = strVersion.IndexOf(".", intPos2) + 1;
            int intPos3 = strVersion.IndexOf(".", intPos1);
            // Cuts just before the third dot, so " Version=a.b.c.d" becomes " Version=a.b.c". That
            // text, including the word Version, is what the about box gets.
            string strNewVersion = strVersion.Substring(0, intPos3);

            // The about box is told whether this is the US version; what it shows for each is
            // decided there.
            HarmCalAboutBox hcAbout = new HarmCalAboutBox(ctlHarmCalcContainer1.IsUSVersion());
            hcAbout.SetVersion(strNewVersion);
            hcAbout.ShowDialog();
        }

        private void menuItemHelpWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                // If the browser cannot be started, the exception is caught and the no-file
                // message is shown instead.
                Process.Start(@"IExplore.exe", rm.GetString("StrWebsite"));
            }
            catch
            {
                MessageBox.Show(rm.GetString("StrErrorNoFile"));
            }
        }

        private void menuItemAppNotes_Click(object sender, EventArgs e)
         {
             // The flag chooses which of the two notes PDFs is opened.
             bool bIsUSA = ctlHarmCalcContainer1.IsUSVersion();
            try
            {
                // The PDF is opened by relative name, so it is looked up in the current directory,
                // which the file routines reset to startFolder. Process.Start hands it to the
                // shell's associated viewer. Mono's shell cannot open a document on Linux, so there
                // xdg-open hands it to the viewer.
                string notes = bIsUSA ? @"Harm6cal 0110.pdf" : @"Harm6cal 0100.pdf";
                if (Environment.OSVersion.Platform != PlatformID.Unix) Process.Start(notes);
                else if (File.Exists(notes)) Process.Start("xdg-open", "\"" + notes + "\"");
                else throw new FileNotFoundException(notes);
            }
            catch
            {
                // A missing file and a failed start end in this same message.
                MessageBox.Show(rm.GetString("StrErrorNoFile"));
            }
        }

        /// <summary>
        /// Options are read from the container, edited in a modal dialog and written back only on
        /// OK; any other result leaves them unchanged.
        /// </summary>
        private void menuItemHelpOptions_Click(object sender, EventArgs e)
        {
            bool bMetric=false, bPortrait=false;
            ctlHarmCalcContainer1.GetOptions(ref bMetric, ref bPortrait);
            DlgOptions dlgOptions = new DlgOptions(bMetric, bPortrait);
            dlgOptions.ShowDialog();
            if (dlgOptions.DialogResult == DialogResult.OK)
            {
                bMetric = dlgOptions.IsMetric();
                bPortrait = dlgOptions.IsPortrait();
                ctlHarmCalcContainer1.SetOptions(bMetric, bPortrait);


            }

        }
        private void MainForm_Layout(object sender, LayoutEventArgs e)
        {
            // Gives the container the height between the menu and status strips, plus the full
            // client width. A 600-pixel client area with a 24-pixel menu and a 22-pixel status
            // strip leaves 554. This runs on every layout pass, so resizing the window resizes the
            // container.
            ctlHarmCalcContainer1.ResizeControls(this.ClientRectangle.Height - menuStrip1.Height - statusStrip1.Height,
                                                 this.ClientRectangle.Width );
        }

        #endregion
    }
}
