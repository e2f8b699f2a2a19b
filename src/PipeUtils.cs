/*
 * Turns internal pipe-size, wall-thickness, joint-type and specification codes into display text.
 * Each lookup compares its input against fixed code strings and returns the matching label. A
 * lookup with no match falls back to an empty string or to "UNKNOWN". The size and wall-thickness
 * formatters first get a unit abbreviation from the label lookups, then format the number and join
 * the two. Every member is static, so the code and label strings are shared fields that any caller
 * can write to.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DL5c
{
    public class PipeUtils
    {
        // PipeTypes
        public static string cinchCTS = "inchCTS";
        /// <summary>
        /// These codes are matched with String.Equals, which is ordinal and case-sensitive. Because
        /// the fields are not readonly, reassigning one changes which input strings match.
        /// </summary>
        public static string cinchIPS = "inchIPS";
        public static string cinchDIPS = "inchDIPS";
        public static string cmmJIS = "mmJIS";
        public static string cinchOD = "inchOD";
        public static string cmmOD = "mmOD";
        /// <summary>
        /// getPipeUnitAbbrevLabel has no branch for this code, so a size in this unit is shown with
        /// no abbreviation.
        /// </summary>
        public static string cmmWT = "mmWT";
        /// <summary>
        /// getPipeUnitAbbrevLabel maps this code to the same CTS abbreviation as cinchCTS.
        /// </summary>
        public static string ccts = "cts";

        /// <summary>
        /// Right-aligns the size in a field at least five characters wide with at most one decimal,
        /// then appends the unit abbreviation. For example, 12.34 with cinchIPS gives ` 12.3" IPS`.
        /// Wider numbers are not cut off, because the width is only a minimum. A null unit returns
        /// an empty string. An unrecognized unit returns the number alone, since the abbreviation
        /// lookup gives an empty string.
        /// </summary>
        public static string getPipeSizeText(double pipeSize, string pipeUnit)
        {
            if (pipeUnit == null)
            {
                return "";
            }
            else
            {
                return String.Format("{0,5:##.#}", pipeSize) + getPipeUnitAbbrevLabel(pipeUnit);
            }
        }

        /// <summary>
        /// Maps a joint-type code to its display label. Null gives an empty string, and any other
        /// unmatched code gives "UNKNOWN".
        /// </summary>
        public static string getTypeLabel(string spec)
        {
            if (spec == null)
            {
                return "";
            }

            // Case labels must be compile-time constants, so the codes are literals here while the
            // returned labels are the writable fields below. Renaming a code means editing its
            // case, not a field.
            switch (spec)
            {
                case "BUTT":
                    return BUTT;
                case "MITER":
                    return MITER;
                case "DUAL":
                    return DUAL;
                case "SIDEWALL":
                    return SIDEWALL;
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// These are the labels returned by getTypeLabel. They are writable statics, so changing
        /// one changes the result of every later call.
        /// </summary>
        public static string BUTT = "Butt Fusion" ;
        public static string MITER = "Miter";
        public static string DUAL = "Dual Containment";
        public static string SIDEWALL = "Sidewall";

        /// <summary>
        /// Uses the same pattern as getTypeLabel for specification codes: an exact, case-sensitive
        /// match against each literal. Null gives an empty string, and no match gives "UNKNOWN".
        /// </summary>
        public static string getSpecLabel(string spec)
        {
            if (spec == null)
            {
                return "";
            }

            switch (spec)
            {
                case "BUTT_ASTM_F2620":
                    return BUTT_ASTM_F2620;
                case "BUTT_ASTM_F2620_12":
                    return BUTT_ASTM_F2620_12;
                case "BUTT_ASTM_F2620_13":
                    return BUTT_ASTM_F2620_13;
                case "BUTT_ASTM_F2620_19":
                    return BUTT_ASTM_F2620_19;

                // https://en.wikipedia.org/wiki/ISO_21307
                case "BUTT_ISO21307_SINGLE_HIGH_IP":
                    return BUTT_ISO21307_SINGLE_HIGH_IP;
                case "BUTT_ISO21307_SINGLE_LOW_IP":
                    return BUTT_ISO21307_SINGLE_LOW_IP;
                case "BUTT_ISO21307_DUAL_LOW_IP":
                    return BUTT_ISO21307_DUAL_LOW_IP;

                case "BUTT_GIS_PL2_3":
                    return BUTT_GIS_PL2_3;
                case "BUTT_PROFUSE":
                    return BUTT_PROFUSE;
                case "BUTT_WIS_04_32_08":
                    return BUTT_WIS_04_32_08;
                case "DVS_2207_1_2015":
                    return DVS_2207_1_2015;
                case "DVS_2207_11":
                    return DVS_2207_11;
                case "DS_INF_70_2_PE_HD":
                    return DS_INF_70_2_PE_HD;
                case "DS_INF_70_2_PP":
                    return DS_INF_70_2_PP;
                case "PPI_TR_33":
                    return PPI_TR_33;
                case "OTHER":
                    return OTHER;
                case "UGSI":
                    return UGSI;
                case "BUTT_WIS_04_32_08_V4":
                    return BUTT_WIS_04_32_08_V4;
                case "BUTT_ISO21307_SINGLE_HIGH_IP_17":
                    return BUTT_ISO21307_SINGLE_HIGH_IP_17;
                case "BUTT_ISO21307_SINGLE_LOW_IP_17":
                    return BUTT_ISO21307_SINGLE_LOW_IP_17;
                case "BUTT_ISO21307_DUAL_LOW_IP_17":
                    return BUTT_ISO21307_DUAL_LOW_IP_17;
                case "DVS_2207_11_17":
                    return DVS_2207_11_17;
                case "BUTT_ASTM_F2620_12_OC":
                    return BUTT_ASTM_F2620_12_OC;
                case "BUTT_ASTM_F2620_19_OC":
                    return BUTT_ASTM_F2620_19_OC;
                default:
                    return "UNKNOWN";
            }
        }
        /// <summary>
        /// These are the display labels for getSpecLabel. Each one is reached only through its
        /// matching case above, so adding a specification needs both a field and a case.
        /// </summary>
        public static string BUTT_ASTM_F2620 = "ASTM F2620";
        public static string BUTT_ISO21307_SINGLE_HIGH_IP = "ISO 21307:2011-05 SINGLE HIGH IP";
        public static string BUTT_ISO21307_SINGLE_LOW_IP = "ISO 21307:2011-05 SINGLE LOW IP";
        public static string BUTT_ISO21307_DUAL_LOW_IP = "ISO 21307:2011-05 DUAL LOW IP";
        public static string BUTT_GIS_PL2_3 = "GIS/PL2-3:2006-07";
        public static string BUTT_PROFUSE = "PROFUSE";
        public static string BUTT_WIS_04_32_08 = "WIS 4-32-08:2002-04";
        public static string DVS_2207_1_2015 = "DVS 2207-1 PE-HD:2015";
        public static string DVS_2207_11 = "DVS 2207-11 PP:2008-08";

        public static string DS_INF_70_2_PE_HD = "DS/INF 70-2 PE-HD:1992-05";
        public static string DS_INF_70_2_PP = "DS/INF 70-2 PP:1992-05";
        public static string PPI_TR_33 = "PPI TR-33";
        public static string OTHER = "OTHER";
        public static string UGSI = "UGSI Fusible PVC";

        public static string BUTT_WIS_04_32_08_V4 = "WIS 4-32-08:2016 Issue 4";
        public static string BUTT_ASTM_F2620_12 = "ASTM F2620-12";
        public static string BUTT_ASTM_F2620_13 = "ASTM F2620-13";
        public static string BUTT_ASTM_F2620_19 = "ASTM F2620-19";

        public static string BUTT_ISO21307_SINGLE_HIGH_IP_17 = "ISO 21307:2017 SINGLE HIGH IP";
        public static string BUTT_ISO21307_SINGLE_LOW_IP_17 = "ISO 21307:2017 SINGLE LOW IP";
        public static string BUTT_ISO21307_DUAL_LOW_IP_17 = "ISO 21307:2017 DUAL LOW IP";
        public static string DVS_2207_11_17 = "DVS 2207-11 PP:2017";

        public static string BUTT_ASTM_F2620_12_OC = "ASTM F2620-12 With AlreTix Optimized Cooling™";
        public static string BUTT_ASTM_F2620_19_OC = "ASTM F2620-19 With AlreTix Optimized Cooling™";

        /// <summary>
        /// Checks the code against the PipeTypes fields in order and returns the first match. Both
        /// cinchCTS and ccts give the CTS abbreviation, while cmmWT and any other code give an
        /// empty string.
        /// </summary>
        public static string getPipeUnitAbbrevLabel(string pipeUnit)
        {
            if (pipeUnit == null)
            {
                return "";
            }
            else
            {
                // Inch labels begin with a double-quote character as the inch mark, and metric
                // labels begin with a space, so each can follow the number directly.
                string inchIPSAbbrevText = "\" IPS";
                string inchDIPSAbbrevText = "\" DIPS";
                string mmJISAbbrevText = " mm JIS";
                string inchODAbbrevText = "\" OD";
                string mmODAbbrevText = " mm OD";
                string inchCTSAbbrevText = "\" CTS";

                if (pipeUnit.Equals(cinchIPS))
                {
                    return inchIPSAbbrevText;
                }
                else if (pipeUnit.Equals(cinchDIPS))
                {
                    return inchDIPSAbbrevText;
                }
                else if (pipeUnit.Equals(cmmJIS))
                {
                    return mmJISAbbrevText;
                }
                else if (pipeUnit.Equals(cinchOD))
                {
                    return inchODAbbrevText;
                }
                else if (pipeUnit.Equals(cmmOD))
                {
                    return mmODAbbrevText;
                }
                else if (pipeUnit.Equals(cinchCTS))
                {
                    return inchCTSAbbrevText;
                }
                else if (pipeUnit.Equals(ccts))
                {
                    return inchCTSAbbrevText;
                }
                else
                {
                    return "";
                }
            }
        }

        //########################################
        //   WallThickness
        //########################################


        public static string csdrDR = "DR";
        /// <summary>
        /// getWallThicknessText and getSdrUnitAbbrevLabel both compare against these same fields to
        /// pick the label and the format.
        /// </summary>
        public static string csdrInch = "inch";
        public static string csdrMM = "mm";

        /// <summary>
        /// Formats a wall-thickness value with its unit label. DR puts the label before the number,
        /// and the other units put it after. For example, DR 11 gives "DR 11", 0.5 inch gives `.5"`
        /// because # drops the leading zero, and 12.3 mm gives "12.3 mm". An unmatched unit gives
        /// the number with no label.
        /// </summary>
        public static string getWallThicknessText(double wtValue, string wtUnit)
        {
            // Null is returned early here because the Equals calls below would throw when called
            // on a null string.
            if (wtUnit == null)
            {
                return "";
            }
            else
            {
                string abrevString = getSdrUnitAbbrevLabel(wtUnit);
                string formatSpecifier;
                if (wtUnit.Equals(csdrDR))
                {
                    // The space inside the format string is a literal, so it separates the DR
                    // prefix from the number.
                    formatSpecifier = "{0: ###.#}";
                    return abrevString + String.Format(formatSpecifier, wtValue);
                }
                else if (wtUnit.Equals(csdrInch))
                {
                    formatSpecifier = "{0:###.#}";
                    return String.Format(formatSpecifier, wtValue) + abrevString;
                }
                else if (wtUnit.Equals(csdrMM))
                {
                    // The comma adds a digit-group separator from the current culture, so 1234.5
                    // prints as "1,234.5 mm" under an English culture. The trailing space in the
                    // format string separates the number from "mm".
                    formatSpecifier = "{0:#,###.# }";
                    return String.Format(formatSpecifier, wtValue) + abrevString;
                }
                else
                {
                    formatSpecifier = "{0:###.#}";
                    return String.Format(formatSpecifier, wtValue); 
                }
            }
        }

        /// <summary>
        /// Screens the input with ScUtils.isBlank rather than a null check, then matches the code
        /// exactly against the wall-thickness fields. The inch code maps to a bare double-quote
        /// mark.
        /// </summary>
        public static string getSdrUnitAbbrevLabel(string pipeUnit)
        {
            if (ScUtils.isBlank(pipeUnit))
            {
                return "";
            }
            else
            {
                string abrevDR = "DR";
                string abrevIN = "\"";
                string abrevMM = "mm";

                if (pipeUnit.Equals(csdrDR))
                {
                    return abrevDR;
                }
                else if (pipeUnit.Equals(csdrInch))
                {
                    return abrevIN;
                }
                else if (pipeUnit.Equals(csdrMM))
                {
                    return abrevMM;
                }
                else
                {
                    return "";
                }
            }
        }
    }
}
