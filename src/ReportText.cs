using System;
using System.Collections.Generic;

namespace DL5c
{
    /// <summary>
    /// Builds the report text of the shared report (FormDL5c.JointReport) in the display
    /// language, for the report text box and the printed page.
    /// </summary>
    public class ReportText
    {
        public string rText = "";                       // the report text, lines joined by "\r\n"
        private FusionCalc fusionCalc = new FusionCalc();

        public void BuildReportTextPages()
        {
            ReportFile rpt = FormDL5c.JointReport;
            string ind = FormDL5c.strIndentSpacing;
            List<string> lines = new List<string>();

            lines.Add(T(81) + S(rpt.strDateAndTime));                                // "Date/Time: "
            lines.Add(T(83) + S(rpt.strJobNumber));                                  // "Job No.: "
            lines.Add(T(82) + rpt.JointNumber);                                      // "Joint No.: "
            lines.Add(T(84) + S(rpt.strOperatorNumber));                             // "Operator: "
            lines.Add(T(85) + S(rpt.strMachineID));                                  // "Mach. ID: "
            lines.Add(T(86) + S(rpt.strMachineModel));                               // "Model: "
            lines.Add(T(87) + S(rpt.strPistonArea));                                 // "Piston Area: "
            lines.Add(S(rpt.strFusionTypeAndSpec));
            lines.Add(T(88) + S(rpt.strPipeMaterial));                               // "Pipe: "
            if (S(rpt.strSecondaryPipeMaterial).Length > 0)
                lines.Add(T(143) + ": " + rpt.strSecondaryPipeMaterial);             // "Outer Pipe"
            if (S(rpt.strInnerPipeMaterial).Length > 0)
                lines.Add(T(144) + ": " + rpt.strInnerPipeMaterial);                 // "Inner Pipe"

            // Pressures and times table; the fields hold psi and show in the report's unit
            int unit = rpt.PressureUnitInx;
            lines.Add("");
            lines.Add(T(91) + T(92) + " (" + PressureProfile.PressureUnitName(unit) + ")");
            lines.Add(ind + "\t\t" + T(93) + "\t" + T(94));                           // "IFP", "Recommended"
            lines.Add(Row(T(40), Pressure(rpt.strBeadIFP) + "\t" + Pressure(rpt.strRecBeadPressure)));
            lines.Add(Row(T(41), Pressure(rpt.strSoakIFP) + "\t" + Pressure(rpt.strRecSoakPressure)));
            lines.Add(Row(T(42), Pressure(rpt.strFuseIFP) + "\t" + Pressure(rpt.strRecFusePressure)));
            lines.Add(Row(T(43), Pressure(rpt.strCoolIFP) + "\t" + Pressure(rpt.strRecCoolPressure)));
            // A DL6 report keeps the bead size in strRecBeadTime, not a time
            if (S(rpt.strRecBeadTime).Contains(":"))
                lines.Add(Row(T(162), rpt.strRecBeadTime));                          // "Bead-up"
            else
                lines.Add(Row(T(164), S(rpt.strRecBeadTime)));                       // "Min. Bead"
            lines.Add(Row(T(163), S(rpt.strRecSoakTime)));                           // "Heat Soak"
            lines.Add(Row(T(75).TrimEnd(':'), S(rpt.strRecOpenCloseTime)));          // "Open/Close"
            lines.Add(Row(T(165), S(rpt.strRecFuseTime) + " / " + S(rpt.strRecCoolTime)));   // "Fuse/Cool"
            lines.Add(Row(T(23), S(rpt.strHeaterTempAndUnit)));                      // "Heater"
            lines.Add(Row(T(50), S(rpt.strDragPressure)));                           // "Drag Pressure"
            lines.Add("");

            if (S(rpt.strExtProbeTemp).Length > 0)
                lines.Add(T(153) + ": " + rpt.strExtProbeTemp);                      // "External Probe"
            lines.Add(T(90) + ": " + S(rpt.strNotes).TrimEnd());                     // "Notes"
            lines.Add(T(95) + S(rpt.strReconSerialNum));                             // "Computer: "
            lines.Add(T(96) + S(rpt.strSoftwareProductName) + " " + S(rpt.strSoftwareVersion));   // "Software: "
            lines.Add(T(97) + S(rpt.strDL4fmVersion));                               // "Firmware: "
            lines.Add(T(98) + (S(rpt.strDL4serialNum) + " " + S(rpt.strCalibrationDate)).Trim());  // "Calibration: "
            if (S(rpt.strLoggedGPSdata).Length > 0)
                lines.Add(rpt.strLoggedGPSdata.TrimEnd());
            if (S(rpt.strGPSlatLong).Length > 0)
                lines.Add(rpt.strGPSlatLong.TrimEnd());

            if (S(rpt.strDataVersion).StartsWith("DL6") || S(rpt.strDataVersion).StartsWith("DL7"))
            {
                lines.Add("");
                lines.Add(T(170) + YesNo(rpt.jointAborted));                          // "Aborted Joint: "
                lines.Add(T(171) + rpt.projectNumber);                                // "Project Number: "
                lines.Add(T(172) + rpt.pullNumber);                                   // "Pull Number: "
                lines.Add(T(173) + S(rpt.jobsite));                                   // "Jobsite: "
                lines.Add(T(174) + rpt.ambientTemperature + "°F");                    // "Ambient Temperature: "
                lines.Add(T(175) + rpt.pipeTemperature + "°F");                       // "Pipe Temperature: "
                lines.Add(T(176) + S(rpt.weatherConditions));                         // "Weather Conditions: "
                lines.Add(T(178) + YesNo(rpt.debeadingRequired));                     // "Debeading Required: "
                lines.Add(T(179) + YesNo(rpt.intermediateFusion));                    // "Intermediate Fusion: "
                lines.Add(T(180) + rpt.finalPipeTemperature + "°F");                  // "Final Pipe Temperature: "
                lines.Add(T(181));                                                    // "Production Data"
                lines.Add(T(182));                                                    // "Left Pipe: "
                AddPipeProduction(lines, ind, rpt.leftlotNumber, rpt.leftproductionDate, rpt.leftproductionTime, rpt.leftpipeLength);
                lines.Add(T(187));                                                    // "Right Pipe: "
                AddPipeProduction(lines, ind, rpt.rightlotNumber, rpt.rightproductionDate, rpt.rightproductionTime, rpt.rightpipeLength);
                lines.Add(T(188) + fusionCalc.PSItoUserPressureValue(rpt.facingPressure, unit));   // "Facing Pressure: "
                lines.Add(T(189) + S(rpt.strVehicleSerial));                          // "Vehicle Serial: "
                lines.Add(T(190) + S(rpt.strCarriageSerial));                         // "Carriage Serial: "
            }

            rText = string.Join("\r\n", lines);
        }

        private void AddPipeProduction(List<string> lines, string ind, string lot, string date, string time, double length)
        {
            lines.Add(ind + T(183) + S(lot));                                         // "Lot Number: "
            lines.Add(ind + T(184) + S(date));                                        // "Production Date: "
            lines.Add(ind + T(185) + S(time));                                        // "Production Time: "
            lines.Add(ind + T(186) + length + " ft");                                 // "Pipe Length: "
        }

        // A row of the pressures and times table: indent, label, tabs, values
        private string Row(string label, string values)
        {
            return FormDL5c.strIndentSpacing + label + "\t\t" + values;
        }

        // A pressure field in psi, shown in the report's unit; text that is not a number shows as it is
        private string Pressure(string strPSI)
        {
            double psi;
            if (double.TryParse(S(strPSI), out psi))
                return fusionCalc.PSItoUserPressureValue(psi, FormDL5c.JointReport.PressureUnitInx);
            return S(strPSI);
        }

        private static string YesNo(bool b)
        {
            return b ? T(63) : T(117);
        }

        private static string T(int inx)
        {
            return FormDL5c.GetDisplayText(inx);
        }

        private static string S(string str)
        {
            return str ?? "";
        }
    }
}
