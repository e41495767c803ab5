/*
 * Estimates the harmonic currents and voltages that one or more drives put on a supply, using
 * drive data, pulse multipliers and limit tables read from harmdrives.xml in the working
 * directory. Each lookup method opens its own read-only stream on that file and walks it forward
 * with an XmlReader, so the order of elements in the file matters. The long constructor stores the
 * operating point and fills the rated power and reactor voltage range. GetHarmonicData must then
 * load the per-model factors before GetBasicCalculatedData turns them into currents and PCC
 * voltages. GetBasicCalculatedData adds its results into caller-supplied arrays, so several drives
 * can be summed. The limit methods return separate tables to compare against those results.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.IO;
using System.Drawing.Printing;
using System.Xml;

namespace ctlHarmCalcLib
{
    /// <summary>
    /// This class encapsulates the harmonics calculation in the product selector 
    /// </summary>
    public class CalcHarmonics
    {
        /// <summary>
        /// driveType and driveModel are matched by exact, case-sensitive string equality against
        /// attributes in harmdrives.xml.
        /// </summary>
        private string driveType = "";
        private string driveModel = "";
        private double driveVoltage;
        /// <summary>
        /// GetBasicCalculatedData picks the pulseFilter row as (noPulses / 6) - 1 by integer
        /// division. So 6, 12, 18 and 24 give rows 0 to 3, and only values from 6 to 29 land inside
        /// the four rows.
        /// </summary>
        private int noPulses;
        private int qtyDrives;
        /// <summary>
        /// Only the sign matters in the calculation: above zero selects reactor data marked
        /// used="Y", and zero selects data marked "N".
        /// </summary>
        private int reactance;
        /// <summary>
        /// Holds kW once the long constructor has converted it. Zero turns off the scaling of the
        /// fundamental by power / ratedPower.
        /// </summary>
        private double power;
        private bool isMetric;
        /// <summary>
        /// Ranges from 0 to 100. Above 50 it interpolates between full-load and half-load data; at
        /// or below 50 it interpolates between half-load and low-load data.
        /// </summary>
        private double percentLoad;
        /// <summary>
        /// Multiplies only the fundamental, as percentDuty / 100. The harmonics follow it because
        /// they are derived from the fundamental.
        /// </summary>
        private double percentDuty;
        private bool isNormalDuty;
        /// <summary>
        /// When set, the RMS sums in GetBasicCalculatedData stop at order 25 instead of running to
        /// 49.
        /// </summary>
        private bool calc25Harmonics;
        /// <summary>
        /// Chooses supplyFrequency in the two constructors that take it. The default constructor
        /// sets this flag and 50 Hz directly.
        /// </summary>
        private bool isFiftyHz;
        private double supplyFrequency; //50 or 60Hz supply frequency
        private double primaryVoltage; //primary voltage for xfmr, in kV, used for G5/4 calc
        private double faultLevel; //in MVA, used for G5/4 calc
        /// <summary>
        /// GetRatedPower fills this from the model's rated attribute. It stays 0 when the model or
        /// the attribute is missing, which disables the power scaling in the calculation.
        /// </summary>
        private double ratedPower; //rated power for selected drive

        private double rmsCurrentFL=0.0; //full load to 50% load, for 6/12/18 pulse
        private double rmsCurrentHL=0.0; //50% to 0% load, for 6/12/18 pulse
        private double rmsCurrentNL=0.0; //low load for all
        private double thdPercentFL=0.0;
        private double thdPercentHL=0.0;
        private double thdPercentNL=0.0;

        /// <summary>
        /// These arrays are indexed by harmonic order. Index 1 is the fundamental as a current, and
        /// higher indexes are percentages of it. GetHarmonicData fills each slot from the num
        /// attribute of an XML element.
        /// </summary>
        private double[] harmArrayFL=null; //the factors of the harmonics at full load to 50% load
        private double[] harmArrayHL=null; //the factors of the harmonics at 50% load to 0% load
        private double[] harmArrayNL=null; //low load factors of the harmonics
        /// <summary>
        /// The row is the pulse group and the column is the harmonic order. It multiplies both the
        /// fundamental and each harmonic.
        /// </summary>
        private double[,] pulseFilter=null; //the multipliers to adjust for no of pulses

        /// <summary>
        /// Recomputed from voltmin and voltmax on every pass of the loop in GetBasicCalculatedData.
        /// </summary>
        private double xformRatio=0.0; //ratio of rated series reactor V to derisked drive voltage
        private double voltmin=0.0; //minimum loaded drive voltage for drive/reactor combo
        private double voltmax=0.0; //maximum loaded drive voltage for drive/reactor combo

        /// <summary>
        /// These hold this drive's own results from the last GetBasicCalculatedData call, before
        /// they are added into the caller's running totals.
        /// </summary>
        private double[] harmCurrentLV = null; //the calculated harmonic current on the LV side
        private double[] harmCurrentMVHV=null; //the calculated current for MV and HV sides
        private double[] harmVoltagePCC=null; //the calculated harmonic voltage at the PCC

        /// <summary>
        /// Supplies the StrError1 text that the list methods return when harmdrives.xml cannot be
        /// opened or read.
        /// </summary>
        ResourceManager rm = new ResourceManager("ctlHarmCalcLib.Properties.Resources", Assembly.GetExecutingAssembly());

        /// <summary>
        /// initiates the class with default values
        /// </summary>
        public CalcHarmonics()
        {
            // Sets defaults without reading harmdrives.xml. The harmonic, pulse and result arrays
            // stay null, so GetHarmonicData and GetBasicCalculatedData need an instance built by
            // the long constructor.
            driveType = "ALL";
            driveModel = "ALL";
            driveVoltage = 400.0;
            noPulses = 6;
            qtyDrives = 1;
            reactance = 0;
            power = 0.0;
            isMetric = false;
            percentLoad = 100.0;
            percentDuty = 100.0;
            isNormalDuty = true;
            calc25Harmonics = true;
            isFiftyHz = true;
            supplyFrequency = 50.0;
            faultLevel = 10.0;
            primaryVoltage = 11.0;
            ratedPower = 0.0;
        }

        /// <summary>
        /// A read in case drive details need to be shown
        /// </summary>
        public CalcHarmonics(string driveType, string driveModel, double driveVoltage, bool isFiftyHz)
        {
            // Like the default constructor, this leaves the working arrays null and voltmin and
            // voltmax at 0. It suits the lookup methods: GetReactorValues scales by the
            // driveVoltage and supplyFrequency set here.
            this.driveType = driveType;
            this.driveModel = driveModel;
            this.driveVoltage = driveVoltage;
            this.isFiftyHz = isFiftyHz; //use to select relevant data
            if (isFiftyHz) supplyFrequency = 50.0; else supplyFrequency = 60.0;
            noPulses = 6;
            qtyDrives = 1;
            power = 0.0;
            isMetric = false;
            percentLoad = 100.0;
            percentDuty = 100.0;
            reactance = 0;
            isNormalDuty = true;
            calc25Harmonics = true;
            faultLevel = 10.0;
            primaryVoltage = 11.0;
            ratedPower = 0.0;            
        }

        /// <summary>
        /// Data is read at creation from XML, based on drive type and model, then combined with the
        /// pulse numbers, Normal/Counter/HD, percent load from 0%-100%, to build a full pulse array
        /// </summary>
        public CalcHarmonics(string driveType, string driveModel, double driveVoltage, int noPulses, int qty, int pctLoad, int pctDuty, int reactance, bool isNormal, bool calc25, bool isFiftyHz, double faultLevel, double primaryVoltage, double powerHP, bool bMetric)
        {
            // Stores the operating point, reads the rated power and reactor voltage range from the
            // file, and allocates every array the calculation needs. GetHarmonicData still has to
            // be called to fill those arrays.
            this.driveType = driveType;
            this.driveModel = driveModel;
            this.driveVoltage = driveVoltage;
            this.noPulses = noPulses;
            qtyDrives = qty;
            percentLoad = pctLoad;
            percentDuty = pctDuty;
            this.reactance = reactance;
            isNormalDuty = isNormal;
            calc25Harmonics = calc25;
            this.isFiftyHz = isFiftyHz;
            if(isFiftyHz) supplyFrequency = 50.0; else supplyFrequency = 60.0;
            this.faultLevel = faultLevel;
            this.primaryVoltage = primaryVoltage;
            isMetric = bMetric;
            // Power arrives in hp unless bMetric is set. For example, 10 hp gives 10 × 0.746 /
            // 0.96 ≈ 7.77 kW, the figure later set against the model's rated kW.
            if (!isMetric) power = powerHP * 0.746 / 0.96;//convert hp to kW and inc. efficiency
            else power = powerHP;

            ratedPower = 0.0;
            // The boolean result is ignored. A missing model leaves ratedPower at 0, and so does
            // an unreadable file, since the field was just zeroed. Either way the power scaling is
            // later skipped.
            GetRatedPower(driveType, driveModel, ref ratedPower);

            rmsCurrentFL = 0.0; //default to overwrite erroneous values
            rmsCurrentHL = 0.0;
            rmsCurrentNL = 0.0;
            thdPercentFL = 0.0;
            thdPercentHL = 0.0;
            thdPercentNL = 0.0;
            // Fifty slots hold harmonic orders 0 to 49. Every num attribute read into these arrays
            // must be below 50, or the store throws.
            harmArrayFL = new double[50];
            harmArrayHL = new double[50];
            harmArrayNL = new double[50];
            pulseFilter = new double[4, 50]; //first number variable for future development
            string dummystr="";
            bool dummybool=false;
            xformRatio = 0.0;
            voltmin = 0.0;
            voltmax = 0.0;
            // Only voltmin and voltmax are kept here. The reactor strings and the heavy-duty flag
            // go into throwaway locals, and one string variable is passed for both string
            // arguments. When the model is not found, both voltages remain 0.
            GetReactorValues(driveType, driveModel, ref dummystr, ref dummystr, ref voltmin, ref voltmax, ref dummybool);
            harmCurrentLV = new double[50];
            harmCurrentMVHV = new double[50];
            harmVoltagePCC = new double[50];
        }

        /// <summary>
        /// Get the drive supplier type from XML, given a drive type, so logos for the correct supplier can
        /// be displayed.
        /// </summary>
        public string GetUserType()
        {
            // The id of the first usertype element anywhere in the file wins. With no such element
            // the default stays. With the element but no id attribute, GetAttribute returns null,
            // and so does this method.
            string usertype="EUR"; //allows for a rogue file edit
            FileStream fs = null;
            try
            {
                // OpenOrCreate creates an empty file where there is none. Reading an empty or
                // malformed file throws into the catch below, which closes it.
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                XmlReader reader = XmlReader.Create(fs);
                reader.MoveToContent();
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "usertype")
                    {
                        usertype = reader.GetAttribute("id");
                        break;
                    }
                }
                fs.Close();
                reader.Close();
            }
            catch { usertype = "EUR"; if (fs != null) fs.Close(); } //default in case of file error
            return usertype;
        }

        /// <summary>
        /// Get a string array of drive types available, used by default if driveModel=all
        /// Eg, C2000, DS600 etc
        /// </summary>
        public string[] GetDriveList()
        {
            // Collects the name attribute of each type element inside the first drivelist element
            // and stops at its end tag. Type elements outside drivelist are ignored.
            ArrayList drives = new ArrayList();
            string[] types;

            FileStream fs;
            XmlReader reader;

            try 
            { 
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                // On a failure to open or start reading the file, callers get a one-entry list
                // holding the StrError1 text instead of an exception.
                types = new string[1];
                types[0] = rm.GetString("StrError1");
                return types;
            }

            bool bDone = false;
            string str;
            // Reads every node in document order. The inner loop takes over once drivelist starts,
            // so one pass of the file is enough.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "drivelist")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "drivelist")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                        {
                            str = reader.GetAttribute("name");
                            drives.Add(str);
                        }
                    }
                }

                // bDone is set only inside the drivelist branch. With no drivelist element the
                // outer scan runs to the end of the file and the result is empty.
                if (bDone) break;
            }

            fs.Close();

            // The ArrayList is copied into a string array sized to its count, so a drivelist with
            // no type entries yields a zero-length array.
            types = new string[drives.Count];
            drives.CopyTo(types);
            return types;
        }

        /// <summary>
        /// Given a drive type, eg C200, returns an array of model numbers used in that drive.
        /// Eg, for C200, returns 4B2055, 4B2075
        /// Model "" in the XML is ignored - assumes no models for that type.
        /// </summary>
        public string[] GetModelList(string driveType)
        {
            // Finds the first type element whose name equals driveType. It then gathers model id
            // attributes in document order until the next type element begins or the document
            // ends.
            ArrayList models = new ArrayList();
            string[] list;

            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                list = new string[1];
                list[0] = rm.GetString("StrError1");
                return list;
            }

            string type, str;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                {
                    type = reader.GetAttribute("name");
                    if (type == driveType)
                    {
                        while (reader.Read())
                        {
                            // The start of the next type element marks the end of this type's
                            // models. The goto leaves both loops at once.
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "type") goto skip;
                            else if (reader.NodeType == XmlNodeType.Element && reader.Name == "model")
                            {
                                str = reader.GetAttribute("id");
                                str.Trim();
                                // Models whose id is empty are left out of the list.
                                if (str != "")
                                {
                                    models.Add(str);
                                }
                            }
                        }
                        // Reached when the reader runs out of nodes after the matching type. It
                        // leaves the outer loop, which has nothing left to read.
                        break; //finished
                    }
                }
            }

        // Every path after a successful open ends here, so the stream is closed once.
        skip:

            fs.Close();

            // An unknown driveType returns an empty array, not the error text.
            list = new string[models.Count];
            models.CopyTo(list);
            return list;
        }

        /// <summary>
        /// Given a drive type, gets the first model number from the XML file.
        /// Used to default the selection when the drive type is changed on the UI.
        /// </summary>
        public string GetFirstModel(string driveType)
        {
            // The StrError1 text is the result unless a non-empty model id is found. To the
            // caller, an unknown type and an unreadable file look the same.
            string model = rm.GetString("StrError1");

            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                // Unlike the other lookups, this one jumps straight to the first drivelist
                // element, so type elements before it are not considered.
                reader.ReadToFollowing("drivelist");
            }
            catch
            {
                return model;
            }

            string type, str;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                {
                    type = reader.GetAttribute("name");
                    if (type == driveType)
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "type") goto skip;
                            else if (reader.NodeType == XmlNodeType.Element && reader.Name == "model")
                            {
                                str = reader.GetAttribute("id");
                                str.Trim();
                                if (str != "")
                                {
                                    model = str;
                                    // Stops at the first non-empty id, so the model order in the
                                    // file decides which default the UI shows.
                                    goto skip;  //end now
                                }
                            }
                        }
                        break; //finished
                    }
                }
            }

        skip:
            fs.Close();

            return model;
        }

        /// <summary>
        /// Used to test the presence of a model number for the defined type.
        /// </summary>
        public Boolean TestModel(string driveType, string testModel)
        {
            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                return false; 
            }

            // The result stays false for an unreadable file, an unknown type, or a model missing
            // under that type.
            Boolean exists = false;
            string type, str;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                {
                    type = reader.GetAttribute("name");
                    if (type == driveType)
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "type") goto skip;
                            else if (reader.NodeType == XmlNodeType.Element && reader.Name == "model")
                            {
                                str = reader.GetAttribute("id");
                                str.Trim();
                                // An empty testModel never matches, because empty ids are rejected
                                // before the comparison.
                                if (str != "" && testModel == str)
                                {
                                    exists = true;
                                    goto skip;
                                }
                            }
                        }
                        break; //finished
                    }
                }
            }

        skip:

            fs.Close();

            return exists;
        }

        /// <summary>
        /// Given a drive type and model, gets the heavy and normal duty reactor values in µH.
        /// Also sets bHeavy, true if HD reactors are used.
        /// Values are adjusted for the supply voltage and frequency.
        /// </summary>
        public Boolean GetReactorValues(string driveType, string testModel, ref string hReactor, ref string nReactor, ref double vmin, ref double vmax, ref Boolean bHeavy)
        {
            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch { return false; }

            // The scaling below uses the fields driveVoltage and supplyFrequency, not arguments,
            // so the result depends on what the constructor set.
            string type, str;
            double r;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                {
                    type = reader.GetAttribute("name");
                    if (type == driveType)
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "type") goto skip;
                            else if (reader.NodeType == XmlNodeType.Element && reader.Name == "model")
                            {
                                str = reader.GetAttribute("id");
                                str.Trim();
                                if (str != "" && testModel == str)
                                {
                                    r = double.Parse(reader.GetAttribute("hr"));
                                    // The stored value is for 400 V at 50 Hz: it scales up with
                                    // voltage and down with frequency. For example, hr = 100 at
                                    // 480 V and 60 Hz gives 100 × 480 / 400 × 50 / 60 = 100.
                                    r = r * driveVoltage / 400.0 * 50.0 / supplyFrequency;
                                    // Rounded to a whole number and returned as text, so 123.6
                                    // becomes "124". Math.Round rounds halves to even, so 122.5
                                    // gives "122".
                                    hReactor = Math.Round(r, 0).ToString();
                                    r = double.Parse(reader.GetAttribute("nr"));
                                    r = r * driveVoltage / 400.0 * 50.0 / supplyFrequency;
                                    nReactor = Math.Round(r, 0).ToString();
                                    // Unlike the reactor values, vmin and vmax are taken as
                                    // stored. A missing or non-numeric attribute makes
                                    // double.Parse throw out of the method.
                                    vmin = double.Parse(reader.GetAttribute("vmin"));
                                    vmax = double.Parse(reader.GetAttribute("vmax"));
                                    // Any value other than exactly "Y" counts as not heavy duty.
                                    bHeavy = (reader.GetAttribute("hd")=="Y") ? true : false;
                                    goto skip;
                                }
                            }
                        }
                        break; //finished
                    }
                }
            }
        skip:
            fs.Close();

            // True only reports that the file opened. An unknown type or model still returns true
            // and leaves every ref argument as the caller passed it.
            return true;
        }

        /// <summary>
        /// Calculates the transformer ratio on the current primary (series) reactor, using the mid voltage
        /// of the drive + series reactor set when the drive voltage is outside its range.
        /// </summary>
        public void GetXformRatio(ref double xform)
        {
            // Re-reads the reactor range from the file on each call instead of using the voltmin
            // and voltmax fields, so it does not depend on the long constructor having run.
            string dummystr = " ";            
            bool dummybool = false;
            double vmin = 0.0;
            double vmax = 0.0;
            GetReactorValues(driveType, driveModel, ref dummystr, ref dummystr, ref vmin, ref vmax, ref dummybool);
            // With vmin 380 and vmax 415, a 460 V drive is out of range and gets (380 + 415) / 2 /
            // 460 ≈ 0.864, while a 400 V drive gets 1. If the model is not found, both limits stay
            // 0, and any positive drive voltage gives a ratio of 0.
            if ((driveVoltage < vmin) || (driveVoltage > vmax))
            {
                xform = ((vmin + vmax) / 2.0) / driveVoltage; 
            }
            else
            {
                xform = 1.0;
            }
        }

        /// <summary>
        /// Gets the rated power of the drive in kW.
        /// </summary>
        public Boolean GetRatedPower(string driveType, string testModel, ref double ratedPower)
        {
            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch { return false; }

            // Returns true whenever the file opened. ratedPower changes only when the model is
            // found, and then becomes 0 if its rated attribute is missing or not a number.
            string type, str;
            double r;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "type")
                {
                    type = reader.GetAttribute("name");
                    if (type == driveType)
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "type") goto skip;
                            else if (reader.NodeType == XmlNodeType.Element && reader.Name == "model")
                            {
                                str = reader.GetAttribute("id");
                                str.Trim();
                                if (str != "" && testModel == str)
                                {
                                    try { r = double.Parse(reader.GetAttribute("rated"));}
                                    catch { r = 0.0; }
                                    ratedPower = r;
                                    goto skip;
                                }
                            }
                        }
                        break; //finished
                    }
                }
            }
        skip:

            fs.Close();
            return true;
        }

        /// <summary>
        /// Gets a data region in the XML file and all of its children. 
        /// Returns true if matching section is found
        /// </summary>
        public Boolean GetHarmonicData()
        {
            // Walks the file forward in a fixed order: the lowload block, four pulse blocks, then
            // the drivedetails block for the chosen duty, its matching type and model, and two
            // load blocks. A missing step closes the stream and returns false. A missing or
            // malformed attribute makes a parse throw out of the method, because only the opening
            // steps are guarded.
            Boolean bFound = false;
            FileStream fs = null;
            XmlReader reader = null;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
                // Positions on the first lowload element. Its rms and thd attributes are read
                // next, so it must carry both.
                reader.ReadToFollowing("lowload");
            }
            catch { return false; }

            rmsCurrentNL = double.Parse(reader.GetAttribute("rms"));
            thdPercentNL = double.Parse(reader.GetAttribute("thd"));
            int j;
            // Reads the factor children of lowload into harmArrayNL by order. It stops at the
            // lowload end tag or at the end of the file.
            do
            {
                if (!reader.Read()) break;
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "factor")
                {
                    j = int.Parse(reader.GetAttribute("num"));
                    harmArrayNL[j] = double.Parse(reader.GetAttribute("value"));
                }
                else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "lowload") break;
            }
            while (reader.Name != "lowload"); //infinite loop defence

            int i;
            // Exactly four pulse blocks are read. The no attribute of each picks the pulseFilter
            // row, so it must lie in 0 to 3 for the four-row array.
            for (i = 0; i < 4; i++)
            {
                if (!reader.ReadToFollowing("pulse")) { fs.Close(); return false; }
                int p = int.Parse(reader.GetAttribute("no"));
                do
                {
                    if (!reader.Read()) break;
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "factor")
                    {
                        j = int.Parse(reader.GetAttribute("num"));
                        pulseFilter[p, j] = double.Parse(reader.GetAttribute("value"));
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "pulse") break;
                }
                while (reader.Name != "pulse");
            }

            // The first drivedetails element is used if its rating agrees with isNormalDuty:
            // "Normal" for normal duty, any other rating otherwise. If it does not agree, only its
            // next sibling is tried, so at most two duty sections are examined.
            if (!reader.ReadToFollowing("drivedetails")) { fs.Close(); return false; }
            string str = reader.GetAttribute("rating");
            bool isNormal = (str == "Normal");
            if ((isNormalDuty && !isNormal) || (!isNormalDuty && isNormal != false)) //and it's not the one we want, goto next one
            {
                if (!reader.ReadToNextSibling("drivedetails")) { fs.Close(); return false; }
                str = reader.GetAttribute("rating");
                isNormal = (str == "Normal");
                if ((isNormalDuty && !isNormal) || (!isNormalDuty && isNormal != false)) 
                { fs.Close(); return false; } //just in case
            }
            // Finds the first type element after the chosen drivedetails, then scans it and its
            // siblings for a name equal to driveType.
            if (!reader.ReadToFollowing("type")) { fs.Close(); return false; }
            bFound = false;
            do
            {
                str = reader.GetAttribute("name");
                if (str == driveType)
                {
                    bFound = true;
                    break;
                }
            }
            while (reader.ReadToNextSibling("type"));
            if (!bFound) { fs.Close(); return false; }

            bFound = false;
            // Models are matched here on their no attribute, whereas the list methods read an id
            // attribute.
            if (!reader.ReadToFollowing("model")) { fs.Close(); return false; }
            do
            {
                str = reader.GetAttribute("no");
                if (str == driveModel)
                {
                    bFound = true;
                    break;
                }
            }
            while (reader.ReadToNextSibling("model"));
            if (!bFound) { fs.Close(); return false; }

            // bHighLoad starts true and turns false once a load element with percent 50 is met; it
            // never goes back. The first block is taken as the higher load and fills the FL
            // fields, and the 50% block fills the HL fields. If the first block is already 50%,
            // both blocks write to the HL fields.
            Boolean bHighLoad = true;
            for (i = 0; i < 2; i++)
            {
                // Each of the two passes finds the next load element, then the first reactor
                // element after it, then that reactor's siblings.
                if (!reader.ReadToFollowing("load")) { fs.Close(); return false; }
                int load = int.Parse(reader.GetAttribute("percent"));
                if (load == 50) bHighLoad = false;
                if (!reader.ReadToFollowing("reactor")) { fs.Close(); return false; }
                bFound = false;
                do
                {
                    str = reader.GetAttribute("used");
                    // reactance above zero wants used="Y", and zero wants used="N". A negative
                    // reactance matches neither, so the method returns false.
                    if ((reactance > 0 && str == "Y") || (reactance == 0 && str == "N"))
                    {
                        if (bHighLoad)
                        {
                            rmsCurrentFL = double.Parse(reader.GetAttribute("rms"));
                            thdPercentFL = double.Parse(reader.GetAttribute("thd"));
                        }
                        else
                        {
                            rmsCurrentHL = double.Parse(reader.GetAttribute("rms"));
                            thdPercentHL = double.Parse(reader.GetAttribute("thd"));
                        }
                        bFound = true;
                        break;
                    }
                }
                while (reader.ReadToNextSibling("reactor"));
                if (!bFound) { fs.Close(); return false; }
                // Collects the harmonic children of the chosen reactor into the FL or HL array
                // until the reactor end tag.
                do
                {
                    if (!reader.Read()) break;
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "harmonic")
                    {
                        j = int.Parse(reader.GetAttribute("num"));
                        if (bHighLoad)
                        {
                            harmArrayFL[j] = double.Parse(reader.GetAttribute("value"));
                        }
                        else
                        {
                            harmArrayHL[j] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "reactor") break;
                }
                while (reader.Name != "reactor");
            }
            fs.Close();

            return true;
        }

        /// <summary>
        /// Takes the four values in the harmon array (half and full load for the model) and  combines with the 
        /// special pulse filter values. Then combines with the percent load to give final calculated arrays.
        /// Low load for those models with values is a pure calculation.
        /// harmCurrentLV contains the LV side calculated harmonic currents.
        /// harmCurrentMVHV contains the calculated harmonic currents for MV or HV side.
        /// harmVoltagePCC contains the harmonic voltages at the PCC.
        /// Returns values used for calculations on screen and graph.
        /// </summary>
        public void GetBasicCalculatedData(ref double[] hAmpLV, ref double[] hAmpMV, ref double[] hVolt, ref double rmsAmpLV, ref double rmsHampLV, ref double rmsAmpHV, ref double nomAmpTHD, ref double nomVoltTHD)
        {
            // GetHarmonicData must have filled the data arrays first. This method computes the
            // drive's own values into the result fields, then adds them into hAmpLV, hAmpMV and
            // hVolt, and finally takes RMS and THD over those running totals. Each caller array
            // needs at least 50 elements and should start at zero, so calling once per drive with
            // the same arrays gives combined figures.
            double sumSqAmpLV = 0.0;
            double sumSqAmpHV = 0.0;
            double sumSqVoltPCC = 0.0;
            nomAmpTHD = 0.0;
            // Index 1 must be worked out before indexes 2 and up, because each harmonic is a
            // percentage of the fundamental computed earlier in the same pass.
            for (int i = 0; i < 50; i++)
            {
                //calc ratio of xfmr required depending on derisked voltage
                if ((driveVoltage < voltmin) || (driveVoltage > voltmax))
                {
                    xformRatio = ((voltmin + voltmax) / 2.0) / driveVoltage;
                }
                else
                {
                    xformRatio = 1.0;
                }

                // Above 50%, the weight on full-load data is percentLoad / 50 - 1 and on half-load
                // data 2 - percentLoad / 50. At 75% each gets 0.5, and at 100% only full-load data
                // counts. At exactly 50% the other branch gives all weight to half-load data, so
                // the two branches agree there.
                if (percentLoad > 50.0)
                {
                    if (i == 1) //fundamental is AC input current
                    {
                        // Multiplies the interpolated value by the number of drives, the pulse
                        // multiplier, the duty fraction and the transformer ratio. For example,
                        // 0.5 × 40 + 0.5 × 30 = 35, and two drives with multiplier 1, duty 100 and
                        // ratio 1 give 70.
                        harmCurrentLV[i] = (harmArrayFL[i] * ((percentLoad / 50.0) - 1.0) + harmArrayHL[i] * (2.0 - (percentLoad / 50.0))) * qtyDrives * pulseFilter[(noPulses / 6) - 1, i] * (percentDuty / 100.0) * xformRatio;
                        if (power > 0.0 && ratedPower > 0.0)
                        {
                            // Scales the current linearly to the requested power. For example,
                            // 7.77 kW on a 15 kW rated model multiplies the current by about
                            // 0.518.
                            harmCurrentLV[i] = harmCurrentLV[i] * power / ratedPower; //adjust for actual drive power
                        }
                    }
                    else
                    {
                        // Harmonic slots store a percent of the fundamental, hence the division by
                        // 100 before multiplying by harmCurrentLV[1]. The pulse multiplier for
                        // that order is then applied.
                        harmCurrentLV[i] = (harmArrayFL[i] * ((percentLoad / 50.0) - 1.0) + harmArrayHL[i] * (2.0 - (percentLoad / 50.0))) / 100.0 * pulseFilter[(noPulses / 6) - 1, i] * (harmCurrentLV[1]);
                    }
                }
                else
                {
                    if (i == 1) //fundamental is AC input current
                    {
                        // At 50% load or below, the interpolation runs between the low-load (NL)
                        // data at 0% and the 50% (HL) data. For example, at 25% load each gets a
                        // weight of 0.5. The power/ratedPower adjustment applies as in the branch
                        // above, so the current does not jump where the load crosses 50%.
                        harmCurrentLV[i] = (harmArrayHL[i] * (percentLoad / 50.0) + harmArrayNL[i] * (1.0 - (percentLoad / 50.0))) * qtyDrives * pulseFilter[(noPulses / 6) - 1, i] * (percentDuty / 100.0) * xformRatio;
                        if (power > 0.0 && ratedPower > 0.0)
                        {
                            harmCurrentLV[i] = harmCurrentLV[i] * power / ratedPower; //adjust for actual drive power
                        }
                    }
                    else
                    {
                        harmCurrentLV[i] = (harmArrayHL[i] * (percentLoad / 50.0) + harmArrayNL[i] * (1.0 - (percentLoad / 50.0))) / 100.0 * pulseFilter[(noPulses / 6) - 1, i] * (harmCurrentLV[1]);
                    }
                }

                // Refers the LV current to the primary by the voltage ratio, with primaryVoltage
                // in kV. For example, 100 A at 400 V onto 11 kV gives 100 × 400 / 11000 ≈ 3.64 A.
                // The fundamental is converted too.
                harmCurrentMVHV[i] = harmCurrentLV[i] * driveVoltage / (primaryVoltage * 1000.0); //calc xfmr primary current

                double vScc = 0;
                // Slots 0 and 1 of harmVoltagePCC are never written, so they keep 0 from the
                // constructor's allocation.
                if (i > 1) //>fundamental only
                {
                    // The fault level is in MVA, so V²/(MVA) needs the factor 0.000001 to give
                    // ohms. It is written as a float literal, so it carries single-precision
                    // rounding.
                    vScc = driveVoltage * driveVoltage / faultLevel * 0.000001f; //fault level in MVA, get impedance in Ohms along PCC row
                    // Harmonic voltage is the impedance at the fundamental, scaled by the harmonic
                    // order i, times the harmonic current, as a percent of drive voltage, times
                    // √3. For example, with a 400 V drive, a 10 MVA fault level and 1 A at i = 5:
                    // vScc = 0.016, and 1 × 0.016 / 400 × 100 × 5 × 1.732 ≈ 0.0346 %.
                    harmVoltagePCC[i] = harmCurrentLV[i] * vScc / driveVoltage * 100.0 * i * Math.Sqrt(3);
                    sumSqVoltPCC = sumSqVoltPCC + harmVoltagePCC[i] * harmVoltagePCC[i]; //nominal value of voltage THD, voltage unbalance not incl
                }
            }

            // Adds rather than assigns, so the caller's arrays collect the sum over every drive
            // passed through here.
            for (int i = 0; i < 50; i++)
            {
                hAmpLV[i] = hAmpLV[i] + harmCurrentLV[i]; //for RMS purposes
                hAmpMV[i] = hAmpMV[i] + harmCurrentMVHV[i];
                hVolt[i]  = hVolt[i]  + harmVoltagePCC[i];
            }

            //rms value of all array, or up to the 25th when calc25Harmonics is set
            sumSqAmpLV = 0.0;
            sumSqAmpHV = 0.0;
            sumSqVoltPCC = 0.0;
            // With calc25Harmonics set, the sum covers indexes 0 to 25, so the 25th harmonic is
            // included. Otherwise all 50 slots count.
            for (int i = 0; i < (calc25Harmonics ? 26 : 50); i++)
            {
                sumSqAmpLV = sumSqAmpLV + hAmpLV[i] * hAmpLV[i];
                sumSqAmpHV = sumSqAmpHV + hAmpMV[i] * hAmpMV[i];
                sumSqVoltPCC = sumSqVoltPCC + hVolt[i] * hVolt[i];
            }
            rmsAmpLV = Math.Sqrt(sumSqAmpLV);
            rmsAmpHV = Math.Sqrt(sumSqAmpHV);
            // The harmonic-only RMS removes the fundamental's square from the total. With 100 at
            // index 1, 30 at index 5 and 40 at index 7, the total is 12500, so rmsAmpLV ≈ 111.8,
            // rmsHampLV = 50 and nomAmpTHD = 50%.
            rmsHampLV = Math.Sqrt(sumSqAmpLV - hAmpLV[1] * hAmpLV[1]);

            // A zero fundamental gives a THD of 0 instead of a division by zero.
            if (hAmpLV[1] != 0.0) nomAmpTHD = rmsHampLV * 100.0 / hAmpLV[1]; else nomAmpTHD = 0.0;

            // hVolt already holds percentages of drive voltage, so the root of the sum of their
            // squares is the voltage THD in percent directly.
            nomVoltTHD = Math.Sqrt(sumSqVoltPCC);

        }

        /// <summary>
        /// Gets G5/4 table 7 limits for available sizes of installation.
        /// Returns array of limits for current.
        /// and tables 12.1 and 12.2 limits for voltage distortion
        /// </summary>
        public Boolean GetG54Table7Limits(ref double[] t7, ref double[] t121, ref double[] t122)
        {
            // Each table is filled into a fresh 50-slot array. Slots without a limit element stay
            // 0, and the caller's arrays are replaced, not added to.
            double[] tbl7 = new double[50];
            double[] tbl121 = new double[50];
            double[] tbl122 = new double[50];
 
            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                return false;
            }

            // The reader only moves forward, so the three sections are found only if they appear
            // in the file in this order. A missing section consumes the rest of the file and
            // leaves it and any later tables at 0, while the method still returns true.
            Boolean bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s1table7")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s1table7")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            // num is the harmonic order and must be below 50 to fit the array.
                            int i = int.Parse(reader.GetAttribute("num"));
                            tbl7[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s2table121")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s2table121")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            tbl121[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s2table122")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s2table122")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            tbl122[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            fs.Close();
            // The ref arguments are replaced only after a successful open. When the file cannot be
            // opened, the caller's arrays stay untouched and false is returned.
            t7 = tbl7;
            t121 = tbl121;
            t122 = tbl122;
            return true;
        }

        /// <summary>
        /// Gets G5/4 S2 planning levels for available sizes of installation.
        /// Returns four arrays for LV, MV, HV and X-HV STATCOM distorted
        /// </summary>
        public Boolean GetG54S2PlanLevels(ref double[] p1, ref double[] p2, ref double[] p3, ref double[] p4)
        {
            // Uses the same forward scan as the table 7 reader, over four sections in the order
            // LV, MV, HV and the highest voltage, returned as p1 to p4.
            double[] plv = new double[50];
            double[] pmv = new double[50];
            double[] phv = new double[50];
            double[] pxhv = new double[50];

            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                return false;
            }

            Boolean bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s2planlv")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s2planlv")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            plv[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s2planmv")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s2planmv")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            pmv[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s2planhv")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s2planhv")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            phv[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "s2planxhv")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "s2planxhv")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            pxhv[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            fs.Close();
            p1 = plv;
            p2 = pmv;
            p3 = phv;
            p4 = pxhv;
            return true;
        }

        /// <summary>
        /// Gets IEEE current limits 1-5 and voltage harmonics.
        /// Returns limits[5 arrays][50] with 50 harmonic values in each array for current
        /// and limits2[50] with 50 values for voltage limits
        /// </summary>
        public Boolean GetIEEELimits(ref double[,] lim, ref double[] lim2)
        {
            // Sections ieeelim1 to ieeelim5 fill rows 0 to 4 of the current table, and ieeelim6
            // fills the voltage array. All six must appear in that order in the file to be read.
            double[,] limits = new double[5, 50];
            double[] limits2 = new double[50];

            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                return false;
            }

            Boolean bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieeelim1")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieeelim1")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[0,i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieeelim2")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieeelim2")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[1, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieeelim3")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieeelim3")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[2, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieeelim4")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieeelim4")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[3, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieeelim5")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieeelim5")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[4, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            // The sixth section goes into the separate one-dimensional voltage table rather than
            // into a sixth row.
            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieeelim6")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieeelim6")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits2[i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            fs.Close();
            lim = limits;
            lim2 = limits2;
            return true;
        }

        /// <summary>
        /// Gets IEC limits for 380-415V class 400V systems.
        /// Returns limits[4 arrays][50] with 50 harmonic values in each array for current
        /// </summary>
        public Boolean GetIECLimits(ref double[,] lim)
        {
            // Four sections, ieclim1 to ieclim4, fill rows 0 to 3 in file order. Entries without a
            // limit element stay 0.
            double[,] limits = new double[4, 50];

            FileStream fs;
            XmlReader reader;

            try
            {
                fs = new FileStream("harmdrives.xml", FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                reader = XmlReader.Create(fs);
                reader.MoveToContent();
            }
            catch
            {
                return false;
            }

            Boolean bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieclim1")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieclim1")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[0, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieclim2")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieclim2")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[1, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieclim3")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieclim3")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[2, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            bDone = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ieclim4")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ieclim4")
                        {
                            bDone = true;
                            break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "limit")
                        {
                            int i = int.Parse(reader.GetAttribute("num"));
                            limits[3, i] = double.Parse(reader.GetAttribute("value"));
                        }
                    }
                }
                if (bDone) break;
            }

            fs.Close();
            // lim is replaced only on success. When the file cannot be opened, the caller's array
            // is left as it was and false is returned.
            lim = limits;
            return true;
        }
    }
}
