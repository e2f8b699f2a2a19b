/*
 * Holds a fixed, ordered table of English text for menus, setup screens, joint reports, fitting
 * entries and status messages, and hands back one entry by its integer position. Callers choose
 * text purely by index, so the meaning of each number rests entirely on the order of the array
 * below. Groups in the array follow screen and report areas, but nothing marks their boundaries in
 * code. There is no lookup by key, no fallback text and no state other than the array itself.
 */
using System;
using System.Linq;

namespace DL5c
{
	/// <summary>
	/// Each instance builds its own copy of the string table when it is constructed, and nothing in
	/// the class changes that table afterward.
	/// </summary>
	public class English
	{
		/// -------------------------------------------------------------------------
		/// <summary>
		/// Returns message 'Inx'.
		/// </summary>
		/// -------------------------------------------------------------------------
		public string GetMessage(int Inx)
		{
			// The array is indexed directly with no range check, so a negative index or one at or
			// past the array length throws IndexOutOfRangeException. For example, index 0 returns
			// "File", 1 returns "Exit", and 2 returns "Settings".
			return strMessage[Inx];
		}

		/// <summary>
		/// Positions are implicit and only index 0 is labeled, so inserting or removing any entry
		/// shifts every later index and changes what existing callers receive. Equal text at two
		/// positions, such as the two "at" entries, gives two separate indexes. Several entries end
		/// in a space, a colon and space, or an open quotation mark, or they start with a newline,
		/// so they read as pieces of longer text. Escape sequences add line breaks and tabs, and
		/// the last entry is an empty string.
		/// </summary>
		private string[] strMessage = new string[] {
			// File
			"File",									// 0
			"Exit",

			// Settings
			"Settings",
			"Save",
			"Cancel",

			// Language
			"Language",
			"Setup...",

			// Setup
			"Operator",
			"<< Back",
			"Next >>",
			"Allow toggle to English",
			"Change date and time",

			"ID #:",
			"Job #:",
			"Joint #:",

			"Machine",
			"ID:",
			"Model:",
			"Piston Area:",
			"Unlisted",

			"Process",
			"Fusion Type:",
			"Specification:",
			"Heater",
			"Butt Fusion",
			"Sidewall",
			"Dual Containment",
			"ASTM Standard F2620",
			"ISO 21307 Single High IP",
			"ISO 21307 Single Low IP",
			"ISO 21307 Dual Low IP",
			"British Gas PE100/PE80",
			"Profuse",
			"British Water PE100/PE80",

			"Pressure Units:",
			"Temperature Units:",

			"Material:",
			"Size:",
			"Wall Thickness:",

			// Setup / ISO 21307 Interfacial Pressures
			"Interfacial Pressures",
			"Bead",
			"Soak",
			"Fuse",
			"Cool",
			"Pipe",

			"Coming Soon...",
			"This feature will be implemented in the near future.",

			// Setup / Notes
			"Notes (Optional)",
			"More characters can be appended after joint is made.",
			"Number of characters left: ",

			// Setup / Pressure
			"Drag Pressure",
			"Set Drag",
			"to ",
			"to Displayed",

			"Follow proper procedure to measure drag pressure\nthen tap\n\"Set Drag: to ",
			"\nfor default drag pressure\nor tap\n\"Set Drag: to Displayed.\"",

			"Preparation",
			"Bead:\nSoak:\nFuse:\nCool:",

			"Tap \"Log > Start\" to begin logging, then close carriage to heat pipe.",
			"Logging...",
			"Elapsed ",
			"Reset SW",

			"Stop",
			"Yes",
			" data points",
			"Log...",

			"Start",
			"Joint Report",
			"Report",

			"Software License",
			"Enter the 20-character license key in groups of 5 characters below:",
			"If you do not have the software license, please contact Contoso Fusion and provide serial number: ",

			"About",
			"Copyright",
			"Joint Reports",
			"Open/Close:",

			"Job",
			"Joint",
			"by",
			"on",
			"at",
			"Date/Time: ",
			"Joint No.: ",
			"Job No.: ",
			"Operator: ",
			"Mach. ID: ",

			"Model: ",
			"Piston Area: ",
			"Pipe: ",
			"Page",
			"Notes",
			"Pressures",
			" and Times",
			"IFP",

			"Recommended",
			"Computer: ",
			"Software: ",
			"Firmware: ",
			"Calibration: ",

			"Front-end Plot",
			"search range",

			"Heater Removal Plot (Location Estimated)",

			"Summary Plot",
			"data points",
			"Minutes",
			"Seconds",

			"Open...",
			"End",

			"Append Notes",
			"Once appended, notes cannot be changed or deleted.",
			"You can add",
			"characters",
			"Are you sure you want to discard newly entered notes?",
			"Please Confirm",
			"and times",
			"Use these data for next joint?",
			"Next Joint",
			"No",

			// Fittings tab
			"Fitting",
			"Service Saddle",
			"Tap Tee",
			"Branch Saddle",
			"H2O Tap Tee",
			"Main",
			"Outlet",
			"Base",
			"Round",
			"Rectangle",

			"Enter Forces form Fitting Label",
			"Calculate Pressures",
			"Fitting Base",
			"Parameters",
			"Rec. Forces from Fitting Label",
			"OD",
			"Base Hole Diamater",
			"Base Length",
			"Base Width",
			"in.",

			"Forces",

			"No Data",
			"Data Error",
			"Calibrate",
			"Comm. Error",
			"Outer Pipe",
			"Inner Pipe",
			"Type",
			"Invalid Cal Data",
			"Not calibrated",
			"Unknown Error",
			"CRC Error",
			"Ready To Log",
			"Prepare machine for these calculated parameters.",

			"Use keypad or up/down arrow keys to record Heater temperature measurement.",
			"External Probe",
			"Analyze",
			"To move one data point at a time, click to select slider bar then use keyboard arrow keys.",
			"Print",
			"at",
			"delta",
			"Print Many",
			"Interfacial Pressure",
			"Incorrect Data Version",

			"Bead-up",
			"Heat Soak",
			"Min. Bead",
			"Fuse/Cool",
			"Heat\t",
			"Drag\t",
			"Fuse To Pipe: ",

			"Project Name: ",
			"Aborted Joint: ",
			"Project Number: ",
			"Pull Number: ",
			"Jobsite: ",
			"Ambient Temperature: ",
			"Pipe Temperature: ",
			"Weather Conditions: ",
			"Wind: ",
			"Debeading Required: ",
			"Intermediate Fusion: ",
			"Final Pipe Temperature: ",

			"Production Data",
			"Left Pipe: ",
			"Lot Number: ",
			"Production Date: ",
			"Production Time: ",
			"Pipe Length: ",
			"Right Pipe: ",
			"Facing Pressure: ",
			"Vehicle Serial: ",
			"Carriage Serial: ",
			""

		};
	}
}
