using System;
using System.Collections.Generic;
using System.Drawing;

namespace DL5c
{
    /// <summary>
    /// Draws the three pressure plots of the shared report (FormDL5c.JointReport): the front end up
    /// to the heater-removal point, the heater open/close window and the whole fusion.
    /// </summary>
    public class PressureProfile
    {
        public bool bAnalyzer = false;          // analyzer mode: markers on the summary plot, data between them in the open/close plot
        public int AnalyzerLeftPoint = 1;       // 1-based sample numbers of the two markers
        public int AnalyzerRightPoint = 1;

        private int FrontEndPoint = 0;          // index of the heater-removal point
        private const int OpenCloseMarginMS = 5000;   // the open/close plot starts and ends this long around the heater removal
        private FusionCalc fusionCalc = new FusionCalc();
        private static Font font = new Font("Arial", 7);      // axis labels

        // Find the heater-removal point in the first SearchPercent % of the samples: after the
        // samples at or below the threshold (carriage not yet closed), the first sample that falls
        // to the threshold or below. With none, the last sample of the range.
        public void SetupFrontEndPoint()
        {
            int range = FormDL5c.JointReport.aListPressurePSI.Count * FormDL5c.SearchPercent / 100;
            int i = 0;
            while (i < range && Pressure(i) <= FormDL5c.PressureThreshold)
                i++;
            while (i < range && Pressure(i) > FormDL5c.PressureThreshold)
                i++;
            FrontEndPoint = Math.Max(0, Math.Min(i, range - 1));
        }

