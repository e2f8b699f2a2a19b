/*
 * Decrypts a report container file, unpacks it and maps its JSON record onto a ReportFile. The
 * constructor calls CreateTempFolder first and then DecryptFile. DecryptFile decrypts the whole
 * input into a temporary zip, extracts it, loads the image entries and decrypts the "report_"
 * entry into rootData. The constructor then reads rootData field by field through the getJson*
 * helpers, which return null, zero or false instead of throwing, and fills in labels, units,
 * times, pressures, notes, samples, temperatures and GPS text. Both decryption stages go through
 * getEncryptedBytes, a byte-wise XOR stream cipher that is its own inverse.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace DL5c
{
    /// <summary>
    /// isError reports whether the constructor managed to decrypt and populate the report.
    /// getJointReport returns the report object that was filled in.
    /// </summary>
    public class Dl6Parser
    {
        /// <summary>
        /// Set to true on entry and cleared only as the last step of a successful parse, so isError
        /// stays true if decryption fails.
        /// </summary>
        private bool bError;
        /// <summary>
        /// Report being filled. DecryptFile also writes to it directly: the temp path, the picture
        /// bitmaps and the picture count.
        /// </summary>
        private ReportFile jointReport;
        /// <summary>
        /// Parsed JSON from the decrypted "report_" entry. DecryptFile sets it, and the constructor
        /// reads every report field from it.
        /// </summary>
        JObject rootData;

        /// <summary>
        /// Working folder under the user's application-data directory. CreateTempFolder sets it,
        /// and it holds the temporary zip and the unzip directory.
        /// </summary>
        private string strTempFolder;
        private string strTempFileName;
        private string strEncrptFileName;

        /// <summary>
        /// Does all of the work at construction time. It needs the caller's ReportFile because
        /// DecryptFile writes the temp path and images into the jointReport field before any JSON
        /// field is read.
        /// </summary>
        public Dl6Parser(

            ReportFile jointReport,
            string strFileName
            )
        {

            // Starts out as an error, so any early exit without the final assignment is reported
            // as a failure.
            bError = true;

            // Must run before DecryptFile, which builds its temporary zip and unzip paths from
            // strTempFolder.
            CreateTempFolder();
            // Assigned before DecryptFile because DecryptFile stores dl6TempPath, PicImages and
            // NumPicsInReport through this field.
            this.jointReport = jointReport;

            //Read in encrypted data from file and decrypt
            if (DecryptFile(strFileName))
            {
                //
                // Populate jointReport
                //
                if (jointReport == null)
                {
                    jointReport = new ReportFile();
                }
                // Keeps the whole parsed JSON on the report, so fields that are not mapped below
                // are still reachable.
                jointReport.dl6JointReport = rootData;

                jointReport.strReportFileName = strFileName;

                string softwareProductName = getJsonString(rootData, "softwareProductName");
                string softwareVersion = getJsonString(rootData, "softwareVersion");
                // The version string is a prefix plus the raw version. For example, version "3.1"
                // with a product name containing "datalogger 7" (in any case) gives "DL7-3.1". Any
                // other name, or a missing one, gives "DL6-3.1".
                jointReport.strDataVersion = "DL6-";
                if (softwareProductName != null && softwareProductName.ToLower().Contains("datalogger 7"))
                {
                    jointReport.strDataVersion = "DL7-";
                }
                jointReport.strDataVersion += softwareVersion;
                jointReport.strSoftwareVersion = softwareVersion;
                jointReport.strSoftwareProductName = softwareProductName;
                jointReport.strSoftwareCopyright = getJsonString(rootData, "");

                //
                // Date and Time
                //
                long milliSeconds = getJsonLong(rootData, "createTime");
                // createTime counts milliseconds since the Unix epoch, so the base is midnight
                // 1970-01-01 marked as UTC.
                DateTime dstartdate = new DateTime(1970, 1, 1, 0, 0, 0);
                DateTime utcDate = DateTime.SpecifyKind(dstartdate, DateTimeKind.Utc);
                // Adds the count to the epoch. For example, 86,400,000 ms is exactly one day after
                // the epoch. A missing createTime reads as 0 and yields the epoch itself.
                DateTime logTime = utcDate.AddMilliseconds(milliSeconds);
                string strTimeZone = getJsonString(rootData, "localTimeZone");
                if (strTimeZone != null && strTimeZone.Length > 0)
                {
                    // The stored zone name is first turned into an IANA id by getStandardZone;
                    // unmapped names without a '/' fall back to "GMT". That id is then passed to
                    // the TimeZoneConverter library to get the TimeZoneInfo.
                    TimeZoneInfo tzInfo = TimeZoneConverter.TZConvert.GetTimeZoneInfo(getStandardZone(strTimeZone));
                    DateTime dt = TimeZoneInfo.ConvertTimeFromUtc(logTime, tzInfo);
                    // The label follows the local instant. A summer instant in a zone with
                    // daylight saving uses DaylightName, otherwise StandardName.
                    string tzName = tzInfo.IsDaylightSavingTime(dt) ? tzInfo.DaylightName : tzInfo.StandardName;
                    string tzAbbr = GetTzAbbreviation(tzName);
                    // The result is local time plus an initial-letter abbreviation. For example,
                    // "Central Daylight Time" becomes "… CDT".
                    jointReport.strDateAndTime = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", dt, tzAbbr);
                }
                else
                {
                    // Without a zone the time stays in UTC and carries no zone suffix.
                    jointReport.strDateAndTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", logTime);
                }
                jointReport.strOperatorNumber = getJsonString(rootData, "operatorName");
                jointReport.strJobNumber = getJsonString(rootData, "jobName");
                jointReport.JointNumber = getJsonInt(rootData, "jointNumber");

                //
                // Reference info - not currently in UI
                //
                JObject jointMachine = getJsonObject(rootData, "jointMachine");
                // jointMachine is optional. When it is absent, the vehicle and carriage serials
                // keep whatever values the report already had.
                if (jointMachine != null)
                {
                    jointReport.strVehicleSerial = getJsonString(jointMachine, "vehicleSerial");
                    jointReport.strCarriageSerial = getJsonString(jointMachine, "carriageSerial");
                }

                jointReport.strMachineID = getJsonString(rootData, "machineDescription");
                jointReport.strMachineModel = getJsonString(rootData, "machineModel");
                jointReport.strPistonArea = getJsonString(rootData, "pistonArea");
                // The unit suffix is added only when an area is present and the unit is "in2" in
                // any case. Any other unit leaves just the number.
                if (jointReport.strPistonArea != null && jointReport.strPistonArea.Length > 0)
                {
                    string pistonAreaUnit = getJsonString(rootData, "pistonAreaUnit");
                    if (pistonAreaUnit != null && pistonAreaUnit.Length > 0 && pistonAreaUnit.ToLower().Equals("in2"))
                    {
                        jointReport.strPistonArea += " in²";
                    }
                }
                //
                // Fusion Type & Spec
                //
                string strFusionType;
                string strFusionSpec;
                int iFusionTypeAndSpecCode;

                strFusionSpec = getJsonString(rootData, "fusionSpecification");
                strFusionType = getJsonString(rootData, "fusionType");

                // -1 marks an unrecognised type or specification. It survives when the type is
                // BUTT but no specification string matches exactly, since the comparisons are
                // case-sensitive.
                iFusionTypeAndSpecCode = -1;
                // For BUTT joints the specification picks the code. The strings are all distinct,
                // so at most one assignment fires.
                if (strFusionType.Equals("BUTT")) {
                    if (strFusionSpec.Equals("BUTT_ASTM_F2620"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620;
                    if (strFusionSpec.Equals("BUTT_ASTM_F2620_12"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620_12;
                    if (strFusionSpec.Equals("BUTT_ASTM_F2620_13"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620_13;
                    if (strFusionSpec.Equals("BUTT_ASTM_F2620_19"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620_19;
                    if (strFusionSpec.Equals("BUTT_ISO21307_SINGLE_HIGH_IP"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ISO21307_SINGLE_HIGH_IP;
                    if (strFusionSpec.Equals("BUTT_ISO21307_SINGLE_LOW_IP"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ISO21307_SINGLE_LOW_IP;
                    if (strFusionSpec.Equals("BUTT_ISO21307_DUAL_LOW_IP"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ISO21307_DUAL_LOW_IP;
                    if (strFusionSpec.Equals("BUTT_GIS_PL2_3"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_GIS_PL2_3;
                    if (strFusionSpec.Equals("BUTT_WIS_04_32_08"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_WIS_04_32_08;
                    if (strFusionSpec.Equals("BUTT_PROFUSE"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_PROFUSE;
                    if (strFusionSpec.Equals("DVS_2207_1"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DVS_2207_1;
                    if (strFusionSpec.Equals("DVS_2207_1_2015"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DVS_2207_1_2015;
                    if (strFusionSpec.Equals("DVS_2207_11"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DVS_2207_11;
                    if (strFusionSpec.Equals("DS_INF_70_2_PE_HD"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DS_INF_70_2_PE_HD;
                    if (strFusionSpec.Equals("DS_INF_70_2_PP"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DS_INF_70_2_PP;
                    if (strFusionSpec.Equals("PPI_TR_33"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.PPI_TR_33;
                    if (strFusionSpec.Equals("OTHER"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.OTHER;
                    if (strFusionSpec.Equals("UGSI"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.UGSI;
                    if (strFusionSpec.Equals("BUTT_WIS_04_32_08_V4"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_WIS_04_32_08_V4;
                    if (strFusionSpec.Equals("BUTT_ISO21307_SINGLE_HIGH_IP_17"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ISO21307_SINGLE_HIGH_IP_17;
                    if (strFusionSpec.Equals("BUTT_ISO21307_SINGLE_LOW_IP_17"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ISO21307_SINGLE_LOW_IP_17;
                    if (strFusionSpec.Equals("BUTT_ISO21307_DUAL_LOW_IP_17"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ISO21307_DUAL_LOW_IP_17;
                    if (strFusionSpec.Equals("DVS_2207_11_17"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DVS_2207_11_17;
                    if (strFusionSpec.Equals("BUTT_ASTM_F2620_12_OC"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620_12_OC;
                    if (strFusionSpec.Equals("BUTT_ASTM_F2620_19_OC"))
                        iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620_19_OC;
                } else if (strFusionType.Equals("SIDEWALL")) {
                    // SIDEWALL, MITER and DUAL ignore fusionSpecification and map straight from
                    // the type.
                    iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.SIDEWALL;
                } else if (strFusionType.Equals("MITER")) {
                    iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.MITER;
                } else if (strFusionType.Equals("DUAL")) { 
                    iFusionTypeAndSpecCode = (int)FusionCalc.eFusionTypeAndSpecCode.DUAL_CONTAINMENT;
                }


                string strTypeLabel = PipeUtils.getTypeLabel(strFusionType);
                string strSpecLabel = PipeUtils.getSpecLabel(strFusionSpec);
                // Display text is two lines: the type label, then the specification label indented
                // by six spaces. The pipe material blocks below use the same indentation.
                jointReport.strFusionTypeAndSpec =
                      strTypeLabel + "\r\n      "
                    + strSpecLabel;
                jointReport.FusionTypeAndSpecCode = iFusionTypeAndSpecCode;

                //
                // Pipe Size, Wt and Material
                //
                JObject jointPipeSize = getJsonObject(rootData, "jointPipeSize");
                // When present, the material gets a second indented line with the formatted size
                // and wall thickness, for example "material\r\n      <size> <wall>".
                if (jointPipeSize != null)
                {
                    jointReport.strPipeMaterial = getJsonString(jointPipeSize, "material");
                    double dblPipeSize = getJsonDouble(jointPipeSize, "pipeSize");
                    string pipeUnits = getJsonString(jointPipeSize, "pipeUnits");
                    double dblPipeWt = getJsonDouble(jointPipeSize, "pipeWt");
                    string pipeWtUnit = getJsonString(jointPipeSize, "pipeWtUnit");
                    string strPipeWt = PipeUtils.getWallThicknessText(dblPipeWt, pipeWtUnit);
                    string strPipeSize = PipeUtils.getPipeSizeText(dblPipeSize, pipeUnits);
                    jointReport.strPipeMaterial +=
                          "\r\n      "
                        + strPipeSize
                        + " "
                        + strPipeWt;
                }
                // Secondary pipe, formatted the same way as the primary pipe above.
                JObject jointSecondaryPipeSize = getJsonObject(rootData, "jointSecondaryPipeSize");
                if (jointSecondaryPipeSize != null)
                {
                    jointReport.strSecondaryPipeMaterial = getJsonString(jointSecondaryPipeSize, "material");
                    double dblPipeSize = getJsonDouble(jointSecondaryPipeSize, "pipeSize");
                    string pipeUnits = getJsonString(jointSecondaryPipeSize, "pipeUnits");
                    double dblPipeWt = getJsonDouble(jointSecondaryPipeSize, "pipeWt");
                    string pipeWtUnit = getJsonString(jointSecondaryPipeSize, "pipeWtUnit");
                    string strPipeWt = PipeUtils.getWallThicknessText(dblPipeWt, pipeWtUnit);
                    string strPipeSize = PipeUtils.getPipeSizeText(dblPipeSize, pipeUnits);
                    jointReport.strSecondaryPipeMaterial +=
                          "\r\n      "
                        + strPipeSize
                        + " "
                        + strPipeWt;
                }
                //
                // Inner Pipe Size, Wt, Material
                //
                JObject jointInnerPipeSize = getJsonObject(rootData, "jointInnerPipeSize");
                // Inner pipe, formatted the same way. When the JSON lacks this object, the
                // inner-pipe fields keep their previous values.
                if (jointInnerPipeSize != null)
                {
                    jointReport.strInnerPipeMaterial = getJsonString(jointInnerPipeSize, "material");
                    double dblPipeSize = getJsonDouble(jointInnerPipeSize, "pipeSize");
                    string pipeUnits = getJsonString(jointInnerPipeSize, "pipeUnits");
                    double dblPipeWt = getJsonDouble(jointInnerPipeSize, "pipeWt");
                    string pipeWtUnit = getJsonString(jointInnerPipeSize, "pipeWtUnit");
                    string strPipeWt = PipeUtils.getWallThicknessText(dblPipeWt, pipeWtUnit);
                    string strPipeSize = PipeUtils.getPipeSizeText(dblPipeSize, pipeUnits);
                    jointReport.strInnerPipeMaterial +=
                          "\r\n      "
                        + strPipeSize
                        + " "
                        + strPipeWt;
                }

                //
                // IFP and Pressure Unit
                //
                Int16 nPressureUnitInx = 0;
                // The unit is lower-cased before matching, so "PSI" and "psi" both give index 0.
                string strPressureUnit = getJsonString(rootData, "pressureUnit");
                if (strPressureUnit != null)
                {
                    strPressureUnit = strPressureUnit.ToLower();
                }
                // A null unit matches no case, and any unlisted unit also leaves the index at 0.
                // Index 2 accepts both the superscript and the plain "2" spelling.
                switch (strPressureUnit)
                {
                    case "psi":
                        nPressureUnitInx = 0;
                        break;
                    case "bar":
                        nPressureUnitInx = 1;
                        break;
                    case "kg/cm²":
                    case "kg/cm2":
                        nPressureUnitInx = 2;
                        break;
                    case "mpa":
                        nPressureUnitInx = 3;
                        break;
                }
                jointReport.PressureUnitInx = nPressureUnitInx;
                // The lower-cased form is what gets stored, not the original spelling.
                jointReport.strPressureUnit = strPressureUnit;


                double dblSetIfp1 = getJsonDouble(rootData, "ifpBeadPressure");
                double dblSetIfp2 = getJsonDouble(rootData, "ifpSoakPressure");
                double dblSetIfp3 = getJsonDouble(rootData, "ifpFusePressure");
                double dblSetIfp4 = getJsonDouble(rootData, "ifpCoolPressure");
                // The IFP values are stored as double.ToString() text, which follows the current
                // culture's decimal separator. A missing key prints "0".
                jointReport.strBeadIFP = dblSetIfp1.ToString();
                jointReport.strSoakIFP = dblSetIfp2.ToString();
                jointReport.strFuseIFP = dblSetIfp3.ToString();
                jointReport.strCoolIFP = dblSetIfp4.ToString();

                //
                // Recommended Pressures
                //
                double dblBeadPressure = getJsonDouble(rootData, "recBeadPressure");
                double dblSoakPressure = getJsonDouble(rootData, "recSoakPressure");
                double dblFusePressure = getJsonDouble(rootData, "recFusePressure");
                double dblCoolPressure = getJsonDouble(rootData, "recCoolPressure");
                jointReport.strRecBeadPressure = dblBeadPressure.ToString();
                jointReport.strRecSoakPressure = dblSoakPressure.ToString();
                jointReport.strRecFusePressure = dblFusePressure.ToString();
                jointReport.strRecCoolPressure = dblCoolPressure.ToString();

                //
                // Recommended Times
                //
                string strHeaterTemp = getJsonString(rootData, "recHeaterTemp");
                string strHeaterTempUnit = getJsonString(rootData, "recHeaterTempUnit");
                jointReport.strHeaterTempAndUnit = strHeaterTemp + strHeaterTempUnit;
                jointReport.strRecBeadTime = "";

                // The recommended times are whole seconds. A missing key reads as 0.
                int iSoakTime = getJsonInt(rootData, "recSoakTime");
                int iOpenCloseTime = getJsonInt(rootData, "recOpenCloseTime");
                int iFuseTime = getJsonInt(rootData, "recFuseTime");
                int iCoolTime = getJsonInt(rootData, "recCoolTime");
                // strRecBeadTime is first cleared and then filled from "recBeadSize", not from a
                // time value.
                jointReport.strRecBeadTime = getJsonString(rootData, "recBeadSize");
                jointReport.strRecSoakTime = ScUtils.getTimeFromSeconds(iSoakTime);
                jointReport.strRecOpenCloseTime = ScUtils.getTimeFromSeconds(iOpenCloseTime);
                jointReport.strRecFuseTime = ScUtils.getTimeFromSeconds(iFuseTime);
                jointReport.strRecCoolTime = ScUtils.getTimeFromSeconds(iCoolTime);

                // Each minimum or maximum in seconds is copied only when the formatted string is
                // non-null. Otherwise the report keeps its previous value for that field.
                if (jointReport.strRecSoakTime != null)
                {
                    jointReport.MinSoakTimeInSeconds = iSoakTime;
                }
                if (jointReport.strRecOpenCloseTime != null)
                {
                    jointReport.MaxOpenCloseTimeInSeconds = iOpenCloseTime;
                }
                if (jointReport.strRecFuseTime != null)
                {
                    jointReport.MinFuseTimeInSeconds = iFuseTime;
                }
                if (jointReport.strRecCoolTime != null)
                {
                    jointReport.MinCoolTimeInSeconds = iCoolTime;
                }

                // Only half of the open/close allowance counts, using integer division. For
                // example, bead 0, soak 60, open/close 11, fuse 30 and cool 300 give 0+60+5+30+300
                // = 395.
                jointReport.TotalSpecTimeInSeconds =
                      jointReport.MinBeadTimeInSeconds
                    + jointReport.MinSoakTimeInSeconds
                    + jointReport.MaxOpenCloseTimeInSeconds / 2
                    + jointReport.MinFuseTimeInSeconds
                    + jointReport.MinCoolTimeInSeconds
                    ;

                //
                // Drag Pressure
                //
                double dblDrag = getJsonDouble(rootData, "dragPressure");
                string strDragUnit = getJsonString(rootData, "dragPressureUnit");
                // Formatted as the number, a space and the unit as given. A missing unit leaves a
                // trailing space.
                jointReport.strDragPressure = dblDrag.ToString() + " " + strDragUnit;

                //
                // Max Pressure Psi
                //
                jointReport.MaxPressurePSI = (Int16)getJsonInt(rootData, "absoluteMaxPressurePsi");

                //
                // Notes
                //
                string strTotalNotes = "";
                // Each note object's "note" text is split on '\n', and every piece is appended
                // with a CRLF, so the notes show one per line.
                JArray notesArray = getJsonArray(rootData, "notes");
                if (notesArray != null)
                {
                    foreach (JObject note in notesArray)
                    {
                        string text = getJsonString(note, "note");
                        if (text != null && text.Length > 0)
                        {
                            // Only '\n' is the separator, so any '\r' already in the text stays at
                            // the end of its piece.
                            string[] lines = text.Split(new[] { '\n' });
                            foreach (string line in lines)
                            {
                                strTotalNotes += line + "\r\n";
                            }
                        }
                    }
                }
                // The "dl6cNotes" entries are plain strings. They are appended after the object
                // notes in the same line-by-line way.
                JArray dl6Notes = getJsonArray(rootData, "dl6cNotes");
                if (dl6Notes != null)
                {
                    // Each array token is converted to a string by the explicit JToken-to-String
                    // conversion in the foreach.
                    foreach (String note in dl6Notes)
                    {
                        if (note != null && note.Length > 0)
                        {
                            string[] lines = note.Split(new[] { '\n' });
                            foreach (string line in lines)
                            {
                                strTotalNotes += line + "\r\n";
                            }
                        }
                    }
                }

                jointReport.strNotes = strTotalNotes;

                //
                // Pressure data
                //
                jointReport.aListPressurePSI = new ArrayList();
                jointReport.aListTimeMS = new ArrayList();
                // The samples form two parallel arrays: pressures and times. Both lists are reset
                // to empty first, so a report without pressureData ends up with empty lists, not
                // null.
                JObject pressureData = getJsonObject(rootData, "pressureData");
                if (pressureData != null)
                {
                    JArray pressureArray = getJsonArray(pressureData, "pressureArray");
                    JArray timeArray = getJsonArray(pressureData, "secondsArray");
                    // Each pressure sample is converted to double and then truncated to Int16. For
                    // example, 1234.9 is stored as 1234.
                    foreach (double val in pressureArray)
                    {
                        jointReport.aListPressurePSI.Add((Int16)val);
                    }
                    // Each time sample is truncated to int in the same way.
                    foreach (double val in timeArray)
                    {
                        jointReport.aListTimeMS.Add((int)val);
                    }
                }

                jointReport.strDiagnosticInfo = getJsonString(rootData, "");

                // Joint Aborted
                jointReport.jointAborted = getJsonBoolean(rootData, "abortFlag");

                // Sensor/DataLogger Serial No
                string strSerialNumber = getJsonString(rootData, "computerSerialNumber");
                string strSensorSerial = getJsonString(rootData, "sensorSerialNumber");
                string strSensorCalDate = getJsonString(rootData, "sensorCalibrationDate");
                string strFirmwareVers = getJsonString(rootData, "firmwareVersion");
                jointReport.strReconSerialNum = strSerialNumber;
                jointReport.strDL4serialNum = strSensorSerial;
                jointReport.strCalibrationDate = strSensorCalDate;
                jointReport.strDL4fmVersion = strFirmwareVers;

                // Temperature Probes
                jointReport.SidewallEnterForceFromLabel = getJsonInt(rootData, "fittingPressureMethodId");
                jointReport.strExtProbeTemp = "";

                // Spec
                jointReport.SpecialCode = 0;
                // The pressure limits in PSI come straight from the JSON. Missing keys read as 0,
                // which feeds the availability test below.
                jointReport.MaxBeadPressurePSI = getJsonInt(rootData, "maxBeadPressurePSI");
                jointReport.MinBeadPressurePSI = getJsonInt(rootData, "minBeadPressurePSI");
                jointReport.MaxSoakPressurePSI = getJsonInt(rootData, "maxSoakPressurePSI");
                jointReport.MinSoakPressurePSI = getJsonInt(rootData, "minSoakPressurePSI");
                jointReport.MaxFusePressurePSI = getJsonInt(rootData, "maxFusePressurePSI");
                jointReport.MinFusePressurePSI = getJsonInt(rootData, "minFusePressurePSI");
                jointReport.MaxCoolPressurePSI = getJsonInt(rootData, "maxCoolPressurePSI");
                jointReport.MinCoolPressurePSI = getJsonInt(rootData, "minCoolPressurePSI");

                // Ranges count as available only when the total spec time is positive and at least
                // one maximum pressure makes the sum positive. For example, all maximums being 0
                // gives false.
                if (
                       jointReport.TotalSpecTimeInSeconds > 0
                    && jointReport.MaxBeadPressurePSI
                     + jointReport.MaxSoakPressurePSI
                     + jointReport.MaxFusePressurePSI
                     + jointReport.MaxCoolPressurePSI > 0
                    )
                {
                    jointReport.bSpecRangesAvailable = true;
                }
                else
                {
                    jointReport.bSpecRangesAvailable = false;
                }

                //
                // External Probe Temp
                //
                int heaterTemps = getJsonInt(rootData, "numHeaterTemperatures");
                // Up to four readings per heater side, A and B. numHeaterTemperatures chooses how
                // many are shown.
                int a1 = getJsonInt(rootData, "tempA1");
                int a2 = getJsonInt(rootData, "tempA2");
                int a3 = getJsonInt(rootData, "tempA3");
                int a4 = getJsonInt(rootData, "tempA4");
                int b1 = getJsonInt(rootData, "tempB1");
                int b2 = getJsonInt(rootData, "tempB2");
                int b3 = getJsonInt(rootData, "tempB3");
                int b4 = getJsonInt(rootData, "tempB4");
                string tempAs = a1 + strHeaterTempUnit;
                string tempBs = b1 + strHeaterTempUnit;
                // Below 2, only A1 and B1 are shown. With 2 or 3, the first two are shown. From 4,
                // all four are shown. For example, 4 readings of 400, 401, 402 and 403 with unit
                // "F" give "400F, 401F, 402F, 403F".
                if (heaterTemps >= 2)
                {
                    tempAs = tempAs + ", " + a2 + strHeaterTempUnit;
                    tempBs = tempBs + ", " + b2 + strHeaterTempUnit;
                }
                if (heaterTemps >= 4)
                {
                    tempAs = tempAs + ", " + a3 + strHeaterTempUnit;
                    tempBs = tempBs + ", " + b3 + strHeaterTempUnit;
                    tempAs = tempAs + ", " + a4 + strHeaterTempUnit;
                    tempBs = tempBs + ", " + b4 + strHeaterTempUnit;
                }
                // The A line ends with CRLF, so the result is two lines: the A readings, then the
                // B readings.
                tempAs = tempAs + "\r\n";
                jointReport.strExtProbeTemp = tempAs + tempBs;

                //
                // New DL6 fields
                //
                jointReport.projectNumber = getJsonInt(rootData, "projectNumber");
                // These keys are read straight into the report. Missing ones become 0, null or
                // false through the helpers.
                jointReport.pullNumber = getJsonInt(rootData, "pullNumber");
                jointReport.jobsite = getJsonString(rootData, "jobsiteName");
                jointReport.ambientTemperature = getJsonInt(rootData, "ambientTempF");
                jointReport.pipeTemperature = getJsonInt(rootData, "ambientPipeTempF");
                jointReport.weatherConditions = getJsonString(rootData, "weatherConditions");
                jointReport.debeadingRequired = getJsonBoolean(rootData, "debeadRequiredFlag");
                jointReport.intermediateFusion = getJsonBoolean(rootData, "intermediateFusionFlag");
                jointReport.finalPipeTemperature = getJsonInt(rootData, "finalPipeTempF");

                // jointPipeSize is read again here for its lot data. The primary pipe fills the
                // "left" fields and the secondary pipe fills the "right" fields.
                JObject jointpipeSize = getJsonObject(rootData, "jointPipeSize");
                if (jointpipeSize != null )
                {
                    jointReport.leftlotNumber = getJsonString(jointpipeSize, "mfgLotCode");
                    // The production date is converted by getUgsiJdate into day-of-year plus week
                    // digits. Any date not exactly 10 characters long becomes "".
                    jointReport.leftproductionDate = getUgsiJdate(getJsonString(jointpipeSize, "productionDate"));
                    jointReport.leftproductionTime = getJsonString(jointpipeSize, "productionTime");
                    jointReport.leftpipeLength = getJsonDouble(jointpipeSize, "pipeLengthInFeet");
                }

                JObject jointsecondaryPipeSize = getJsonObject(rootData, "jointSecondaryPipeSize");
                if (jointsecondaryPipeSize != null )
                {
                    jointReport.rightlotNumber = getJsonString(jointsecondaryPipeSize, "mfgLotCode");
                    jointReport.rightproductionDate = getUgsiJdate(getJsonString(jointsecondaryPipeSize, "productionDate"));
                    jointReport.rightproductionTime = getJsonString(jointsecondaryPipeSize, "productionTime");
                    jointReport.rightpipeLength = getJsonDouble(jointsecondaryPipeSize, "pipeLengthInFeet");
                }
                jointReport.facingPressure = getJsonInt(rootData, "facingPressurePsi");

                //
                // GPS
                //
                JArray coords = getJsonArray(rootData, "coordinates");
                // A missing "coordinates" array is replaced by an empty one, so the loop simply
                // does nothing.
                foreach (JObject loc in coords ?? new JArray())
                {
                    long lcreateTime = getJsonLong(loc, "createTime");
                    double lat = getJsonDouble(loc, "latitude");
                    double longv = getJsonDouble(loc, "longitude");
                    // A fix is kept only when latitude and longitude are both non-zero and its
                    // timestamp is positive. A point that lies exactly on the equator or the prime
                    // meridian is therefore dropped.
                    if (lat != 0 && longv != 0 && lcreateTime > 0)
                    {
                        string reportlat = ScUtils.convertLatDMS(lat);
                        string reportlon = ScUtils.convertLonDMS(longv);
                        // Each kept fix becomes a line of "lat lon" in degrees-minutes-seconds.
                        // The text is appended to the current value, and string concatenation
                        // treats a null start as empty.
                        jointReport.strLoggedGPSdata += reportlat + " " + reportlon + "\r\n";
                    }
                }
                // The single lat/long field is always cleared. The positions are only kept in
                // strLoggedGPSdata.
                jointReport.strGPSlatLong = "";
                // End GPS

                bError = false;

            } else {
                bError = true;
            }
        }
        /// <summary>
        /// Returns the report that was filled during construction, the same object the caller
        /// passed in.
        /// </summary>
        public ReportFile getJointReport()
        {
            return jointReport;
        }
        /// <summary>
        /// True when decryption or parsing did not complete. The report's fields are only
        /// meaningful when this is false.
        /// </summary>
        public bool isError()
        {
            return bError;
        }

        /// <summary>
        /// Recomputes the spec seconds by parsing the stored time strings. Int32.Parse needs each
        /// non-null string to be plain integer text, otherwise it throws FormatException. It uses
        /// the same total formula and availability test as the constructor.
        /// </summary>
        private void ComputeSpecTimes()
        {
            if (jointReport.strRecOpenCloseTime != null)
            {
                jointReport.MaxOpenCloseTimeInSeconds = Int32.Parse(jointReport.strRecOpenCloseTime);
            }
            if (jointReport.strRecFuseTime != null)
            {
                jointReport.MinFuseTimeInSeconds = Int32.Parse(jointReport.strRecFuseTime);
            }
            if (jointReport.strRecCoolTime != null)
            {
                jointReport.MinCoolTimeInSeconds = Int32.Parse(jointReport.strRecCoolTime);
            }

            // Same sum as in the constructor: half the open/close allowance plus the minimum phase
            // times.
            jointReport.TotalSpecTimeInSeconds =
                  jointReport.MinBeadTimeInSeconds
                + jointReport.MinSoakTimeInSeconds
                + jointReport.MaxOpenCloseTimeInSeconds / 2
                + jointReport.MinFuseTimeInSeconds
                + jointReport.MinCoolTimeInSeconds
                ;
            if (
                   jointReport.TotalSpecTimeInSeconds > 0
                && jointReport.MaxBeadPressurePSI
                 + jointReport.MaxSoakPressurePSI
                 + jointReport.MaxFusePressurePSI
                 + jointReport.MaxCoolPressurePSI > 0
                )
            {
                jointReport.bSpecRangesAvailable = true;
            }
            else
            {
                jointReport.bSpecRangesAvailable = false;
            }
        }

        /// <summary>
        /// Builds an abbreviation from the first letter of each space-separated word. For example,
        /// "Eastern Standard Time" gives "EST".
        /// </summary>
        private string GetTzAbbreviation(string timeZoneName)
        {
            string abbreviation =
                String.Empty;
            string[] words = timeZoneName.Split(new char[] { ' ' });
            foreach (string word in words)
            {
                // A word starting with '(' is copied whole, so "(UTC) Time" gives "(UTC)T".
                if (word[0] != '(')
                {
                    abbreviation +=
                        word[0].ToString();
                }
                else
                {
                    abbreviation +=
                        word;
                }
            }
            return
                abbreviation;
        }

        /// <summary>
        /// Expects "yyyy-MM-dd" and returns the three-digit day of the year followed by the
        /// two-digit week number. For example, "2021-03-05" starts with "064". Any input that is
        /// not exactly 10 characters gives "".
        /// </summary>
        string getUgsiJdate(string pdate)
        {
            string jtgDate = "";

            // Only the length is checked. The digits are read by fixed position, so the separators
            // at index 4 and 7 are skipped without being checked.
            if (pdate != null && pdate.Length == 10)
            {
                string jformat = "{0:D3}";
                string jformat2 = "{0:D2}";
                string yearpart = pdate.Substring(0, 4);
                string monthpart = pdate.Substring(5, 2);
                string daypart = pdate.Substring(8, 2);

                DateTime dt = new DateTime(Convert.ToInt32(yearpart), Convert.ToInt32(monthpart), Convert.ToInt32(daypart));

                // The week number follows the en-US culture's calendar, week rule and first day of
                // the week, whatever the current culture is.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
                System.Globalization.Calendar calendar = ci.Calendar;
                System.Globalization.CalendarWeekRule myCWR = ci.DateTimeFormat.CalendarWeekRule;
                DayOfWeek myFirstDOW = ci.DateTimeFormat.FirstDayOfWeek;

                int weekNum = calendar.GetWeekOfYear(dt, myCWR, myFirstDOW);
                // D3 and D2 zero-pad the numbers, so day 5 in week 1 gives "00501".
                jtgDate = string.Format(jformat, dt.DayOfYear) + string.Format(jformat2, weekNum);
            }
            return (jtgDate);
        }

        /// <summary>
        /// Same input as getUgsiJdate but returns the two-digit year plus the zero-padded day of
        /// the year. For example, "2021-03-05" gives "21064".
        /// </summary>
        string getUgsiJdate_yyddd(string pdate)
        {
            string jtgDate = "";

            if (pdate != null && pdate.Length == 10)
            {
                string jformat = "{0:D3}";
                string yearpart = pdate.Substring(0, 4);
                string monthpart = pdate.Substring(5, 2);
                string daypart = pdate.Substring(8, 2);

                DateTime dt = new DateTime(Convert.ToInt32(yearpart), Convert.ToInt32(monthpart), Convert.ToInt32(daypart));

                jtgDate = yearpart.Substring(2, 2) + string.Format(jformat, dt.DayOfYear);
            }
            return (jtgDate);
        }

        /// <summary>
        /// Maps a device time-zone display name, including some Spanish and Chinese names, to an
        /// IANA zone id for the converter.
        /// </summary>
        private string getStandardZone(string zoneId)
        {
            // A missing zone resolves to GMT.
            if (zoneId == null) {
                zoneId = "GMT";
                return zoneId;
            }

            // Matching is exact and case-sensitive, so only these spellings are mapped.
            switch (zoneId)
            {
                case "Mountain Standard Time":
                    zoneId = "America/Denver";
                    break;
                case "GMT+00:00":
                    zoneId = "GMT";
                    break;
                case "Central Standard Time":
                    zoneId = "America/Chicago";
                    break;
                case "Pacific Standard Time":
                    zoneId = "America/Los_Angeles";
                    break;
                case "Eastern Standard Time":
                    zoneId = "America/New_York";
                    break;
                case "Hora estándar central":
                    zoneId = "America/Mexico_City";
                    break;
                case "Atlantic Standard Time":
                    zoneId = "America/Halifax";
                    break;
                case "NULL":
                    zoneId = "GMT";
                    break;
                case "Australian Western Standard Time":
                    zoneId = "Australia/Perth";
                    break;
                case "Hora estándar oriental":
                    zoneId = "America/New_York";
                    break;
                case "Australian Eastern Standard Time":
                    zoneId = "Australia/Brisbane";
                    break;
                case "Hora estándar de Colombia":
                    zoneId = "America/Panama";
                    break;
                case "Azores Standard Time":
                    zoneId = "Atlantic/Azores";
                    break;
                case "China Standard Time":
                    zoneId = "Asia/Hong_Kong";
                    break;
                case "Venezuela Time":
                    zoneId = "America/Caracas";
                    break;
                case "Australian Central Standard Time":
                    zoneId = "Australia/Adelaide";
                    break;
                case "India Standard Time":
                    zoneId = "Asia/Kolkata";
                    break;
                case "Hawaii-Aleutian Standard Time":
                    zoneId = "Pacific/Honolulu";
                    break;
                case "Greenwich Mean Time":
                    zoneId = "GMT";
                    break;
                case "中国标准时间":
                    zoneId = "Asia/Hong_Kong";
                    break;
                case "Alaska Standard Time":
                    zoneId = "America/Anchorage";
                    break;
                case "Amazon Standard Time":
                    zoneId = "America/Guyana";
                    break;
                case "West Greenland Standard Time":
                    zoneId = "America/Godthab";
                    break;
                case "Chamorro Standard Time":
                    zoneId = "Pacific/Guam";
                    break;
                case "Israel Standard Time":
                    zoneId = "Israel";
                    break;
                case "Hong Kong Standard Time":
                    zoneId = "Asia/Hong_Kong";
                    break;
                case "Argentina Standard Time":
                    zoneId = "America/Argentina/Buenos_Aires";
                    break;
                case "Central European Standard Time":
                    zoneId = "Europe/Berlin";
                    break;
                case "Hora estándar de Hawái-Aleutiano":
                    zoneId = "Pacific/Honolulu";
                    break;
                case "Hora estándar de las Azores":
                    zoneId = "Atlantic/Azores";
                    break;
                case "Newfoundland Standard Time":
                    zoneId = "Canada/Newfoundland";
                    break;
                case "Hora estándar de Perú":
                    zoneId = "America/Panama";
                    break;
                case "Hora del meridiano de Greenwich":
                    zoneId = "GMT";
                    break;
                case "Brasilia Standard Time":
                    zoneId = "America/Sao_Paulo";
                    break;
                case "Hora estándar de Chile":
                    zoneId = "Chile/Continental";
                    break;
                case "Lord Howe Standard Time":
                    zoneId = "Australia/Lord_Howe";
                    break;
                // An unlisted name containing '/' is passed through as an IANA id. Anything else
                // falls back to GMT.
                default:
                    if (!zoneId.Contains("/"))
                    {
                        zoneId = "GMT";
                    }
                    break;
            }
            return zoneId; 
        }
        /// <summary>
        /// Two-stage unpacking. The whole file is decrypted into a temporary zip, the zip is
        /// extracted to a fresh directory, and the "report_" entry is then decrypted and parsed
        /// into rootData. It returns true only when rootData ends up non-null.
        /// </summary>
        private bool DecryptFile(string strFileName)
        {
            bool bRet = true;
            // Cleared first, so the final null check reflects this file only.
            rootData = null;
            try
            {
                // A random file name inside the temp folder gives each parse its own zip, and any
                // leftover file with that name is deleted first.
                string tempZipFile = Path.Combine(strTempFolder, Path.GetRandomFileName());
                try
                {
                    if (File.Exists(tempZipFile))
                    {
                        File.Delete(tempZipFile);
                    }
                }
                catch (Exception)
                {
                    bRet = false;
                }

                if (bRet)
                {
                    // When the outer decryption fails, bRet is still true, but rootData stays
                    // null, so the check at the end returns false.
                    if (Dl6Parser.decryptZipFile(strFileName, tempZipFile))
                    {
                        // Another random name is used for the extraction directory. It is
                        // recreated empty so that no stale entries are picked up.
                        string tempUnzipDir = Path.Combine(strTempFolder, Path.GetRandomFileName());
                        try
                        {
                            if (Directory.Exists(tempUnzipDir))
                            {
                                Directory.Delete(tempUnzipDir, true);
                            }
                            Directory.CreateDirectory(tempUnzipDir);
                        }
                        catch (Exception)
                        {
                            bRet = false;
                        }

                        //
                        // Unzip the decrypted Zip to the Temp folder
                        //
                        if (bRet)
                        {
                            try
                            {
                                // The zip is deleted after extraction. The extraction directory
                                // stays and is recorded as dl6TempPath, so the extracted files
                                // remain available after parsing.
                                System.IO.Compression.ZipFile.ExtractToDirectory(tempZipFile, tempUnzipDir);
                                File.Delete(tempZipFile);
                                jointReport.dl6TempPath = tempUnzipDir;
                            }
                            catch (Exception)
                            {
                                bRet = false;
                            }
                        }

                        if (bRet)
                        {
                            // In the extracted temp directory, find images and reports
                            List<string> fileNamesOnly = Directory.GetFiles(tempUnzipDir).Select(Path.GetFileName).ToList();
                            int iPicIndex = 0;
                            foreach (string fileName in fileNamesOnly)
                            {
                                string absFilePath = Path.Combine(tempUnzipDir, fileName);
                                // Files with any of the three image prefixes become pictures. Any
                                // other name without the "report_" prefix is ignored.
                                if (fileName.StartsWith("operimage_") || fileName.StartsWith("machimage_") || fileName.StartsWith("image_"))
                                {
                                    // Pictures are numbered in the order GetFiles returns them. A
                                    // Bitmap opened from a path keeps that file open until it is
                                    // disposed.
                                    jointReport.PicImages[iPicIndex++] = new Bitmap(absFilePath);
                                }
                                else if (fileName.StartsWith("report_"))
                                {
                                    // The report entry is decrypted again with the same key and
                                    // parsed as JSON. If several "report_" files exist, the last
                                    // one parsed replaces the earlier ones.
                                    byte[] dataBytes = File.ReadAllBytes(absFilePath);
                                    if (dataBytes.Length > 0)
                                    {
                                        string decryptContent = Dl6Parser.getDecryptedString(ReportFile.Dl6EncryptionKey, dataBytes, false);
                                        if (decryptContent.Length > 0)
                                        {
                                            rootData = JObject.Parse(decryptContent);
                                        }

                                        if (rootData != null)
                                        {
                                            bRet = true;
                                        }
                                    }
                                }
                            }
                            // Records how many PicImages slots were filled.
                            jointReport.NumPicsInReport = iPicIndex;
                        }
                    }
                }         
            }
            catch (Exception)
            {
                bRet = false;
            }
            // A missing or unparsable report entry makes the whole call fail, even when extraction
            // worked.
            if (rootData == null)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Sets the working folder under the user's application-data directory and two file paths
        /// inside it. CreateDirectory does nothing when the folder already exists.
        /// </summary>
        private void CreateTempFolder()
        {
            //
            // Create temporary working directory
            //
            strTempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlreTix");
            Directory.CreateDirectory(strTempFolder);
            strTempFileName = Path.Combine(strTempFolder, "data.tmp");
            strEncrptFileName = Path.Combine(strTempFolder, "enc.tmp");
        }

        /// <summary>
        /// Full path of a photo in the working folder. For example, 3 gives
        /// "&lt;folder&gt;\Pic3.png".
        /// </summary>
        public string GetPhotoFullPathName(int PhotoNum)
        {
            return Path.Combine(strTempFolder, GetPhotoFileName(PhotoNum));
        }

        /// <summary>
        /// Builds a photo name from its number, for example 3 gives "Pic3.png".
        /// </summary>
        public string GetPhotoFileName(int PhotoNum)
        {
            return "Pic" + PhotoNum.ToString() + ".png";
        }

        /// <summary>
        /// Returns the value as a string. A missing key gives null, and so does any conversion
        /// error, since exceptions are swallowed.
        /// </summary>
        private string getJsonString(JObject jObject, string key)
        {
            string val = null;
            try
            {
                val = (string)jObject.GetValue(key);
            }
            catch (Exception) {
            }
            return (val);
        }

        /// <summary>
        /// Returns 0 when the key is missing or the value cannot convert to long.
        /// </summary>
        private long getJsonLong(JObject jObject, string key)
        {
            long val = 0;
            try
            {
                val = (long)jObject.GetValue(key);
            }
            catch (Exception)
            {
            }
            return (val);
        }

        /// <summary>
        /// Returns 0 when the key is missing or the value cannot convert to double.
        /// </summary>
        private double getJsonDouble(JObject jObject, string key)
        {
            double val = 0;
            try
            {
                val = (double)jObject.GetValue(key);
            }
            catch (Exception)
            {
            }
            return (val);
        }

        /// <summary>
        /// Returns 0 when the key is missing or the value cannot convert to int.
        /// </summary>
        private int getJsonInt(JObject jObject, string key)
        {
            int val = 0;
            try
            {
                val = (int)jObject.GetValue(key);
            }
            catch (Exception)
            {
            }
            return (val);
        }

        /// <summary>
        /// Returns false when the key is missing or the value cannot convert to bool.
        /// </summary>
        private bool getJsonBoolean(JObject jObject, string key)
        {
            bool val = false;
            try
            {
                val = (bool)jObject.GetValue(key);
            } catch (Exception)
            {
            }
            return (val);
        }

        /// <summary>
        /// Returns the nested object, or null when the key is missing. When the value is a JSON
        /// string rather than an object, it falls back to parsing that string's text as an object.
        /// </summary>
        private JObject getJsonObject(JObject jObject, string key)
        {
            JObject val = null;
            try
            {
                val = (JObject)jObject.GetValue(key);
            }
            catch (Exception)
            {
                try
                {
                    // Handles a value stored as a string holding serialized JSON. For example,
                    // "{\"material\":\"PE\"}" is parsed into a JObject. Text that does not parse
                    // gives null.
                    JValue val1 = (JValue) jObject.GetValue(key);
                    if (val1 != null)
                    {
                        val = JObject.Parse(val1.ToString());
                    }
                }
                catch (Exception) {
                }
            }
            return (val);
        }

        /// <summary>
        /// Returns the array, or null when the key is missing or the value is not an array.
        /// </summary>
        private JArray getJsonArray(JObject jObject, string key)
        {
            JArray val = null;
            try
            {
                val = (JArray)jObject.GetValue(key);
            }
            catch (Exception)
            {
            }
            return (val);
        }


        /// <summary>
        /// Reads the whole encrypted file into memory, decrypts it with the report key, and writes
        /// the result to toFile. It returns false when the input is empty, the output is empty, or
        /// any I/O step throws.
        /// </summary>
        public static bool decryptZipFile(string fromFile, string toFile)
        {
            bool result = false;
            try
            {
                byte[] dataBytes = File.ReadAllBytes(fromFile);
                if (dataBytes.Length > 0)
                {
                    // Uses the same routine as encryption, since the cipher is its own inverse.
                    byte[] zipBytes = Dl6Parser.getDecryptedBytes(ReportFile.Dl6EncryptionKey, dataBytes, false);
                    if (zipBytes.Length > 0)
                    {

                        File.WriteAllBytes(toFile, zipBytes);
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return (result);
        }

        //---------------------------- Suport Encryption Routines -----------------------------//

        //
        //Symmetric stream cipher: the same call encrypts and decrypts "data" with "pwd".
        //When "ispwdHex" is true the data is not transformed and the returned array
        //stays zero-filled.
        //
        //Parameters:
        //pwd      - The plain text key string
        //data     - The data bytes to encrypt or decrypt
        //ispwdHex - Must be false for the data to be processed
        //
        //Returns the encrypted or decrypted byte array data
        //
        public static byte[] getEncryptedBytes(string pwd, byte[] data, bool ispwdHex)
        {
            uint nA, nB, nC, x, y;
            uint pwdLen = (uint)pwd.Length;
            uint dataLen = (uint)data.Length;

            uint[] nKey = new uint[256];
            uint[] nBox = new uint[256];

            byte[] finalData = new byte[data.Length];

            // Key schedule setup. The key array repeats the password's Latin-1 byte values to fill
            // 256 slots, and the box starts as the identity permutation 0 to 255.
            for (nA = 0; nA < 256; nA++)
            {
                nKey[nA] = (uint)ord(pwd[(int)(nA % pwdLen)]);
                nBox[nA] = nA;
            }
            // Mixes the box with the key by 256 swaps. The box stays a permutation of 0 to 255
            // throughout.
            for (nB = nA = 0; nA < 256; nA++)
            {
                nB = (nB + nBox[nA] + nKey[nA]) % 256;
                y = nBox[nA];
                nBox[nA] = nBox[nB];
                nBox[nB] = y;
            }
            x = y = 0;
            nA = 0;
            nB = 0;
            // For each data byte, the two indices advance, two box entries are swapped, and one
            // keystream byte is taken from the box.
            for (nC = 0; nC < dataLen; nC++)
            {
                nA = (nA + 1) % 256;
                nB = (nB + nBox[nA]) % 256;
                y = nBox[nA];
                nBox[nA] = nBox[nB];
                nBox[nB] = y;
                // The index sum is reduced mod 256, so it always falls within the box.
                x = nBox[(nBox[nA] + nBox[nB]) % 256];
                if (ispwdHex == false)
                {
                    // ord of a byte returns that same byte value. XOR with the keystream byte
                    // means that a second pass with the same key restores the input.
                    int ichar = ord(data[nC]);
                    finalData[nC] = (byte)(ichar ^ (long)x);
                }
            }
            return finalData;
        }

        // Encrypts or Decrypts data using getEncryptedBytes()
        // and returns the result as a UTF-8 string
        public static string getEncryptedString(string pwd, byte[] data, bool ispwdHex)
        {
            // Runs the cipher and decodes the resulting bytes as UTF-8. Byte sequences that are
            // not valid UTF-8 become replacement characters.
            byte[] finalBytes = Dl6Parser.getEncryptedBytes(pwd, data, ispwdHex);
            if (finalBytes != null)
            {
                return (System.Text.Encoding.UTF8.GetString(finalBytes));
            }
            return null;
        }

        /// <summary>
        /// Decryption is the same operation as encryption, so this only delegates to it.
        /// </summary>
        public static string getDecryptedString(string pwd, byte[] data, bool ispwdHex)
        {
            return (Dl6Parser.getEncryptedString(pwd, data, ispwdHex));

        }


        /// <summary>
        /// Delegates to getEncryptedBytes for the same reason.
        /// </summary>
        public static byte[] getDecryptedBytes(string pwd, byte[] data, bool ispwdHex)
        {
            return (Dl6Parser.getEncryptedBytes(pwd, data, ispwdHex));
        }

        /// <summary>
        /// Casts the byte to a char in the range 0 to 255 and encodes it as Latin-1. This gives
        /// back the original byte value.
        /// </summary>
        private static int ord(byte chbyte)
        {
            char ch = (char)chbyte;
            return (System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(ch.ToString())[0]);
        }

        /// <summary>
        /// Returns the Latin-1 byte of a character. Characters outside Latin-1 are encoded by the
        /// encoder's replacement fallback as '?' (63).
        /// </summary>
        private static int ord(char ch)
        {
            return (System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(ch.ToString())[0]);
        }
    }
}
