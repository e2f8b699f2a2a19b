/*
 * Loads and saves one fusion-joint report, held in memory as public fields. ReadFromFile parses a
 * binary record made of a plain version string, then length-prefixed UTF-16 strings stored with
 * every bit inverted, mixed with raw integers, a list of time and pressure samples, and, from data
 * version 2, GPS strings and eight photo slots. The photos are copied to files in a per-user temp
 * folder and decoded into bitmaps. WriteToFile emits the same sequence in the same order and reads
 * the photos back from those temp files. When a DL6 JSON report is attached, WriteToFile hands off
 * to WriteDl6File instead, which merges the edited notes into the JSON, encrypts it, zips the
 * extracted DL6 folder and encrypts that archive into the report file. A shared bError flag turns
 * every later string read or write into a no-op once one fails, and InitReportFileData clears that
 * flag along with the fields and temp photos.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.IO.Compression;

namespace DL5c
{
    /// <summary>
    /// One instance is reused from report to report, so InitReportFileData (which the constructor
    /// calls) must run before loading another one. Until it does, a set bError makes both
    /// ReadFromFile and WriteToFile return false at once.
    /// </summary>
    public class ReportFile
    {
        /// <summary>
        /// Passed to Dl6Parser.getEncryptedBytes twice in WriteDl6File: once for the JSON report
        /// entry inside dl6TempPath and once for the zipped folder written to strReportFileName.
        /// </summary>
        public const string Dl6EncryptionKey = "DL6_ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// strDataVersion is the only string stored without bit inversion. CheckDataVersion accepts
        /// it only as seven characters starting with "DL4-" or "DL5-".
        /// </summary>
        public string strDataVersion = "", strSoftwareVersion = "", strSoftwareProductName = "", strSoftwareCopyright = "", strDateAndTime = "";
        public string strOperatorNumber = "";
        public string strJobNumber = "";
        /// <summary>
        /// Stored as a raw Int32 between the string records, not as a string.
        /// </summary>
        public int JointNumber;
        public string strMachineID = "", strMachineModel = "";
        public string strPistonArea = "";
        public string strFusionTypeAndSpec = "";
        public string strPipeMaterial = "";
        /// <summary>
        /// Stored as a raw Int16 right after strPipeMaterial.
        /// </summary>
        public short PressureUnitInx;
        public string strPressureUnit = "";
        public string strBeadIFP = "", strSoakIFP = "", strFuseIFP = "", strCoolIFP = "";              //in PSI
        public string strRecBeadPressure = "", strRecSoakPressure = "", strRecFusePressure = "", strRecCoolPressure = "";  //in PSI
        public string strHeaterTempAndUnit = "";
        public string strRecBeadTime = "";
        public string strRecSoakTime = "";
        public string strRecOpenCloseTime = "";
        public string strRecFuseTime = "";
        public string strRecCoolTime = "";
        public string strDragPressure = "";
        /// <summary>
        /// Stored as a raw Int16 just before the sample count.
        /// </summary>
        public short MaxPressurePSI;
        public string strNotes = "";
        /// <summary>
        /// ReadFromFile fills this with boxed Int16 values, and WriteToFile unboxes each entry as
        /// Int16. Anything added must therefore be a short, or the unboxing cast throws and
        /// WriteToFile returns false.
        /// </summary>
        public System.Collections.ArrayList aListPressurePSI = new System.Collections.ArrayList();   // pressure in PSI
        /// <summary>
        /// Holds boxed Int32 values parallel to aListPressurePSI: entry i of each list forms one
        /// sample. On disk each sample takes 6 bytes, with the 4-byte time first and then the
        /// 2-byte pressure.
        /// </summary>
        public System.Collections.ArrayList aListTimeMS = new System.Collections.ArrayList();         // timer reading in mili-seconds when recording the above pressure

        public string strDiagnosticInfo = "";
        public string strReconSerialNum = "";
        public string strDL4serialNum = "";
        public string strCalibrationDate = "";
        public string strDL4fmVersion = "";
        /// <summary>
        /// Held as int but read and written as Int16, so only the low 16 bits reach the file. The
        /// same applies to SidewallEnterForceFromLabel and the Max/Min pressure fields below.
        /// </summary>
        public int FusionTypeAndSpecCode;
        public int SidewallEnterForceFromLabel;
        public string strExtProbeTemp = "";
        /// <summary>
        /// Present in the file only when DataVersionNum is above 0, in the same nine-field block as
        /// the pressure limits that follow.
        /// </summary>
        public int SpecialCode;

        /// <summary>
        /// These pressure limits are read and written only when DataVersionNum &gt; 0.
        /// ComputeSpecTimes adds up the four maximums to decide whether spec ranges are available.
        /// </summary>
        public int MaxBeadPressurePSI;
        public int MinBeadPressurePSI;
        public int MaxSoakPressurePSI;
        public int MinSoakPressurePSI;
        public int MaxFusePressurePSI;
        public int MinFusePressurePSI;
        public int MaxCoolPressurePSI;
        public int MinCoolPressurePSI;
        /// <summary>
        /// These seconds are never stored in the file. ComputeSpecTimes derives them from the
        /// strRec...Time strings after each successful read.
        /// </summary>
        public int MinBeadTimeInSeconds;
        public int MinSoakTimeInSeconds;
        public int MaxOpenCloseTimeInSeconds;
        public int MinFuseTimeInSeconds;
        public int MinCoolTimeInSeconds;
        /// <summary>
        /// Sum of the minimum phase times plus half of the open/close time, as computed in
        /// ComputeSpecTimes.
        /// </summary>
        public int TotalSpecTimeInSeconds;

        /// <summary>
        /// Both are written and read only when DataVersionNum is above 1. InitReportFileData sets
        /// them to "" before first use.
        /// </summary>
        public string strLoggedGPSdata;
        public string strGPSlatLong;

        /// <summary>
        /// None of the fields from here to facingPressure, nor the secondary and inner materials or
        /// the label fields below, are part of the binary record read or written in this class;
        /// InitReportFileData only clears them.
        /// </summary>
        public string strCarriageSerial = "";
        public string strVehicleSerial = "";

        public bool jointAborted;
        public int projectNumber;
        public int pullNumber;

        public string jobsite = "";
        public int ambientTemperature;
        public int pipeTemperature;
        public string weatherConditions = "";

        public bool debeadingRequired;
        public bool intermediateFusion;
        public int finalPipeTemperature;
        public double leftpipeLength, rightpipeLength;

        public int facingPressure;

        /// <summary>
        /// Counts string records attempted since construction, including ones made after a failure.
        /// It is not reset by InitReportFileData and appears only in the write-error caption.
        /// </summary>
        int NumRecordsInFile;
        /// <summary>
        /// Sticky failure flag: set by a failed string read or write and cleared only by
        /// InitReportFileData. While it is set, both string helpers return at once without touching
        /// the stream.
        /// </summary>
        bool bError;

        public string strSecondaryPipeMaterial = "";
        public string strInnerPipeMaterial = "";

        /// <summary>
        /// Set by CheckDataVersion during a read: 0 for the "a" form, otherwise the number in the
        /// last three characters. WriteToFile reuses it to decide which optional blocks to write,
        /// so a write mirrors the version last read.
        /// </summary>
        public int DataVersionNum;
        /// <summary>
        /// Set at the very start of ReadFromFile, so later writes go back to the file last opened,
        /// even if that read failed.
        /// </summary>
        public string strReportFileName;
        public bool bUserShowSpecRanges;
        /// <summary>
        /// Set only by ComputeSpecTimes, and reset by InitReportFileData.
        /// </summary>
        public bool bSpecRangesAvailable;
        public int MaxSpecTime;
        /// <summary>
        /// Set when the product name read from the file contains the fixed marker checked in
        /// ReadFromFile. It is cleared at the start of every read.
        /// </summary>
        public bool bDL4mUGSIreport;

        // left Manager's label
        public string leftlotNumber = "";
        public string leftproductionDate = "";
        public string leftproductionTime = "";
        // right Manager's label
        public string rightlotNumber = "";
        public string rightproductionDate = "";
        public string rightproductionTime = "";

        //used for reading report picture data
        public int NumPicsInReport;
        /// <summary>
        /// A version-2 file always holds exactly this many photo length slots, empty or not.
        /// Changing the value shifts every byte after the first slot.
        /// </summary>
        public const int MaxNumPics = 8;

        //used to write or read report picture data
        public Image[] PicImages = new Image[MaxNumPics];
        /// <summary>
        /// A fixed subfolder of the user's roaming application-data folder. The photo files
        /// Pic1.jpg to Pic8.jpg live here, and WriteDl6File builds its temporary zip here.
        /// </summary>
        public string strTempFolder;
        string strTempFileName;
        string strEncrptFileName;
        

        /// <summary>
        /// Read-only view of MaxNumPics for callers.
        /// </summary>
        public int MaxPicsNumber { get { return MaxNumPics; } }

        /// <summary>
        /// When non-null, WriteToFile writes the DL6 form through WriteDl6File instead of the
        /// binary record.
        /// </summary>
        public JObject dl6JointReport = null;
        /// <summary>
        /// Folder with the extracted DL6 contents. WriteDl6File expects a file named "report_..."
        /// inside it and zips the whole folder.
        /// </summary>
        public string dl6TempPath = null;
        

        /// <summary>
        /// Setting up through InitReportFileData means the temp folder exists and old photo files
        /// are gone before any read or write.
        /// </summary>
        public ReportFile()
        {
            InitReportFileData();
        }

        /// <summary>
        /// Directory.CreateDirectory does nothing if the folder already exists, so this is safe to
        /// repeat on every reset.
        /// </summary>
        private void CreateTempFolder()
        {
            strTempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlreTix");
            Directory.CreateDirectory(strTempFolder);

            strTempFileName = Path.Combine(strTempFolder, "data.tmp");
            strEncrptFileName = Path.Combine(strTempFolder, "enc.tmp");
        }

        /// <summary>
        /// Returns the instance to an empty report. This is the only place where bError goes back
        /// to false.
        /// </summary>
        public void InitReportFileData()
        {
            // The folder path must be set first, because DeleteTempPhotoFiles builds its paths
            // from strTempFolder.
            CreateTempFolder();
            // Removing the previous report's photos stops WriteToFile from packing them into the
            // next report, since it takes every Pic file it finds.
            DeleteTempPhotoFiles();

            bError = false;
            strDateAndTime = "";
            strDataVersion = "";
            strSoftwareVersion = "";
            strSoftwareProductName = "";
            strSoftwareCopyright = "";
            strOperatorNumber = "";
            strJobNumber = "";
            JointNumber = 0;
            strMachineID = "";
            strMachineModel = "";
            strPistonArea = "";
            strFusionTypeAndSpec = "";
            strPipeMaterial = "";
            PressureUnitInx = 0;
            strPressureUnit = "";
            strBeadIFP = "";
            strSoakIFP = "";
            strFuseIFP = "";
            strCoolIFP = "";
            strRecBeadPressure = "";
            strRecSoakPressure = "";
            strRecFusePressure = "";
            strRecCoolPressure = "";
            strHeaterTempAndUnit = "";
            strRecBeadTime = "";
            strRecSoakTime = "";
            strRecOpenCloseTime = "";
            strRecFuseTime = "";
            strRecCoolTime = "";
            strDragPressure = "";
            MaxPressurePSI = 0;
            strNotes = "";
            aListPressurePSI.Clear();
            aListTimeMS.Clear();
            strDiagnosticInfo = "";
            strReconSerialNum = "";
            strDL4serialNum = "";
            strCalibrationDate = "";
            strDL4fmVersion = "";
            FusionTypeAndSpecCode = 0;
            SidewallEnterForceFromLabel = 0;
            strExtProbeTemp = "";
            SpecialCode = 0;
            MaxBeadPressurePSI = 0;
            MinBeadPressurePSI = 0;
            MaxSoakPressurePSI = 0;
            MinSoakPressurePSI = 0;
            MaxFusePressurePSI = 0;
            MinFusePressurePSI = 0;
            MaxCoolPressurePSI = 0;
            MinCoolPressurePSI = 0;
            MinBeadTimeInSeconds = 0;
            MinSoakTimeInSeconds = 0;
            MaxOpenCloseTimeInSeconds = 0;
            MinFuseTimeInSeconds = 0;
            MinCoolTimeInSeconds = 0;

            strLoggedGPSdata = "";
            strGPSlatLong = "";

            strCarriageSerial = "";
            strVehicleSerial = "";

            strSecondaryPipeMaterial = "";
            strInnerPipeMaterial = "";

            jointAborted = false;
            projectNumber = 0;
            pullNumber = 0;
            jobsite = "";
            ambientTemperature = 0;
            pipeTemperature = 0;
            weatherConditions = "";

            debeadingRequired = false;
            intermediateFusion = false;
            finalPipeTemperature = 0;
            // left Manager's label
            leftlotNumber = leftproductionDate = leftproductionTime = "";
            leftpipeLength = 0;
            // right Manager's label
            rightlotNumber = rightproductionDate = rightproductionTime = "";
            rightpipeLength = 0;

            facingPressure = 0;

            bSpecRangesAvailable = false;

            NumPicsInReport = 0;

            // no DL6 data is left from the report before
            dl6JointReport = null;
            dl6TempPath = null;
        }

        /// <summary>
        /// Replaces each UTF-16 unit with its bitwise complement, so applying it twice gives back
        /// the input. For example, 'A' (0x0041) becomes 0xFFBE. Null or empty input gives "".
        /// </summary>
        public string InvertString(string strIn)
        {
            char[] cTemp;
            string strTemp = "";
            if(strIn != null)
            {
                if (strIn.Length > 0)
                {
                    cTemp = strIn.ToCharArray();

                    for (int i = 0; i < strIn.Length; i++)
                    {
                        cTemp[i] = (char)~cTemp[i];
                    }
                    strTemp = new string(cTemp);
                }
            }
            return strTemp;
        }

        /// <summary>
        /// Writes an Int32 character count followed by one UInt16 per character, little-endian as
        /// BinaryWriter does. For example, "AB" takes 4 + 2 + 2 = 8 bytes, and "" writes only the
        /// Int32 0. A null strIn throws inside the try, which sets bError and shows a message;
        /// every later call then writes nothing.
        /// </summary>
        public void WriteStringToFile(string strIn, BinaryWriter bWriter, bool bInvert)
        {
            if (bError)
            {
                return;
            }

            try
            {
                char[] cTemp;
                if (strIn.Length > 0)
                {
                    bWriter.Write(strIn.Length);
                    cTemp = strIn.ToCharArray();

                    for (int i = 0; i < strIn.Length; i++)
                    {
                        if (bInvert)
                        {
                            // ~ widens the char to int; the UInt16 cast keeps only the low 16
                            // bits, which ReadStringFromFile complements back.
                            bWriter.Write((UInt16)~cTemp[i]);
                        }
                        else
                        {
                            bWriter.Write((UInt16)cTemp[i]);
                        }
                    }
                }
                else
                {
                    bWriter.Write(0);
                }
            }
            catch (Exception exc)
            {
                bError = true;
                MessageBox.Show(exc.Message, string.Format("Write Error: string #{0}", NumRecordsInFile));
            }

            // Counted after a caught failure too, but not when the early return for bError is
            // taken.
            NumRecordsInFile++;
        }

        /// <summary>
        /// Rewrites the DL6 report with the current notes and repacks the folder into
        /// strReportFileName. It returns false on a prior error, on missing DL6 data, on a missing
        /// folder or report entry, or when no new note lines remain.
        /// </summary>
        public bool WriteDl6File()
        {
            if (bError || dl6JointReport == null || dl6TempPath == null)
            {
                return false;
            }

            // With no notes there is nothing to merge, so success is reported while both files
            // stay as they are.
            if(strNotes == null || strNotes.Length == 0)
            {
                return true;
            }


            if(!Directory.Exists(dl6TempPath))
            {
                return false;
            }

            // get report file path
            string repFilePath = null;
            // If several files start with "report_", the one enumerated last is used.
            foreach(var fileName in Directory.GetFiles(dl6TempPath).Select(Path.GetFileName).ToList())
            {
                var fPath = Path.Combine(dl6TempPath, fileName);
                if (fileName.StartsWith("report_"))
                    repFilePath = fPath;
            }

            if (repFilePath == null)
                return false;

            // update data in json and get data bytes for report file
            byte[] bytes = null;
            // Notes are split on "\r\n", the separator every notes text here is joined with, so a
            // lone "\n" stays inside a single JSON note entry. The logger's own notes come first
            // in strNotes and stay in "notes": only the lines after them go into "dl6cNotes".
            int loggerLines = 0;
            JArray loggerNotes = getJsonArray(dl6JointReport, "notes");
            if (loggerNotes != null)
                foreach (JObject note in loggerNotes)
                    if (((string)note["note"] ?? "").Length > 0)
                        loggerLines += ((string)note["note"]).Split('\n').Length;
            // For example, with two one-line logger notes, loggerLines is 2, and strNotes
            // "p\r\nq\r\nr" leaves only "r" for dl6cNotes.
            var notes = strNotes.Split(new string[] { "\r\n" }, StringSplitOptions.None).Skip(loggerLines).ToArray();
            // ToArray never returns null. When Skip leaves no lines, bytes stays null and the
            // method returns false without writing anything.
            if (notes != null && notes.Length > 0)
            {
                // create new array from notes
                JArray newNotes = new JArray();
                for (int j = 0; j < notes.Length; j++)
                {
                    newNotes.Add(notes[j]);
                }

                // replace old notes with the new ones
                JArray notesArr = getJsonArray(dl6JointReport, "dl6cNotes");
                // getJsonArray returns null both when the key is missing and when it holds a
                // non-array; the indexer adds the property or replaces that value.
                if (notesArr != null)
                    notesArr.Replace(newNotes);
                else
                    dl6JointReport["dl6cNotes"] = newNotes;

                // get json data string bytes
                byte[] dataBytes = Encoding.UTF8.GetBytes(dl6JointReport.ToString());

                // encrypt json data
                bytes = Dl6Parser.getEncryptedBytes(Dl6EncryptionKey, dataBytes, false);                
            }

            // Encryption returning null also ends up here, before any file is touched.
            if (bytes == null)
                return false;

            //write data to the report file
            bool success = true;

            try
            {
                // FileMode.Create empties the report entry and refills it inside dl6TempPath, so
                // the zip made below carries the new encrypted JSON.
                using (FileStream f = new FileStream(repFilePath, FileMode.Create))
                {
                    using (BinaryWriter b = new BinaryWriter(f))
                    {
                        b.Write(bytes);
                    }
                }
            }
            catch (Exception exc)
            {
                success = false;
                MessageBox.Show(exc.Message, "Writing Report File");
            }


            // The zip goes to a random name in the temp folder so that it cannot land inside
            // dl6TempPath while that folder is being archived. It is deleted once read.
            if (success)
            {
                //write zip archive file
                try
                {
                    var zipFilePath = Path.Combine(strTempFolder, Path.GetRandomFileName());
                    // With includeBaseDirectory false, archive entries are relative to dl6TempPath
                    // itself.
                    ZipFile.CreateFromDirectory(dl6TempPath, zipFilePath, CompressionLevel.Fastest, false);

                    var zipBytes = File.ReadAllBytes(zipFilePath);
                    // The archive is deleted as soon as its bytes are in memory; only the
                    // encrypted copy is kept.
                    File.Delete(zipFilePath);
                    // An empty archive or an empty encryption result writes nothing, yet success
                    // stays true.
                    if (zipBytes != null && zipBytes.Length > 0)
                    {
                        var encBytes = Dl6Parser.getEncryptedBytes(Dl6EncryptionKey, zipBytes, false);
                        if(encBytes != null && encBytes.Length > 0)
                        {
                            //write encrypted data to the report file
                            try
                            {
                                using (FileStream f = new FileStream(strReportFileName, FileMode.Create))
                                {
                                    using (BinaryWriter b = new BinaryWriter(f))
                                    {
                                        b.Write(encBytes);
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                success = false;
                                MessageBox.Show(exc.Message, "Writing Report File");
                            }                            
                        }
                    }
                }
                catch (Exception)
                {
                    // Zip, read or delete failures fail the write without a message.
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Writes the binary record in exactly the order ReadFromFile reads it. Adding, removing or
        /// reordering a field here without doing the same there shifts every later field.
        /// </summary>
        public bool WriteToFile()
        {
            if (bError)
            {
                return false;
            }

            // write dl6 report
            if (dl6JointReport != null)
                return WriteDl6File();

            // Only a DL4 or DL5 report is written back, and that is checked before FileMode.Create
            // empties the file.
            if (!strDataVersion.StartsWith("DL4-") && !strDataVersion.StartsWith("DL5-"))
            {
                return false;
            }


            try
            {
                using (FileStream f = new FileStream(strReportFileName, FileMode.Create))
                {
                    using (BinaryWriter b = new BinaryWriter(f))
                    {
                        // ReadFromFile always reads a version string first, so the "DL4-" or "DL5-"
                        // version checked above is written back.
                        WriteStringToFile(strDataVersion, b, false);
                        WriteStringToFile(strSoftwareVersion, b, true);
                        WriteStringToFile(strSoftwareProductName, b, true);
                        WriteStringToFile(strSoftwareCopyright, b, true);
                        WriteStringToFile(strDateAndTime, b, true);
                        WriteStringToFile(strOperatorNumber, b, true);
                        WriteStringToFile(strJobNumber, b, true);
                        b.Write(JointNumber);
                        WriteStringToFile(strMachineID, b, true);
                        WriteStringToFile(strMachineModel, b, true);
                        WriteStringToFile(strPistonArea, b, true);
                        WriteStringToFile(strFusionTypeAndSpec, b, true);
                        WriteStringToFile(strPipeMaterial, b, true);
                        b.Write(PressureUnitInx);
                        WriteStringToFile(strPressureUnit, b, true);
                        WriteStringToFile(strBeadIFP, b, true);
                        WriteStringToFile(strSoakIFP, b, true);
                        WriteStringToFile(strFuseIFP, b, true);
                        WriteStringToFile(strCoolIFP, b, true);
                        WriteStringToFile(strRecBeadPressure, b, true);
                        WriteStringToFile(strRecSoakPressure, b, true);
                        WriteStringToFile(strRecFusePressure, b, true);
                        WriteStringToFile(strRecCoolPressure, b, true);
                        WriteStringToFile(strHeaterTempAndUnit, b, true);
                        WriteStringToFile(strRecBeadTime, b, true);
                        WriteStringToFile(strRecSoakTime, b, true);
                        WriteStringToFile(strRecOpenCloseTime, b, true);
                        WriteStringToFile(strRecFuseTime, b, true);
                        WriteStringToFile(strRecCoolTime, b, true);
                        WriteStringToFile(strDragPressure, b, true);
                        b.Write(MaxPressurePSI);
                        // The count is followed by one 6-byte pair per sample: time as Int32, then
                        // pressure as Int16. This matches the RemainingBytes / 6 bound in
                        // ReadFromFile.
                        b.Write(aListTimeMS.Count);
                        for (int i = 0; i < aListPressurePSI.Count; i++)
                        {
                            b.Write((Int32)aListTimeMS[i]);
                            b.Write((Int16)aListPressurePSI[i]);
                        }
                        WriteStringToFile(strNotes, b, true);
                        WriteStringToFile(strDiagnosticInfo, b, true);
                        WriteStringToFile(strReconSerialNum, b, true);
                        WriteStringToFile(strDL4serialNum, b, true);
                        WriteStringToFile(strCalibrationDate, b, true);
                        WriteStringToFile(strDL4fmVersion, b, true);
                        b.Write((Int16)FusionTypeAndSpecCode);
                        b.Write((Int16)SidewallEnterForceFromLabel);
                        WriteStringToFile(strExtProbeTemp, b, true);
                        // Nine Int16 values, 18 bytes, written only for versions above 0, in the
                        // same order ReadFromFile expects.
                        if (DataVersionNum > 0)
                        {
                            b.Write((Int16)SpecialCode);
                            b.Write((Int16)MaxBeadPressurePSI);
                            b.Write((Int16)MinBeadPressurePSI);
                            b.Write((Int16)MaxSoakPressurePSI);
                            b.Write((Int16)MinSoakPressurePSI);
                            b.Write((Int16)MaxFusePressurePSI);
                            b.Write((Int16)MinFusePressurePSI);
                            b.Write((Int16)MaxCoolPressurePSI);
                            b.Write((Int16)MinCoolPressurePSI);
                        }

                        // Version 2 and up: two GPS strings, then exactly MaxNumPics slots, each
                        // an Int32 length followed by that many bytes.
                        if (DataVersionNum > 1)
                        {
                            WriteStringToFile(strLoggedGPSdata, b, true);
                            WriteStringToFile(strGPSlatLong, b, true);

                            // Recounted from the temp files actually present, so photos added or
                            // removed on disk since the read are reflected.
                            NumPicsInReport = 0;
                            int PicLength;
                            for (int i = 1; i <= MaxNumPics; i++)
                            {                                
                                if (File.Exists(GetPhotoFullPathName(i)))
                                {                                    
                                    using (FileStream fPic = new FileStream(GetPhotoFullPathName(i), FileMode.Open, FileAccess.Read))
                                    {
                                        using (BinaryReader bPic = new BinaryReader(fPic))
                                        {
                                            PicLength = (int)fPic.Length;
                                            b.Write(PicLength);
                                            b.Write(bPic.ReadBytes(PicLength));
                                        }
                                    }
                                    NumPicsInReport++;
                                }
                                else
                                {
                                    // A missing photo file still takes a slot, as a zero length,
                                    // which keeps the slot count fixed.
                                    b.Write(0);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // I/O failures here fail the write without a message. String failures are reported
                // inside WriteStringToFile.
                return false;
            }
           
            // Returns false if any string record failed, even though the rest of the record was
            // still written.
            return !bError;
        }

        /// <summary>
        /// Returns null both when the key is missing (GetValue gives null) and when the value is
        /// not an array, in which case the cast throws and is caught.
        /// </summary>
        private JArray getJsonArray(JObject jObject, String key)
        {
            JArray res = null;
            try
            {
                res = (JArray)jObject.GetValue(key);
            }
            catch (Exception)
            {

            }

            return res;
        }

        /// <summary>
        /// Each slot has its own try, so a file that cannot be deleted is reported and the
        /// remaining slots are still cleared.
        /// </summary>
        public void DeleteTempPhotoFiles()
        {
            for (int i = 1; i <= MaxNumPics; i++)
            {
                try
                {
                    if (File.Exists(GetPhotoFullPathName(i)))
                    {
                        File.Delete(GetPhotoFullPathName(i));
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "Deleting photo file #" + i.ToString());
                }
            }
        }

        /// <summary>
        /// Slot numbers are 1-based, so slot 3 maps to "Pic3.jpg".
        /// </summary>
        public string GetPhotoFileName(int PhotoNum)
        {
            return "Pic" + PhotoNum.ToString() + ".jpg";
        }

        public string GetPhotoFullPathName(int PhotoNum)
        {
            return Path.Combine(strTempFolder, GetPhotoFileName(PhotoNum));
        }

        /// <summary>
        /// Needs a seekable stream for Length and Position, which the FileStream used here
        /// provides.
        /// </summary>
        private static long RemainingBytes(BinaryReader bReader)
        {
            return bReader.BaseStream.Length - bReader.BaseStream.Position;
        }

        /// <summary>
        /// Reads an Int32 length and then that many UInt16 units. On failure strIn keeps its old
        /// value, bError is set, and every later string read is skipped.
        /// </summary>
        public void ReadStringFromFile(ref string strIn, BinaryReader bReader, bool bInvert)
        {
            if (bError)
            {
                return;
            }

            try
            {                
                int StrLength = bReader.ReadInt32();
                // Each character needs 2 bytes. With 10 bytes left, a length of 5 is accepted and
                // 6 is rejected, as is any negative length, before memory is allocated for it.
                if (StrLength < 0 || StrLength > RemainingBytes(bReader) / 2)
                {
                    throw new EndOfStreamException();
                }
                char[] cTemp = new char[StrLength];
                if (StrLength == 0)
                {
                    strIn = "";
                }
                else
                {
                    for (int i = 0; i < StrLength; i++)
                    {
                        if (bInvert)
                        {
                            // ~ on the ushort gives an int; the char cast keeps the low 16 bits,
                            // undoing the inversion made by WriteStringToFile.
                            cTemp[i] = (char)~(bReader.ReadUInt16());
                        }
                        else
                        {
                            cTemp[i] = (char)(bReader.ReadUInt16());
                        }
                    }
                    strIn = new string(cTemp);
                }
            }
            catch (Exception exc)
            {
                bError = true;
                MessageBox.Show(exc.Message, "Error in ReadStringFromFile()");
            }

            NumRecordsInFile++;
        }

        /// <summary>
        /// Accepts "DL4-" or "DL5-" followed by three characters. 'a' in the fifth position gives
        /// version 0; otherwise the last three characters are parsed, so "DL5-002" gives 2. Any
        /// other form shows the unknown-version message and returns false.
        /// </summary>
        private bool CheckDataVersion()
        {
            if (strDataVersion.Length == 7)
            {
                if ((strDataVersion.Substring(0, 4) == "DL4-") || (strDataVersion.Substring(0, 4) == "DL5-"))
                {
                    if (strDataVersion[4] == 'a')
                    {
                        DataVersionNum = 0;
                        return true;
                    }
                    else
                    {
                        try
                        {
                            DataVersionNum = Convert.ToInt32(strDataVersion.Substring(4, 3));
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message, FormDL5c.GetDisplayText(FormDL5c.DT.idx_UnknownDataVersion));
                            return false;
                        }

                        return true;
                    }
                }
            }

            MessageBox.Show(FormDL5c.GetDisplayText(FormDL5c.DT.idx_UnknownDataVersion));
            return false;
        }

        /// <summary>
        /// Fields are overwritten one by one as they are read, so a read that fails partway leaves
        /// a mix of new and previous values.
        /// </summary>
        public bool ReadFromFile(string strFileName)
        {
            strReportFileName = strFileName;
            bDL4mUGSIreport = false;
            if (bError)
            {
                return false;
            }


            try
            {
                using (FileStream f = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader b = new BinaryReader(f))
                    {
                        // The version string is the one record stored without inversion. It must
                        // be read first because it decides which optional blocks follow.
                        ReadStringFromFile(ref strDataVersion, b, false);
                        if (!CheckDataVersion())
                        {
                            // Returning here still closes the file through the using blocks.
                            return false;
                        }
                        ReadStringFromFile(ref strSoftwareVersion, b, true);
                        ReadStringFromFile(ref strSoftwareProductName, b, true);
                        if (strSoftwareProductName.IndexOf("DL4mTELNETIA") != -1)
                        {
                            bDL4mUGSIreport = true;
                        }
                        ReadStringFromFile(ref strSoftwareCopyright, b, true);
                        ReadStringFromFile(ref strDateAndTime, b, true);
                        ReadStringFromFile(ref strOperatorNumber, b, true);
                        ReadStringFromFile(ref strJobNumber, b, true);
                        JointNumber = b.ReadInt32();
                        ReadStringFromFile(ref strMachineID, b, true);
                        ReadStringFromFile(ref strMachineModel, b, true);
                        ReadStringFromFile(ref strPistonArea, b, true);
                        ReadStringFromFile(ref strFusionTypeAndSpec, b, true);
                        ReadStringFromFile(ref strPipeMaterial, b, true);
                        PressureUnitInx = b.ReadInt16();
                        ReadStringFromFile(ref strPressureUnit, b, true);
                        ReadStringFromFile(ref strBeadIFP, b, true);
                        ReadStringFromFile(ref strSoakIFP, b, true);
                        ReadStringFromFile(ref strFuseIFP, b, true);
                        ReadStringFromFile(ref strCoolIFP, b, true);
                        ReadStringFromFile(ref strRecBeadPressure, b, true);
                        ReadStringFromFile(ref strRecSoakPressure, b, true);
                        ReadStringFromFile(ref strRecFusePressure, b, true);
                        ReadStringFromFile(ref strRecCoolPressure, b, true);
                        ReadStringFromFile(ref strHeaterTempAndUnit, b, true);
                        ReadStringFromFile(ref strRecBeadTime, b, true);
                        ReadStringFromFile(ref strRecSoakTime, b, true);
                        ReadStringFromFile(ref strRecOpenCloseTime, b, true);
                        ReadStringFromFile(ref strRecFuseTime, b, true);
                        ReadStringFromFile(ref strRecCoolTime, b, true);
                        ReadStringFromFile(ref strDragPressure, b, true);
                        MaxPressurePSI = b.ReadInt16();
                        aListPressurePSI.Clear();
                        aListTimeMS.Clear();
                        int NumPoints = b.ReadInt32();
                        // For example, with 60 bytes left at most 10 samples fit. A negative count
                        // passes this check, but the loop then adds nothing.
                        if (NumPoints > RemainingBytes(b) / 6)
                        {
                            throw new EndOfStreamException();
                        }
                        for (; NumPoints > 0; NumPoints--)
                        {
                            aListTimeMS.Add(b.ReadInt32());
                            aListPressurePSI.Add(b.ReadInt16());
                        }
                        ReadStringFromFile(ref strNotes, b, true);
                        ReadStringFromFile(ref strDiagnosticInfo, b, true);
                        ReadStringFromFile(ref strReconSerialNum, b, true);
                        ReadStringFromFile(ref strDL4serialNum, b, true);
                        ReadStringFromFile(ref strCalibrationDate, b, true);
                        ReadStringFromFile(ref strDL4fmVersion, b, true);
                        FusionTypeAndSpecCode = b.ReadInt16();
                        SidewallEnterForceFromLabel = b.ReadInt16();
                        ReadStringFromFile(ref strExtProbeTemp, b, true);
                        if (DataVersionNum > 0)
                        {
                            SpecialCode = b.ReadInt16();
                            MaxBeadPressurePSI = b.ReadInt16();
                            MinBeadPressurePSI = b.ReadInt16();
                            MaxSoakPressurePSI = b.ReadInt16();
                            MinSoakPressurePSI = b.ReadInt16();
                            MaxFusePressurePSI = b.ReadInt16();
                            MinFusePressurePSI = b.ReadInt16();
                            MaxCoolPressurePSI = b.ReadInt16();
                            MinCoolPressurePSI = b.ReadInt16();
                        }

                        if (DataVersionNum > 1)
                        {
                            ReadStringFromFile(ref strLoggedGPSdata, b, true);
                            ReadStringFromFile(ref strGPSlatLong, b, true);

                            // Reset before counting, so it reflects only this file's photo slots.
                            NumPicsInReport = 0;
                            int PicLength;
                            for (int i = 1; i <= MaxNumPics; i++)
                            {
                                PicLength = b.ReadInt32();
                                // Zero or negative lengths are treated as empty slots and read no
                                // bytes.
                                if (PicLength > 0)
                                {
                                    try
                                    {
                                        if (PicLength > RemainingBytes(b))
                                        {
                                            throw new EndOfStreamException();
                                        }
                                        // The photo is also written to its temp file so a later
                                        // WriteToFile can copy it back into the report.
                                        using (FileStream fPic = new FileStream(GetPhotoFullPathName(i), FileMode.Create))
                                        {
                                            using (BinaryWriter bPic = new BinaryWriter(fPic))
                                            {
                                                byte[] PicBytes = b.ReadBytes(PicLength);
                                                bPic.Write(PicBytes);
                                                // The bitmap gets its own stream of the photo
                                                // bytes, which stays open as long as the bitmap.
                                                PicImages[i-1] = new Bitmap(new MemoryStream(PicBytes));
                                            }
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        MessageBox.Show(exc.Message, "Reading Photo Data");
                                        // A bad photo aborts the load before ComputeSpecTimes
                                        // runs.
                                        return false;
                                    }

                                    NumPicsInReport++;
                                }
                            }
                        }
                        // Runs last because it needs the recorded time strings and the pressure
                        // maximums read above.
                        ComputeSpecTimes();                      
                    }
                }
            }
            catch (Exception exc)
            {
                // Any other read failure is shown to the user and fails the load.
                MessageBox.Show(exc.Message, "Reading Report Data");
                return false;
            }

            // A string record that failed to read fails the load too.
            return !bError;
        }

        /// <summary>
        /// Example: bead "0:01:00" = 60, soak "0:02:00" = 120, open/close "0:00:11" = 11, fuse
        /// "0:03:00" = 180, cool "0:05:00" = 300. The total is 60 + 120 + 5 + 180 + 300 = 665
        /// seconds.
        /// </summary>
        void ComputeSpecTimes()
        {
            MinBeadTimeInSeconds = ConvertTimeStringToSeconds(strRecBeadTime);
            MinSoakTimeInSeconds = ConvertTimeStringToSeconds(strRecSoakTime);
            MaxOpenCloseTimeInSeconds = ConvertTimeStringToSeconds(strRecOpenCloseTime);
            MinFuseTimeInSeconds = ConvertTimeStringToSeconds(strRecFuseTime);
            MinCoolTimeInSeconds = ConvertTimeStringToSeconds(strRecCoolTime);

            // Integer division drops odd seconds: an 11-second open/close adds 5.
            TotalSpecTimeInSeconds = MinBeadTimeInSeconds + MinSoakTimeInSeconds + (MaxOpenCloseTimeInSeconds / 2) + MinFuseTimeInSeconds + MinCoolTimeInSeconds;
            // Ranges are marked available only when there is positive spec time and at least one
            // positive maximum pressure. For version-0 files the maximums are not read, so they
            // keep their prior values, which are 0 after InitReportFileData.
            if ((TotalSpecTimeInSeconds > 0) && (MaxBeadPressurePSI + MaxSoakPressurePSI + MaxFusePressurePSI + MaxCoolPressurePSI > 0))
            {
                bSpecRangesAvailable = true;                
            }
            else
            {
                bSpecRangesAvailable = false;
            }
        }

        /// <summary>
        /// Accepts only the seven-character form "H:MM:SS", such as "1:05:30" = 3600 + 300 + 30 =
        /// 3930 seconds. Any other length, a separator in the wrong place or a non-numeric part
        /// gives 0.
        /// </summary>
        int ConvertTimeStringToSeconds(string strTime)
        {
            int Hours, Minutes, Seconds, TotalTime;
            // The length check is outside the try, so strTime must not be null.
            if (strTime.Length == 7)
            {
                if ((strTime[1] == ':') && (strTime[4] == ':'))
                {
                    try
                    {
                        // Only one hour digit is read, so the largest time is 9 hours. Minutes and
                        // seconds are not range-checked: "0:75:00" gives 4500.
                        Hours = Convert.ToInt32(strTime.Substring(0, 1));
                        Minutes = Convert.ToInt32(strTime.Substring(2, 2));
                        Seconds = Convert.ToInt32(strTime.Substring(5, 2));
                        TotalTime = (Hours * 60 * 60) + (Minutes * 60) + Seconds;
                    }
                    catch (Exception)
                    {
                        TotalTime = 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

            return TotalTime;
        }
    }
}