        public void DrawPressureProfile(ePlotType plotType, float x, float y, float width, float height, float bottom, Graphics gr)
        {
            ReportFile rpt = FormDL5c.JointReport;
            int count = Math.Min(rpt.aListPressurePSI.Count, rpt.aListTimeMS.Count);
            if (count == 0)
                return;

            // The samples of this plot
            int first = 0, last = count - 1;
            if (plotType == ePlotType.eFrontEnd)
                last = Math.Min(FrontEndPoint, last);
            else if (plotType == ePlotType.eOpenClose)
            {
                if (bAnalyzer)
                {
                    first = Math.Max(0, AnalyzerLeftPoint - 1);
                    last = Math.Min(count - 1, AnalyzerRightPoint - 1);
                }
                else
                {
                    int fe = Math.Min(FrontEndPoint, last);
                    first = fe;
                    while (first > 0 && Time(first - 1) >= Time(fe) - OpenCloseMarginMS)
                        first--;
                    int rise = fe;
                    while (rise < last && Pressure(rise) <= FormDL5c.PressureThreshold)
                        rise++;
                    last = rise;
                    while (last < count - 1 && Time(last + 1) <= Time(rise) + OpenCloseMarginMS)
                        last++;
                }
            }
            bool bShowSpec = plotType != ePlotType.eOpenClose && rpt.bSpecRangesAvailable && rpt.bUserShowSpecRanges;

            // Axis ranges
            long tStart = Time(first);
            long tEnd = Time(last);
            if (bShowSpec)
                tEnd = Math.Max(tEnd, tStart + rpt.TotalSpecTimeInSeconds * 1000L);
            if (tEnd <= tStart)
                tEnd = tStart + 1000;
            int pMax = 1;
            for (int i = first; i <= last; i++)
                pMax = Math.Max(pMax, Pressure(i));
            if (bShowSpec)
                pMax = Math.Max(pMax, Math.Max(Math.Max(rpt.MaxBeadPressurePSI, rpt.MaxSoakPressurePSI), Math.Max(rpt.MaxFusePressurePSI, rpt.MaxCoolPressurePSI)));
            pMax = (pMax + 49) / 50 * 50;           // round up to 50 psi

            // Plot area inside the rectangle, with room for the axis labels; nothing below bottom
            float textHeight = gr.MeasureString("0", font).Height;
            float left = x + gr.MeasureString(fusionCalc.PSItoUserPressureValue(pMax, rpt.PressureUnitInx) + "  ", font).Width;
            float top = y + textHeight;
            float right = x + width;
            float plotBottom = Math.Min(y + height, bottom) - 2 * textHeight;
            if (right - left < 10 || plotBottom - top < 10)
                return;
            float xScale = (right - left) / (tEnd - tStart);
            float yScale = (plotBottom - top) / pMax;

            // Spec-range bands, one phase after another from the first sample's time
            if (bShowSpec)
            {
                int[,] phases = {
                    { rpt.MinBeadTimeInSeconds, rpt.MinBeadPressurePSI, rpt.MaxBeadPressurePSI },
                    { rpt.MinSoakTimeInSeconds, rpt.MinSoakPressurePSI, rpt.MaxSoakPressurePSI },
                    { rpt.MaxOpenCloseTimeInSeconds / 2, 0, 0 },
                    { rpt.MinFuseTimeInSeconds, rpt.MinFusePressurePSI, rpt.MaxFusePressurePSI },
                    { rpt.MinCoolTimeInSeconds, rpt.MinCoolPressurePSI, rpt.MaxCoolPressurePSI } };
                long tPhase = Time(0);
                using (Brush band = new SolidBrush(Color.FromArgb(80, Color.LightGreen)))
                {
                    for (int i = 0; i < phases.GetLength(0); i++)
                    {
                        long tNext = tPhase + phases[i, 0] * 1000L;
                        if (phases[i, 2] > 0)
                        {
                            float x1 = Math.Max(left, left + (tPhase - tStart) * xScale);
                            float x2 = Math.Min(right, left + (tNext - tStart) * xScale);
                            float y1 = plotBottom - Math.Min(pMax, phases[i, 2]) * yScale;
                            float y2 = plotBottom - Math.Max(0, phases[i, 1]) * yScale;
                            if (x2 > x1 && y2 > y1)
                                gr.FillRectangle(band, x1, y1, x2 - x1, y2 - y1);
                        }
                        tPhase = tNext;
                    }
                }
            }

            // Axes, with pressure labels in the report's unit and time labels
            gr.DrawLine(Pens.Black, left, top, left, plotBottom);
            gr.DrawLine(Pens.Black, left, plotBottom, right, plotBottom);
            for (int i = 0; i <= 4; i++)
            {
                int p = pMax * i / 4;
                float py = plotBottom - p * yScale;
                gr.DrawLine(Pens.LightGray, left + 1, py, right, py);
                string str = fusionCalc.PSItoUserPressureValue(p, rpt.PressureUnitInx);
                gr.DrawString(str, font, Brushes.Black, left - gr.MeasureString(str, font).Width, py - textHeight / 2);

                long t = (tEnd - tStart) * i / 4;
                float tx = left + t * xScale;
                gr.DrawLine(Pens.Black, tx, plotBottom, tx, plotBottom + 3);
                str = TimeCntToHrMnSecSub((int)t, plotType != ePlotType.eSummary);
                float w = gr.MeasureString(str, font).Width;
                gr.DrawString(str, font, Brushes.Black, Math.Min(tx - w / 2, right - w), plotBottom + 2);
            }
            gr.DrawString(PressureUnitName(rpt.PressureUnitInx), font, Brushes.Black, left + 2, y);
            string strTimeAxis = FormDL5c.GetDisplayText(plotType == ePlotType.eSummary ? 104 : 105);      // "Minutes" or "Seconds"
            gr.DrawString(strTimeAxis, font, Brushes.Black, left + (right - left - gr.MeasureString(strTimeAxis, font).Width) / 2, plotBottom + textHeight);

            // The pressure line
            List<PointF> points = new List<PointF>();
            for (int i = first; i <= last; i++)
                points.Add(new PointF(left + (Time(i) - tStart) * xScale, plotBottom - Math.Max(0, Pressure(i)) * yScale));
            if (points.Count > 1)
                gr.DrawLines(Pens.Blue, points.ToArray());
            else
                gr.FillRectangle(Brushes.Blue, points[0].X - 1, points[0].Y - 1, 3, 3);

            // Analyzer markers on the whole-fusion plot
            if (bAnalyzer && plotType == ePlotType.eSummary)
            {
                foreach (int marker in new int[] { AnalyzerLeftPoint, AnalyzerRightPoint })
                {
                    float mx = left + (Time(Math.Max(0, Math.Min(count - 1, marker - 1))) - tStart) * xScale;
                    gr.DrawLine(Pens.Red, mx, top, mx, plotBottom);
                }
            }
        }

        // A millisecond count as "m:ss", "h:mm:ss" from an hour on, with tenths ("m:ss.s") when bSub is true
        public string TimeCntToHrMnSecSub(int TimeMS, bool bSub)
        {
            string strSign = TimeMS < 0 ? "-" : "";
            long ms = Math.Abs((long)TimeMS);
            long seconds = ms / 1000;
            string str = seconds >= 3600
                ? string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60)
                : string.Format("{0}:{1:00}", seconds / 60, seconds % 60);
            if (bSub)
                str += "." + (ms % 1000 / 100);
            return strSign + str;
        }

        // The name of the report's pressure unit, by PressureUnitInx as ConvertPSItoOthers
        public static string PressureUnitName(int unit)
        {
            switch (unit)
            {
                default: return "psi";
                case 1: return "bar";
                case 2: return "kg/cm²";
                case 3: return "MPa";
            }
        }

        private static int Pressure(int i)
        {
            return Convert.ToInt32(FormDL5c.JointReport.aListPressurePSI[i]);
        }

        private static long Time(int i)
        {
            return Convert.ToInt64(FormDL5c.JointReport.aListTimeMS[i]);
        }
    }
}
