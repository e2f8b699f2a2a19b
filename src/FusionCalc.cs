/*
 * Converts pressures between PSI and a user-chosen unit and computes a recommended machine
 * pressure for a fusion. RecommendedPressure parses its string inputs, turns them into PSI through
 * ConvertPressureToPSI, and formats the result back through PSItoUserPressureValue using the same
 * unit index. Negative values act as status codes that the formatter turns into display text
 * instead of numbers.
 */
using System;

namespace DL5c
{
	public class FusionCalc
	{
		public enum  eFusionTypeAndSpecCode
		{
			BUTT_ASTM_F2620,
			BUTT_ISO21307_SINGLE_HIGH_IP,
			BUTT_ISO21307_SINGLE_LOW_IP,
			BUTT_ISO21307_DUAL_LOW_IP,
			BUTT_GIS_PL2_3,
			BUTT_PROFUSE,
			BUTT_WIS_04_32_08,
			SIDEWALL,
			DUAL_CONTAINMENT,
			OTHER,
			DVS_2207_1,
			DVS_2207_11,
			MITER,
			DS_INF_70_2_PE_HD,
			DS_INF_70_2_PP,
			DVS_2207_1_2015,
			PPI_TR_33,
			UGSI,
			BUTT_WIS_04_32_08_V4,
			BUTT_ASTM_F2620_12,
			BUTT_ASTM_F2620_13,
			BUTT_ASTM_F2620_19,
			BUTT_ISO21307_SINGLE_HIGH_IP_17,
			BUTT_ISO21307_SINGLE_LOW_IP_17,
			BUTT_ISO21307_DUAL_LOW_IP_17,
			DVS_2207_11_17,
			BUTT_ASTM_F2620_12_OC,
			BUTT_ASTM_F2620_19_OC
		}

		/// <summary>
		/// These four negative constants are status codes passed in place of a pressure;
		/// PSItoUserPressureValue maps each one to display text, and any other negative value shows
		/// "??".
		/// </summary>
		public const short NO_PRESSURE_DATA = -8;
		public const short PRESSURE_DATA_ERROR = -7;
		public const short NEEDS_CALIBRATION = -6;
		public const short COMM_ERROR = -5;

		public string PSItoUserPressureValue(double PSItoConvert, int UnitInx)
		{
			// converts the pressure from PSI to the selected pressure unit
			if (PSItoConvert < 0)
			{
				if (PSItoConvert == NO_PRESSURE_DATA)
					return FormDL5c.GetDisplayText(139);
				else if (PSItoConvert == PRESSURE_DATA_ERROR)
					return FormDL5c.GetDisplayText(140);
				else if (PSItoConvert == NEEDS_CALIBRATION)
					return FormDL5c.GetDisplayText(141);
				else if (PSItoConvert == COMM_ERROR)
					return FormDL5c.GetDisplayText(142);
				else
					return "??";
			}
			// Index 0 and any unknown index show whole PSI, while indexes 1, 2 and 3 divide by
			// 14.5, 14.2 and 145; for example, 290 PSI with index 1 shows "20.0".
			switch (UnitInx)
			{
				default:
				case 0:
					return (PSItoConvert).ToString("F0");
				case 1:
					return (PSItoConvert / 14.5).ToString("F1");
				case 2:
					return (PSItoConvert / 14.2).ToString("F1");
				case 3:
					return (PSItoConvert / 145).ToString("F3");
			}
		}

		public double ConvertPressureToPSI(double PressureToConvert, int UnitInx)
		{
			// converts the pressure from the selected pressure unit to PSI
			switch (UnitInx)
			{
				// Unknown unit indexes fall through to case 0 and return the value unchanged, as
				// PSI.
				default:
				case 0:
					// Fractions are kept: 2.9 bar gives 42.05 psi.
					return (PressureToConvert);
				case 1:
					return (PressureToConvert * 14.5);
				case 2:
					return (PressureToConvert * 14.2);
				case 3:
					return (PressureToConvert * 145);
			}
		}

		public string RecommendedPressure(string strIFP, int UnitInx, string strDragPressure, double pipeAreaInInches,
			string strPistonArea, string strPistonAreaUnit)
		{
			// performs recommended pressures from IFP, drag pressure, pipe area, and piston area
			if (strIFP == "")
				return "-----";
			// A zero or negative pipe area gives the same placeholder as an empty IFP.
			if (pipeAreaInInches > 0)
			{
				double IFPinPSI = ConvertPressureToPSI(Convert.ToDouble(strIFP), UnitInx);
				double dragPressureInPSI = ConvertPressureToPSI(Convert.ToDouble(strDragPressure), UnitInx);
				double pistonAreaInInches = Convert.ToDouble(strPistonArea);
				// Multiplying by 6.4516 turns square inches into square centimetres so the pipe
				// and piston areas share a unit.
				if (strPistonAreaUnit == "cm²")
					pipeAreaInInches = pipeAreaInInches * 6.4516;
				// Drag pressure is added to IFP scaled by the pipe-to-piston area ratio; for
				// example, a drag of 30 PSI, an IFP of 75 PSI, a pipe area of 10 in² and a piston
				// area of 5 in² give 30 + 750/5 = 180 PSI.
				double recommendedPressure = dragPressureInPSI + (IFPinPSI * pipeAreaInInches) / pistonAreaInInches;
				return PSItoUserPressureValue(recommendedPressure, UnitInx);
			}
			else
				return "-----";
		}
	}
}
