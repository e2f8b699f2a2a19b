/*
 * Loads and saves a binary welding-report record file and keeps its embedded photos as numbered
 * temporary JPEG files. Fields are filled by ReadFromFile in a fixed order and written back by
 * WriteToFile in the same order. Later sections are included only when DataVersionNum, parsed from
 * the leading version string, is high enough. Strings are stored as an Int32 length followed by
 * 16-bit code units, all but the version string bitwise complemented. The temp photo files link
 * the two: loading writes them, saving reads them, and InitReportFileData deletes them, so it must
 * run before a new report is loaded.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace DL5c
{
	// DeviceType in data version string
	// "DL4-xxx" for DL4
	// "DL5-xxx" for DL5

	public class ReportFileDl6
    {
		// Version a (0) records
		public string strDataVersion = "";		// "DL4-ax","DL5-ax"
		public string strSoftwareVersion = "";
		public string strSoftwareProductName = "";
		public string strSoftwareCopyright = "";
		public string strDateAndTime = "";
		public string strOperatorNumber = "";
		public string strJobNumber = "";
		public int JointNumber;
		public string strMachineID = "";
		public string strMachineModel = "";
		public string strPistonArea = "";
		public string strFusionTypeAndSpec = "";
		public string strPipeMaterial = "";
		public short PressureUnitInx;
		public string strPressureUnit = "";
		public string strBeadIFP = "";
		public string strSoakIFP = "";
		public string strFuseIFP = "";
		public string strCoolIFP = "";
		public string strRecBeadPressure = "";
		public string strRecSoakPressure = "";
		public string strRecFusePressure = "";
		public string strRecCoolPressure = "";
		public string strHeaterTempAndUnit = "";
		public string strRecBeadTime = "";
		public string strRecSoakTime = "";
		public string strRecOpenCloseTime = "";
		public string strRecFuseTime = "";
		public string strRecCoolTime = "";
		public string strDragPressure = "";
		public short MaxPressurePSI;
		/// <summary>
		/// Pressure samples of the pressure profile, boxed as short; index i pairs with
		/// aListTimeMS[i], and the two lists are filled together on load.
		/// </summary>
		public ArrayList aListPressurePSI  = new ArrayList();
		/// <summary>
		/// Sample times of the pressure profile, boxed as int, written and read as Int32 ahead of
		/// each matching pressure value.
		/// </summary>
		public ArrayList aListTimeMS = new ArrayList();
		public string strNotes = "";

		// Version 0 records
		public string strDiagnosticInfo = "";
		public string strReconSerialNum = "";
		public string strDL4serialNum = "";
		public string strCalibrationDate = "";
		public string strDL4fmVersion = "";
		public int FusionTypeAndSpecCode;
		public int SidewallEnterForceFromLabel;
		public string strExtProbeTemp;
  
		// Version 1 Records
		public int SpecialCode;
		public int MaxBeadPressurePSI;
		public int MinBeadPressurePSI;
		public int MaxSoakPressurePSI;
		public int MinSoakPressurePSI;
		public int MaxFusePressurePSI;
		public int MinFusePressurePSI;
		public int MaxCoolPressurePSI;
		public int MinCoolPressurePSI;

		// GPS and text strings
		public string strLoggedGPSdata;
		public string strGPSlatLong;

		// Picture Section
		public const int MaxNumPics = 8;
		/// <summary>
		/// One slot per photo; slot i-1 holds the image loaded from report photo number i, and
		/// slots for empty photos are left as they were.
		/// </summary>
		public Image[] PicImages = new Image[MaxNumPics];
		
    /// <summary>
    /// Counts string records passed through ReadStringFromFile and WriteStringToFile; it only
    /// serves to number the record in the write error caption.
    /// </summary>
    int NumRecordsInFile;
    /// <summary>
    /// Sticky failure flag: once a string record fails to read or write, every later string call
    /// and ReadFromFile or WriteToFile returns at once, until InitReportFileData clears it.
    /// </summary>
    bool bError;

		// public stuff

		// report file details		
		public int DataVersionNum; // zero if old "DL4-axx" or "DL5-axx"
		public string strReportFileName;

		// Spec Ranges
		public bool bUserShowSpecRanges;
		public bool bSpecRangesAvailable;
		/// <summary>
		/// Spec times in seconds, parsed by ComputeSpecTimes from the recommended time strings.
		/// </summary>
		public int MinBeadTimeInSeconds, MinSoakTimeInSeconds, MaxOpenCloseTimeInSeconds, MinFuseTimeInSeconds, MinCoolTimeInSeconds;
		public int MaxSpecTime,TotalSpecTimeInSeconds;

		// true if this is a DL4micro USGI report (UGSI threaded Fusion,Strip, and Cross reports)
		// false for DL5c (which occassionally makes DL4 reports)
		public bool bDL4mUGSIreport;
    /// <summary>
    /// Number of non-empty photo slots, recounted on each load and on each save.
    /// </summary>
    public int NumPicsInReport;
		public int MaxPicsNumber {get {return MaxNumPics;}}

    // Temp files
    public string strTempFolder;
    /// <summary>
    /// Path of data.tmp in the temp folder, set by CreateTempFolder.
    /// </summary>
    string strTempFileName;
    string strEncrptFileName;

    public ReportFileDl6()
		{
			// Init data
			InitReportFileData();
		}

    /// <summary>
    /// Builds the per-user temp folder under the application data folder; Directory.CreateDirectory
    /// is a no-op if the folder exists, so repeated calls are harmless. GetPhotoFullPathName
    /// depends on strTempFolder, so this must run before any photo path is built.
    /// </summary>
    void CreateTempFolder()
    {
      strTempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlreTix");
      Directory.CreateDirectory(strTempFolder);
      strTempFileName = Path.Combine(strTempFolder, "data.tmp");
      strEncrptFileName = Path.Combine(strTempFolder, "enc.tmp");
    }

    /// <summary>
    /// Resets the object for a new report: makes the temp folder, deletes stale photo files so they
    /// cannot be saved into the next report, clears the sticky error flag and zeroes the data
    /// fields. The constructor calls it, and callers reuse an instance by calling it again.
    /// </summary>
    public void InitReportFileData()
    {
      CreateTempFolder();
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
      bSpecRangesAvailable = false;
      NumPicsInReport = 0;
    }

    /// <summary>
    /// Complements each character bit by bit, so applying it twice gives back the input; null or
    /// empty input gives "".
    /// </summary>
    public string InvertString(string strIn)
    {
      char[] cIn;
      string strOut = "";
      if (strIn != null && strIn.Length > 0)
      {
        cIn = strIn.ToCharArray();
        for (int i = 0; i < strIn.Length; i++)
        {
          cIn[i] = (char)~cIn[i];
        }
        strOut = new string(cIn);
      }
      return strOut;
    }

    /// <summary>
    /// Writes one string record: Int32 length, then each character as a UInt16, complemented when
    /// bInvert is set. An empty string becomes just a zero length, which ReadStringFromFile turns
    /// back into "". Any exception sets bError, so the rest of the save skips its string records;
    /// the counter still advances.
    /// </summary>
    public void WriteStringToFile(string strIn, BinaryWriter bWriter, bool bInvert)
    {
      if (bError) return;
      try
      {
        if (strIn.Length > 0)
        {
          bWriter.Write(strIn.Length);
          char[] cIn;
          cIn = strIn.ToCharArray();
          for (int i = 0; i < strIn.Length; i++)
          {
            if (bInvert)
              bWriter.Write((ushort)~cIn[i]);
            else
              bWriter.Write((ushort)cIn[i]);
          }
        }
        else
        {
          bWriter.Write(0);
        }
      }
      catch (Exception ex)
      {
        bError = true;
        MessageBox.Show(ex.Message, "Write Error: string #" + NumRecordsInFile);
      }
      NumRecordsInFile++;
    }

    /// <summary>
    /// Rewrites the whole report file in the layout ReadFromFile expects, using DataVersionNum from
    /// the last load to decide which version sections to include. Photos come from the temp files,
    /// not from PicImages, so edits made to those files are what get saved. Errors here are shown
    /// but do not set bError.
    /// </summary>
    public void WriteToFile()
    {
      if (bError) return;
      // Only a DL4 or DL5 report is written back, checked before FileMode.Create empties the file
      if (!strDataVersion.StartsWith("DL4-") && !strDataVersion.StartsWith("DL5-")) return;
      try
      {
        using (FileStream fStream = new FileStream(strReportFileName, FileMode.Create))
        {
          using (BinaryWriter bWriter = new BinaryWriter(fStream))
          {
            //
            // Version dl4-xxx
            //
            // Just write data version string, "DL4-" or "DL5-" as checked above
            WriteStringToFile(strDataVersion, bWriter, false);

            // Version 0 records
            WriteStringToFile(strSoftwareVersion, bWriter, true);
            WriteStringToFile(strSoftwareProductName, bWriter, true);
            WriteStringToFile(strSoftwareCopyright, bWriter, true);
            WriteStringToFile(strDateAndTime, bWriter, true);
            WriteStringToFile(strOperatorNumber, bWriter, true);
            WriteStringToFile(strJobNumber, bWriter, true);
            bWriter.Write(JointNumber);
            WriteStringToFile(strMachineID, bWriter, true);
            WriteStringToFile(strMachineModel, bWriter, true);
            WriteStringToFile(strPistonArea, bWriter, true);
            WriteStringToFile(strFusionTypeAndSpec, bWriter, true);
            WriteStringToFile(strPipeMaterial, bWriter, true);
            bWriter.Write(PressureUnitInx);
            WriteStringToFile(strPressureUnit, bWriter, true);
            WriteStringToFile(strBeadIFP, bWriter, true);
            WriteStringToFile(strSoakIFP, bWriter, true);
            WriteStringToFile(strFuseIFP, bWriter, true);
            WriteStringToFile(strCoolIFP, bWriter, true);
            WriteStringToFile(strRecBeadPressure, bWriter, true);
            WriteStringToFile(strRecSoakPressure, bWriter, true);
            WriteStringToFile(strRecFusePressure, bWriter, true);
            WriteStringToFile(strRecCoolPressure, bWriter, true);
            WriteStringToFile(strHeaterTempAndUnit, bWriter, true);
            WriteStringToFile(strRecBeadTime, bWriter, true);
            WriteStringToFile(strRecSoakTime, bWriter, true);
            WriteStringToFile(strRecOpenCloseTime, bWriter, true);
            WriteStringToFile(strRecFuseTime, bWriter, true);
            WriteStringToFile(strRecCoolTime, bWriter, true);
            WriteStringToFile(strDragPressure, bWriter, true);
            bWriter.Write(MaxPressurePSI);

            // PressureProfile data (convert to int & bits to get rid of 8388608 error)
            bWriter.Write(aListTimeMS.Count);
            // Each point is an Int32 time then an Int16 pressure, 6 bytes, matching the size check
            // on load.
            for (int i = 0; i < aListPressurePSI.Count; i++)
            {
              bWriter.Write((int)aListTimeMS[i]);
              bWriter.Write((short)aListPressurePSI[i]);
            }

            // More version 0 stuff
            WriteStringToFile(strNotes, bWriter, true);
            WriteStringToFile(strDiagnosticInfo, bWriter, true);
            WriteStringToFile(strReconSerialNum, bWriter, true);
            WriteStringToFile(strDL4serialNum, bWriter, true);
            WriteStringToFile(strCalibrationDate, bWriter, true);
            WriteStringToFile(strDL4fmVersion, bWriter, true);
            bWriter.Write((short)FusionTypeAndSpecCode);
            bWriter.Write((short)SidewallEnterForceFromLabel);
            WriteStringToFile(strExtProbeTemp, bWriter, true);
            // Version 1 records
            if (DataVersionNum > 0)
            {
              // Version 1 section: nine Int16 values, the special code then max and min pressure
              // for bead, soak, fuse and cool, in the order read on load.
              bWriter.Write((short)SpecialCode);
              bWriter.Write((short)MaxBeadPressurePSI);
              bWriter.Write((short)MinBeadPressurePSI);
              bWriter.Write((short)MaxSoakPressurePSI);
              bWriter.Write((short)MinSoakPressurePSI);
              bWriter.Write((short)MaxFusePressurePSI);
              bWriter.Write((short)MinFusePressurePSI);
              bWriter.Write((short)MaxCoolPressurePSI);
              bWriter.Write((short)MinCoolPressurePSI);
            }

            // Version 2 records
            if (DataVersionNum > 1)
            {
              // Version 2 section: two GPS strings, then exactly MaxNumPics photo slots, so the
              // reader can walk the slots by count alone.
              WriteStringToFile(strLoggedGPSdata, bWriter, true);
              WriteStringToFile(strGPSlatLong, bWriter, true);
              // Recounted here from the temp files present at save time.
              NumPicsInReport = 0; // using for save
              // Photo images
              for (int i = 1; i <= MaxNumPics; i++)
              {
                // Photo numbers run 1..MaxNumPics, matching the Pic1.jpg..Pic8.jpg temp names.
                if (File.Exists(GetPhotoFullPathName(i)))
                {
                  using (FileStream stm = new FileStream(GetPhotoFullPathName(i), FileMode.Open, FileAccess.Read))
                  {
                    using (BinaryReader bRdr = new BinaryReader(stm))
                    {
                      int intLen;
                      intLen = (int)stm.Length;
                      // Slot layout is an Int32 byte count followed by the raw file bytes.
                      bWriter.Write(intLen);
                      bWriter.Write(bRdr.ReadBytes(intLen));
                    }
                  }
                  NumPicsInReport++;
                }
                else
                {
                  // A zero length marks an empty slot; the reader skips it without reading bytes.
                  bWriter.Write(0);
                }
              }

            }

          }// writer writer=filestream

        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Writing Report File");
      }
    }

    /// <summary>
    /// Removes Pic1.jpg through Pic8.jpg from the temp folder; a failure on one file is shown and
    /// the loop moves on to the next.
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
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Deleting photo file #" + (i).ToString());
        }
      }
    }


    /// <summary>
    /// Example: photo 3 gives "Pic3.jpg".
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
    /// Reads one string record written by WriteStringToFile into strIn. On failure strIn keeps its
    /// old value, bError is set, and later string reads do nothing, so the caller must check bError
    /// at the end.
    /// </summary>
    public void ReadStringFromFile(ref string strIn, BinaryReader bReader, bool bInvert)
    {
      if (bError) return;
      try
      {
        int NumChar;
        char[] cIn;
        NumChar = bReader.ReadInt32();
        // Each character takes 2 bytes; the long cast keeps a huge count from overflowing, so a
        // corrupt length fails here instead of allocating a vast array. Example: a count of 10
        // needs 20 bytes left in the stream.
        if ((long)NumChar * 2 > BytesRemaining(bReader))
        {
          throw new EndOfStreamException();
        }
        // A negative count passes the size check but throws here, and is caught like any other
        // read failure.
        cIn = new char[NumChar];
        if (NumChar == 0)
        {
          strIn = "";
        }
        else
        {
          for (int i = 0; i < NumChar; i++)
          {
            if (bInvert)
              cIn[i] = (char)~bReader.ReadUInt16();
            else
              cIn[i] = (char)bReader.ReadUInt16();
          }
          strIn = new string(cIn);
        }
      }
      catch (Exception ex)
      {
        bError = true;
        MessageBox.Show(ex.Message, "Error in ReadStringFromFile()");
      }
      NumRecordsInFile++;
    }

    /// <summary>
    /// Bytes left between the stream position and its end, used to reject lengths larger than the
    /// file.
    /// </summary>
    private static long BytesRemaining(BinaryReader bReader)
    {
      return bReader.BaseStream.Length - bReader.BaseStream.Position;
    }

    /// <summary>
    /// Accepts only a 7-character version string starting with one of the two device prefixes.
    /// Example: "DL5-002" parses characters 4..6 to DataVersionNum 2, and "DL4-axx" gives 0 through
    /// the 'a' check. Any other shape is reported and rejected, which stops the load.
    /// </summary>
    private bool CheckDataVersion()
    {
      if (strDataVersion.Length == 7 && (strDataVersion.Substring(0, 4) == "DL4-" || strDataVersion.Substring(0, 4) == "DL5-"))
      { // Got dl4-a(0),dl4-bxx(1)
        // Got dl5-a(0),dl4-bxx(1)
        if (strDataVersion[4] == 'a')
        {
          // Files that start with 'a' hold only the base records and carry no version 1 or 2
          // sections.
          DataVersionNum = 0;
          return true;
        }
        try
        {
          // Characters 4..6 must be digits; anything else throws and the file is rejected.
          DataVersionNum = Convert.ToInt32(strDataVersion.Substring(4, 3));
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, FormDL5c.GetDisplayText(FormDL5c.DT.idx_UnknownDataVersion));
          return false;
        }
        return true; // next time we'll check for versions other than "a","b","c",etc
      }
      else
      {
        MessageBox.Show(FormDL5c.GetDisplayText(FormDL5c.DT.idx_UnknownDataVersion));
        return false;
      }
    }

    /// <summary>
    /// Fills the fields from a report file in the fixed record order, ending with ComputeSpecTimes.
    /// It returns false on a bad version string, a failed photo, an exception, or a string record
    /// that set bError. The file name is stored before the bError check, so WriteToFile later
    /// targets this file even if the load fails. Callers should run InitReportFileData first so
    /// that the error flag and old photo files are cleared.
    /// </summary>
    public bool ReadFromFile(string strFileName)
    {
      strReportFileName = strFileName;
      bDL4mUGSIreport = false;
      // A flag left over from an earlier failure makes every load fail until InitReportFileData is
      // called.
      if (bError) return false;

      try
      {
        using (FileStream fStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
        {
          using (BinaryReader bReader = new BinaryReader(fStream))
          {
            // The version string is the only uncomplemented string, so the version check can read
            // it as plain text.
            ReadStringFromFile(ref strDataVersion, bReader, false);
            if (!CheckDataVersion())
            {   // prob wrong file type loaded
              return false;
            }
            //
            // Version 0 records
            //
            ReadStringFromFile(ref strSoftwareVersion, bReader, true);
            ReadStringFromFile(ref strSoftwareProductName, bReader, true);
            // A marker inside the product name sets bDL4mUGSIreport.
            if (strSoftwareProductName.IndexOf("DL4mUGSI") != -1) { bDL4mUGSIreport = true; } // see if its a micro UGSI report
            ReadStringFromFile(ref strSoftwareCopyright, bReader, true);
            ReadStringFromFile(ref strDateAndTime, bReader, true);
            ReadStringFromFile(ref strOperatorNumber, bReader, true);
            ReadStringFromFile(ref strJobNumber, bReader, true);
            JointNumber = bReader.ReadInt32();
            ReadStringFromFile(ref strMachineID, bReader, true);
            ReadStringFromFile(ref strMachineModel, bReader, true);
            ReadStringFromFile(ref strPistonArea, bReader, true);
            ReadStringFromFile(ref strFusionTypeAndSpec, bReader, true);
            ReadStringFromFile(ref strPipeMaterial, bReader, true);
            PressureUnitInx = bReader.ReadInt16();
            ReadStringFromFile(ref strPressureUnit, bReader, true);
            ReadStringFromFile(ref strBeadIFP, bReader, true);
            ReadStringFromFile(ref strSoakIFP, bReader, true);
            ReadStringFromFile(ref strFuseIFP, bReader, true);
            ReadStringFromFile(ref strCoolIFP, bReader, true);
            ReadStringFromFile(ref strRecBeadPressure, bReader, true);
            ReadStringFromFile(ref strRecSoakPressure, bReader, true);
            ReadStringFromFile(ref strRecFusePressure, bReader, true);
            ReadStringFromFile(ref strRecCoolPressure, bReader, true);
            ReadStringFromFile(ref strHeaterTempAndUnit, bReader, true);
            ReadStringFromFile(ref strRecBeadTime, bReader, true);
            ReadStringFromFile(ref strRecSoakTime, bReader, true);
            ReadStringFromFile(ref strRecOpenCloseTime, bReader, true);
            ReadStringFromFile(ref strRecFuseTime, bReader, true);
            ReadStringFromFile(ref strRecCoolTime, bReader, true);
            ReadStringFromFile(ref strDragPressure, bReader, true);
            MaxPressurePSI = bReader.ReadInt16();
            // PressureProfile data (convert to int & bits to get rid of 8388608 error)
            aListPressurePSI.Clear();
            aListTimeMS.Clear();
            int NumPoints;
            // Point count of the pressure profile; each point takes 6 bytes, and the whole block
            // is checked against the bytes left before any point is read.
            NumPoints = bReader.ReadInt32();
            if ((long)NumPoints * 6 > BytesRemaining(bReader))
            {
              throw new EndOfStreamException();
            }
            for (int i = 0; i < NumPoints; i++)
            {
              aListTimeMS.Add(bReader.ReadInt32());
              aListPressurePSI.Add(bReader.ReadInt16());
            }

            ReadStringFromFile(ref strNotes, bReader, true);
            ReadStringFromFile(ref strDiagnosticInfo, bReader, true);
            ReadStringFromFile(ref strReconSerialNum, bReader, true);
            ReadStringFromFile(ref strDL4serialNum, bReader, true);
            ReadStringFromFile(ref strCalibrationDate, bReader, true);
            ReadStringFromFile(ref strDL4fmVersion, bReader, true);
            FusionTypeAndSpecCode = bReader.ReadInt16();
            SidewallEnterForceFromLabel = bReader.ReadInt16();
            ReadStringFromFile(ref strExtProbeTemp, bReader, true);
            // Version 1 records
            if (DataVersionNum > 0)
            {
              SpecialCode = bReader.ReadInt16();
              MaxBeadPressurePSI = bReader.ReadInt16();
              MinBeadPressurePSI = bReader.ReadInt16();
              MaxSoakPressurePSI = bReader.ReadInt16();
              MinSoakPressurePSI = bReader.ReadInt16();
              MaxFusePressurePSI = bReader.ReadInt16();
              MinFusePressurePSI = bReader.ReadInt16();
              MaxCoolPressurePSI = bReader.ReadInt16();
              MinCoolPressurePSI = bReader.ReadInt16();
            }
            // Version 2 records
            if (DataVersionNum > 1)
            {
              // Version 2 only: GPS strings and then the MaxNumPics photo slots.
              ReadStringFromFile(ref strLoggedGPSdata, bReader, true);
              ReadStringFromFile(ref strGPSlatLong, bReader, true);
              NumPicsInReport = 0;// using for load
              // Photo images
              for (int i = 1; i <= MaxNumPics; i++)
              {
                int NumBytes;
                // A zero count is an empty slot: nothing is read, and neither the temp file nor
                // PicImages is touched for it.
                NumBytes = bReader.ReadInt32();
                if (NumBytes > 0)
                {
                  try
                  {
                    // A count larger than what is left would make ReadBytes return short data, so
                    // the photo is rejected instead.
                    if (NumBytes > BytesRemaining(bReader))
                    {
                      throw new EndOfStreamException();
                    }
                    // Create Temp file name
                    using (FileStream stm = new FileStream(GetPhotoFullPathName(i), FileMode.Create))
                    {
                      using (BinaryWriter bWtr = new BinaryWriter(stm))
                      {
                        // The same bytes go to the temp file that WriteToFile later copies back,
                        // and into the in-memory image.
                        byte[] PicBytes = bReader.ReadBytes(NumBytes);
                        bWtr.Write(PicBytes);
                        // Create an image from its own stream of the photo bytes, open as long as the image
                        PicImages[i - 1] = new Bitmap(new MemoryStream(PicBytes));
                      }
                    }
                  }
                  catch (Exception ex)
                  {
                    MessageBox.Show(ex.Message, "Reading Photo Data");
                    return false;
                  }
                  // Counts only slots whose bytes were read and decoded.
                  NumPicsInReport++; // using for load
                }
              }
            }

            // Compute some spec data
            ComputeSpecTimes();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message,"Reading Report Data");
        return false;
      }
      // a string record that failed to read fails the load too
      return !bError;
    }

    /// <summary>
    /// Parses the five recommended time strings into seconds and sums them, counting open/close at
    /// half. Example: bead 60, soak 120, open/close 10, fuse 60 and cool 300 seconds give
    /// 60+120+5+60+300 = 545. Spec ranges are marked available only when that total is positive and
    /// the four max pressures, read only from version 1 files on, add up to more than zero.
    /// </summary>
    void ComputeSpecTimes()
    {
      MinBeadTimeInSeconds = ConvertTimeStringToSeconds(strRecBeadTime);
      MinSoakTimeInSeconds = ConvertTimeStringToSeconds(strRecSoakTime);
      MaxOpenCloseTimeInSeconds = ConvertTimeStringToSeconds(strRecOpenCloseTime);
      MinFuseTimeInSeconds = ConvertTimeStringToSeconds(strRecFuseTime);
      MinCoolTimeInSeconds = ConvertTimeStringToSeconds(strRecCoolTime);
      // OpenClose time in your fusion machine setting is difficult or impossible to predict
      // So take half for spec area
      TotalSpecTimeInSeconds = MinBeadTimeInSeconds + MinSoakTimeInSeconds + MaxOpenCloseTimeInSeconds/2 + MinFuseTimeInSeconds + MinCoolTimeInSeconds;
      // Both parts must be positive; a zero time total or all-zero max pressures clears
      // bSpecRangesAvailable.
      if (TotalSpecTimeInSeconds > 0
        &&
        MaxBeadPressurePSI + MaxSoakPressurePSI + MaxFusePressurePSI + MaxCoolPressurePSI > 0
        )
      {
        bSpecRangesAvailable = true;
      }
      else
      {
        bSpecRangesAvailable = false;
      }
    }

    /// <summary>
    /// Parses "H:MM:SS" with a single-digit hour; for example, "1:02:03" gives 3600 + 120 + 3 =
    /// 3723. Any other length or colon placement returns 0, as does a non-numeric field through the
    /// catch below.
    /// </summary>
    int ConvertTimeStringToSeconds(string strTime)
    {
      int Minutes, Seconds, TotalTime;
      if (strTime.Length == 7)
      {
        if (strTime[1] == ':' && strTime[4] == ':')
        {
          try
          {
            // Get hours
            int Hours;
            // Convert.ToInt32 of a 1-character substring limits the hour to 0..9.
            Hours = Convert.ToInt32(strTime.Substring(0, 1));
            // Get minutes
            Minutes = Convert.ToInt32(strTime.Substring(2, 2));
            // Get seconds
            Seconds = Convert.ToInt32(strTime.Substring(5, 2));
            // Compute total time
            TotalTime = Hours * 60 * 60 + Minutes * 60 + Seconds;
          }
          catch (Exception)
          {
            // A non-numeric field makes the whole time count as zero seconds, which
            // ComputeSpecTimes treats like a missing spec.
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
