/*
 * Runs a duplicate-matching pass inside an SSIS data-flow component: PreExecute configures a
 * read/write matching engine and a second hybrid engine, ProcessInput builds a match key for each
 * source or lookup row and writes it to a key file, and StartProcessing runs the engine over that
 * file. GetNextRecord then reads the results back one duplicate group at a time into DupeBuffer,
 * and ProcessDupeGroup gives each record a status. ProcessOutput and CalculateResultCode write
 * result codes, group numbers, counts and keys to output rows. The expected call order is
 * PreExecute, ProcessInput for every row, StartProcessing, a GetNextRecord loop, and finally
 * PostExecute.
 */
using System;
using System.IO;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace ZensaNo
{
public partial class MatchUPData
{
  public partial class MatchUPObject : QuadeVik.MDSSISDataStore
  {
    /// <summary>
    /// Must run before any other method here; it returns false if either engine fails to initialize
    /// its data files, a mapping cannot be added, or golden-record setup fails, and the component
    /// should not continue in that case.
    /// </summary>
    public bool PreExecute(MatchUPSettings settings_, IDTSComponentMetaData100 componentMetaData_, 
        IDTSBufferManager100 bufferManager_, int[] inputPins_, Microsoft.SqlServer.Dts.Runtime.Wrapper.IDTSVariableDispenser100 varDisp_)
    {
      BufferManager = bufferManager_;
      InputPins = inputPins_;

      // Whether the matchcode is global decides below if encoding and DefaultCountry are passed to
      // both engines.
      bool countryFilter = IsMatchcodeGlobal(MatchcodeName, settings_.DataPath);
      bool isUTF8Required = false;

      // Resetting every Pos to -1 first means a mapping whose input field matches no column keeps
      // -1 instead of a position from an earlier run.
      int index;
      for (index = 0; index < SourceMappings.Count; index++)
        SourceMappings[index].Pos = -1;
      index = 0;
      for (index = 0; index < LookupMappings.Count; index++)
        LookupMappings[index].Pos = -1;

      int i;
      if (InputPins[0] != -1)
      {
        // InputPins[0] is the source input; a value of -1 means that input is absent. Any single
        // UTF-8 column marks the whole run as needing UTF-8.
        foreach (IDTSInputColumn100 inputCol in componentMetaData_.InputCollection[InputPins[0]].InputColumnCollection)
        {
          if (IsUTF8Input(inputCol.DataType, inputCol.CodePage))
            isUTF8Required = true;

          // Names are compared case-insensitively after trimming the mapped field name, and Pos
          // becomes the column's index in the pipeline buffer, found through its lineage ID.
          for (i = 0; i < SourceMappings.Count; i++)
            if (String.Compare((string)SourceMappings[i].InputField.Trim(), inputCol.Name, true) == 0)
              SourceMappings[i].Pos = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[InputPins[0]].Buffer, inputCol.LineageID);
        }
      }

      UsingLookup = false;
      int lookupField;
      // InputPins[1] is the lookup input. UsingLookup stays true for the rest of the run and
      // switches ProcessDupeGroup and ProcessOutput into their lookup branches.
      if (InputPins[1] != -1 && LookupMappings != null)
      {
        UsingLookup = true;
        foreach (IDTSInputColumn100 inputCol in componentMetaData_.InputCollection[InputPins[1]].InputColumnCollection)
        {
          for (lookupField = 0; lookupField < LookupMappings.Count; lookupField++)
            if (String.Compare((string)LookupMappings[lookupField].InputField.Trim(), inputCol.Name, true) == 0)
              LookupMappings[lookupField].Pos = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[InputPins[1]].Buffer, inputCol.LineageID);
        }
      }

      MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

      ReadWrite = new QuadeVik.mdReadWrite();

      // Lite and Community editions use the embedded license and every other edition uses the
      // license from settings; the same choice is repeated for the hybrid engine below.
      if (settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Lite || 
        settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Community)
        ReadWrite.SetLicenseString(QuadeVik.mdLicense.DecryptString(MatchUPObjectLicense.License));
      else
        ReadWrite.SetLicenseString(settings_.License);
      ReadWrite.SetPathToMatchUpFiles(settings_.DataPath);
      ReadWrite.SetMatchcodeName((string)MatchcodeName);

      // Country code
      if (countryFilter)
      {
        // UTF-8 is turned on here only when the matchcode is global and a source column needs it;
        // the next block turns it on for a non-global matchcode when ExpandCharacterSize is set.
        if (isUTF8Required)
        {
          ReadWrite.SetEncoding("UTF-8");
          ReadWrite.SetMaximumCharacterSize(4);
        }
        ReadWrite.SetReserved("DefaultCountry", DefaultCountry);
      }

      if (settings_.ExpandCharacterSize && countryFilter == false)
      {
        ReadWrite.SetMaximumCharacterSize(4);
        ReadWrite.SetEncoding("UTF-8");
      }

      DeleteKeyFile = settings_.DeleteKeyFile;
      // The key file is a new temporary file under WorkPath, which also serves as the engine's
      // sort directory. PostExecute deletes it only when DeleteKeyFile is set.
      KeyFile = QuadeVik.MDSSISSettings.GetTempFileName(settings_.WorkPath, "mu");

      ReadWrite.SetKeyFile(KeyFile);
      ReadWrite.SetReserved("SortPath", settings_.WorkPath);
      if (DeleteKeyFile == false)
        ReadWrite.SetReserved((string)"LeaveKeyFiles", (string)"true");
      // The user-info area holds the "type,offset,goldenOffset" text written by ProcessInput and
      // parsed in GetNextRecord, so that string must fit in this size.
      ReadWrite.SetReserved("UserInfoSize", "32");
      bool fireAgain = true;
      componentMetaData_.FireInformation(0, (string)componentMetaData_.Name,
        String.Format("MatchUp build: {0}", (string)ReadWrite.GetBuildNumber()), "", 0, ref fireAgain);

      // A limit of 0 means no cap. Community and NoLicense allow 50000 rows, Lite allows 1000000,
      // and ProcessInput enforces the cap.
      RecordLimit = 0;
      if (settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Community || settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.NoLicense)
        RecordLimit = 50000;
      else if (settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Lite)
        RecordLimit = 1000000;
      if (RecordLimit != 0)
        componentMetaData_.FireInformation(0, (string)componentMetaData_.Name,
          string.Format("{0} Edition. Output will be capped at {1} records.", settings_.MatchUPVersion.ToString(), RecordLimit), "", 0, ref fireAgain);
      componentMetaData_.FireInformation(0, (string)componentMetaData_.Name,
        String.Format("Key File: \"{0}\"", KeyFile), "", 0, ref fireAgain);
      componentMetaData_.FireInformation(0, (string)componentMetaData_.Name,
        String.Format("Sort File Path: \"{0}\"", settings_.WorkPath), "", 0, ref fireAgain);

      ReadWrite.SetGroupSorting(true);
      // A nonzero return is failure. Encoding, paths and key file must all be set before this
      // call, and mappings can only be added after it.
      if (ReadWrite.InitializeDataFiles() != 0)
      {
        return false;
      }
      ReadWrite.ClearMappings();
      // Setup Match:Up mappings from what was set in the UI code.
      for (index = 0; index < SourceMappings.Count; index++)
      {
          // Each mapping's DataType is cast to the engine's mapping enum, so SourceMappings order
          // must match the field order ProcessInput uses in AddField. A return of 0 means the
          // mapping was rejected.
          if (ReadWrite.AddMapping((QuadeVik.mdReadWrite.MatchcodeMapping)(SourceMappings[index].DataType)) == 0)
          {
              return false;
          }
      }

      // The hybrid engine builds keys for lookup rows with the same matchcode, so those keys can
      // be written through ReadWrite next to the source keys.
      Hybrid = new QuadeVik.mdHybrid();
      if (settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Lite || 
        settings_.MatchUPVersion == MatchUPSettings.eMatchUPVersion.Community)
        Hybrid.SetLicenseString(QuadeVik.mdLicense.DecryptString(MatchUPObjectLicense.License));
      else
        Hybrid.SetLicenseString(settings_.License);
      Hybrid.SetPathToMatchUpFiles(settings_.DataPath);
      Hybrid.SetMatchcodeName((string)MatchcodeName);
      // Country code
      if (countryFilter)
      {
        if (isUTF8Required)
        {
          Hybrid.SetEncoding("UTF-8");
          Hybrid.SetMaximumCharacterSize(4);
        }
        Hybrid.SetReserved("DefaultCountry", DefaultCountry);
      }

      if (settings_.ExpandCharacterSize && countryFilter == false)
      {
        Hybrid.SetMaximumCharacterSize(4);
        Hybrid.SetEncoding("UTF-8");
      }

      if (Hybrid.InitializeDataFiles() != 0)
      {
        return false;
      }
      Hybrid.ClearMappings();
      // With no lookup input the UsingLookup test stops the loop at once, so no lookup mappings
      // are added.
      for (index = 0; UsingLookup && index < LookupMappings.Count; index++)
      {
          if (Hybrid.AddMapping((QuadeVik.mdHybrid.MatchcodeMapping)(LookupMappings[index].DataType)) == 0)
          {
              return false;
          }
      }

      if (InitializeGoldenRecord(settings_, componentMetaData_, varDisp_) == false)
        return false;

      // These resets make GetNextRecord's first call read the first record and start from an empty
      // DupeBuffer.
      ReadingDone = false;
      CurrentOutputRecord = -1;
      DupeBuffer.Clear();
      TotalRecords = 0;
      return true;
    }
    /// <summary>
    /// Adds one row to the key file. inBuffer_ must be the buffer of the input that matches
    /// recordType_, because positions come from SourceMappings or LookupMappings.
    /// </summary>
    public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_, long offset_, eRecordType recordType_)
    {
      long grOffset = -1;
      int index,i;
      if (recordType_ == eRecordType.Source)
      {
        // Field values are added in mapping order, trimmed, then turned into a key; only source
        // rows also save golden-record data and get its file offset.
        ReadWrite.ClearFields();
        for (index = 0; index < SourceMappings.Count; index++)
          ReadWrite.AddField(GetStringFromBuffer(inBuffer_, SourceMappings[index].Pos).Trim());
        ReadWrite.BuildKey();
        grOffset = SaveGoldenRecordData(componentMetaData_, InputPins[0], inBuffer_);
      }
      else
      {
        Hybrid.ClearFields();
        for (i = 0; i < LookupMappings.Count; i++)
          Hybrid.AddField((string)GetStringFromBuffer(inBuffer_, LookupMappings[i].Pos).Trim());
        Hybrid.BuildKey();
        // The lookup key comes from the hybrid engine and is then written through ReadWrite, so
        // both kinds of row end up in one key file.
        ReadWrite.SetKey(Hybrid.GetKey());
      }

      // The record type as an integer, the row offset and the golden-record offset (-1 for
      // lookups) are stored as comma-separated text for GetNextRecord to parse back.
      ReadWrite.SetUserInfo(string.Format("{0},{1},{2}", ((int)recordType_).ToString(), offset_.ToString(), grOffset));
      ReadWrite.WriteRecord();
      TotalRecords++;
      // The count is checked after the write, so with a limit of 50000 the 50001st row is written
      // and then the exception stops processing.
      if (RecordLimit != 0 && TotalRecords > RecordLimit)
      {
        bool fireAgain = true;
        componentMetaData_.FireInformation(0, (string)componentMetaData_.Name,
          string.Format("Output has been capped at {0} records.", RecordLimit), "", 0, ref fireAgain);
        throw new Exception(string.Format("Output has been capped at {0} records.", RecordLimit));
      }
      return true;
    }
    /// <summary>
    /// Runs the engine's matching over every record written by ProcessInput; call it once, after
    /// the last ProcessInput and before the first GetNextRecord.
    /// </summary>
    public void StartProcessing()
    {
      ReadWrite.Process();
    }
    /// <summary>
    /// Moves to the next output record and returns false once all are used. The engine keeps one
    /// record read ahead, so a new group starts from the record the previous loop stopped on. For
    /// example, groups of 3 and 1 give true for indexes 0, 1 and 2, a reload and true for the
    /// single record, and then false.
    /// </summary>
    public bool GetNextRecord()
    {
      // Only the first call reads here; after that, reads happen in the reload loop below.
      if (CurrentOutputRecord == -1)
        ReadingDone = ReadWrite.ReadRecord() == 0;

      CurrentOutputRecord++;
      // We're done
      if (ReadingDone && CurrentOutputRecord == DupeBuffer.Count)
        return false;

      // Another spit of the same buffer.
      if (CurrentOutputRecord > 0 && CurrentOutputRecord < DupeBuffer.Count)
        return true;

      // Buffer is empty. Reload it.
      CurrentDupeGroup = ReadWrite.GetDupeGroup();
      DupeBuffer.Clear();
      // Gathers records while their dupe group number matches the first one, reading ahead one
      // record each pass.
      do
      {
        eRecordType recordType;
        long offset, goldenOffset;
        string[] userInfo;

        // If the user info cannot be parsed, the record is treated as a lookup with no row offset
        // and no golden-record data.
        try
        {
          userInfo = ReadWrite.GetUserInfo().Split(new char[] { ',' });
          recordType = (eRecordType)long.Parse(userInfo[0]);
          offset = long.Parse(userInfo[1]);
          goldenOffset = long.Parse(userInfo[2]);
        }
        catch (Exception)
        {
          recordType = eRecordType.Lookup;
          offset = -1;
          goldenOffset = -1;
        }

        object passThroughData = null;
        // The golden-record column is read back from the offset saved by SaveGoldenRecordData;
        // lookup rows carry -1 and skip this step.
        if (goldenOffset != -1)
        {
          QuadeVik.MDSSISDataStore.PassThroughColumn passThroughColumn = new QuadeVik.MDSSISDataStore.PassThroughColumn();
          GRFileStream.Position = goldenOffset;
          passThroughColumn.Read(GRReader);
          passThroughData = passThroughColumn.Value;
        }
        DupeBuffer.Add(new DupeRecord(this, ReadWrite.GetKey(), ReadWrite.GetCombinations(), passThroughData, offset, recordType));
        ReadingDone = ReadWrite.ReadRecord() == 0;
      } while (!ReadingDone && CurrentDupeGroup == ReadWrite.GetDupeGroup());

      ProcessDupeGroup();
      CurrentOutputRecord = 0;
      return true;
    }

    /// <summary>
    /// These accessors index DupeBuffer with CurrentOutputRecord and are only valid after
    /// GetNextRecord has returned true.
    /// </summary>
    public long GetOffset()
    {
      return DupeBuffer[CurrentOutputRecord].Offset;
    }
    public eRecordType GetRecordType()
    {
      return DupeBuffer[CurrentOutputRecord].RecordType;
    }
    public DupeRecord GetCurrentRecord()
    {
      return DupeBuffer[CurrentOutputRecord];
    }
    /// <summary>
    /// Writes one record's outputs to output pin outPin_: slot 0 gets the result code, 1 the dupe
    /// group number, 2 the count, 3 the key and 4 the diagnostic. OutputMappings is indexed by pin
    /// and slot.
    /// </summary>
    public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, DupeRecord dupeRecord_, string resultCode_)
    {
    
      SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 0], OutputFields[0], resultCode_);

      // Without lookups every record gets the group number and the count of the group's records
      // that ProcessDupeGroup set.
      if (!UsingLookup)
      {
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], (double)CurrentDupeGroup);
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], (double)NonLookupCount);
      }
      // A lookup record that is being suppressed and did not match (MS01) gets a 0.
      else if (dupeRecord_.RecordType == eRecordType.Lookup && LookupBehavior == eLookupBehavior.Suppress && resultCode_.Contains("MS01"))
      {
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], 0.0);
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], 0.0);
      }
      else if (dupeRecord_.RecordType == eRecordType.Source && NoPurge && LookupBehavior == eLookupBehavior.Suppress && resultCode_.Contains("MS01"))
      {
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], (double)0);
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], (double)1);
      }
      // Intersecting lookup records with MS01, set the dupe group to 0 and count to 0
      else if (dupeRecord_.RecordType == eRecordType.Lookup && LookupBehavior == eLookupBehavior.Intersect && resultCode_.Contains("MS01"))
      {
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], 0.0);
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], 0.0);
      }
      else if (dupeRecord_.RecordType == eRecordType.Source && NoPurge &&
        LookupBehavior == eLookupBehavior.Intersect && resultCode_.Contains("MS05"))
      {
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], (double)0);
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], (double)1);
      }
      // Everything else
      else 
      {
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 1], OutputFields[1], (double)CurrentDupeGroup);
        SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, 2], OutputFields[2], (double)NonLookupCount);
      }

      SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 3], OutputFields[3], dupeRecord_.Key);
      SetStringInBuffer(outBuffer_, OutputMappings[outPin_, 4], OutputFields[4], dupeRecord_.OutputDiagnostic);
      return true;
    }
    /// <summary>
    /// Closes the golden-record reader, writer and stream, then disposes both engines; file
    /// deletion errors are ignored so that cleanup always returns true.
    /// </summary>
    public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
    {
      if (GRReader != null) GRReader.Close();
      if (GRWriter != null) GRWriter.Close();
      if (GRFileStream != null) GRFileStream.Close();
      ReadWrite.Dispose();
      Hybrid.Dispose();
      if (DeleteKeyFile)
      {
        try { File.Delete(KeyFile); } catch { };
        try { File.Delete(GRFileName); } catch { };
      }
      return true;
    }

    /// <summary>
    /// The number of rows passed to ProcessInput, including a row that went past the record limit.
    /// </summary>
    public int GetRecordCount()
    {
      return TotalRecords;
    }

    /// <summary>
    /// Builds a comma-separated code list. Status gives at most one code, checked in the order
    /// below, and each of the low 16 bits of Combinations adds MS06 to MS21. For example, Unique
    /// with bits 0 and 2 set gives "MS01,MS06,MS08"; no status and no bits gives "".
    /// </summary>
    public string CalculateResultCode(DupeRecord record_)
    {
      string codes = "";

      if ((record_.Status & DupeRecord.eStatus.Unique) != 0)
        codes += "MS01,";
      else if ((record_.Status & DupeRecord.eStatus.Suppressor) != 0)
        codes += "MS30,";
      else if ((record_.Status & DupeRecord.eStatus.Intersector) != 0)
        codes += "MS31,";
      else if ((record_.Status & DupeRecord.eStatus.HasDupe) != 0)
        codes += "MS02,";
      else if ((record_.Status & DupeRecord.eStatus.IsDupe) != 0)
        codes += "MS03,";
      else if ((record_.Status & DupeRecord.eStatus.Suppressed) != 0)
        codes += "MS04,";
      else if ((record_.Status & DupeRecord.eStatus.Intersected) != 0)
        codes += "MS05,";

      for (int i = 0; i < 16; i++)
        if (((int)record_.Combinations & (1 << i)) != 0)
          codes += string.Format("MS{0:D2},", (i+6));

      // Drops the trailing comma left by the last code added.
      if (codes != "")
        return codes.Substring(0, codes.Length - 1);
      return codes;
    }

    /// <summary>
    /// Gives each record of the loaded group a status and may clear its Combinations, then passes
    /// the group to the survivor step. NonLookupCount becomes the count that ProcessOutput writes.
    /// </summary>
    private void ProcessDupeGroup()
    {
      bool hasLookupRecords = false;
      int i;

      NonLookupCount = 0;
      // Lookup rows are counted only when a lookup input exists; otherwise NonLookupCount is set
      // to the group size below.
      if (UsingLookup)
        for (i = 0; i < DupeBuffer.Count; i++)
        {
          hasLookupRecords |= DupeBuffer[i].RecordType == eRecordType.Lookup ? true : false;
          NonLookupCount += DupeBuffer[i].RecordType == eRecordType.Lookup ? 0 : 1;
        }

      // We don't need to sort if we're not golden-recording.
      if (this.GRAlgorithmEnabled[(int)eGRAlgorithm.LastUpdated] ||
          this.GRAlgorithmEnabled[(int)eGRAlgorithm.MostComplete] ||
          this.GRAlgorithmEnabled[(int)eGRAlgorithm.QualityScore] ||
          this.GRAlgorithmEnabled[(int)eGRAlgorithm.CustomExpression])
        DupeBuffer.Sort();

      if (!UsingLookup)
      {
        // A group of one is Unique; in larger groups the first record is HasDupe and the rest are
        // IsDupe.
        for (i = 0; i < DupeBuffer.Count; i++)
        {
          if (DupeBuffer.Count == 1)
            DupeBuffer[i].Status = DupeRecord.eStatus.Unique;
          else if (i == 0)
            DupeBuffer[i].Status = DupeRecord.eStatus.HasDupe;
          else
            DupeBuffer[i].Status = DupeRecord.eStatus.IsDupe;
        }
        NonLookupCount = DupeBuffer.Count;
      }
      else if (LookupBehavior == eLookupBehavior.Suppress && 
        hasLookupRecords == true && NonLookupCount == 0)
      {
        // If we're not using intersection and we have some lookups, but no non-lookups:
        // We need to unique-ize non-lookups, suppress intersections, and when you have 
        // no non-lookups you have nothing to lookup, so it's good by default.
        for (i = 0; i < DupeBuffer.Count; i++)
        {
          DupeBuffer[i].Status = DupeRecord.eStatus.Unique;
          // We can "fake out" some results because of the data values.
          // We have no source records, and the lookup process does not write output,
          // so we don't need those codes. Take "MS13,MS30" => MS01, which the data dictates.
          DupeBuffer[i].Combinations = 0;
        }
      }
      else if (LookupBehavior == eLookupBehavior.Suppress && hasLookupRecords == true)
      {
        // Under NoPurge source rows stay Unique next to their lookup suppressors; otherwise they
        // become Suppressed. In both cases every lookup row becomes a Suppressor.
        if (NoPurge)
        {
          // If we have no-lookups, every lookup should be a suppressor and each
          // non-lookup should be unique
          for (i = 0; i < DupeBuffer.Count; i++)
          {
            if (DupeBuffer[i].RecordType == eRecordType.Lookup)
              DupeBuffer[i].Status = DupeRecord.eStatus.Suppressor;
            else
              DupeBuffer[i].Status = DupeRecord.eStatus.Unique;
          }
        }              
        else
        {

          // We're using suppression. The first lookup record is the suppressor,
          // the rest are just suppressed and we don't care to know what they matched.
          for (i = 0; i < DupeBuffer.Count; i++)
          {
            if (DupeBuffer[i].RecordType == eRecordType.Lookup)
              DupeBuffer[i].Status = DupeRecord.eStatus.Suppressor;
            else
              DupeBuffer[i].Status = DupeRecord.eStatus.Suppressed;
          }
        }
      }
      // We want to (A) Mark everything as MS01 if we're not using lookups and have no INs
      // (B) Mark every source row as a dupe if we have lookups yet have no entries, and
      // (C) Mark normally with NonLookupCount > 1 as a dupe/unique.
      else if (LookupBehavior == eLookupBehavior.Intersect && 
        hasLookupRecords == true && NonLookupCount == 0)
      { 
        // A group of lookup rows only has nothing to intersect with, so each row is marked Unique
        // with no combination codes, giving plain MS01.
        for (i = 0; i < DupeBuffer.Count; i++)
        {
          DupeBuffer[i].Status = DupeRecord.eStatus.Unique;
          DupeBuffer[i].Combinations = 0;
        }
      }
      else if (LookupBehavior == eLookupBehavior.Intersect && hasLookupRecords == false)
      {
        // Source rows that matched no lookup row are marked Intersected (MS05), and their
        // combination codes are cleared.
        for (i = 0; i < DupeBuffer.Count; i++)
        {
          DupeBuffer[i].Status = DupeRecord.eStatus.Intersected;
          DupeBuffer[i].Combinations = 0;
        }
      }
      // We want to (D) Mark them as normal and return a 'promoted' output.
      else if (NonLookupCount > 0)
      {
        bool firstDupe = true;
        for (i = 0; i < DupeBuffer.Count; i++)
        {
          if (DupeBuffer[i].RecordType == eRecordType.Source)
          {
            if (NonLookupCount == 1 || NoPurge)
              DupeBuffer[i].Status = DupeRecord.eStatus.Unique;
            else if (firstDupe)
              DupeBuffer[i].Status = DupeRecord.eStatus.HasDupe;
            else
              DupeBuffer[i].Status = DupeRecord.eStatus.IsDupe;
            firstDupe = false;

            if (NoPurge && LookupBehavior != eLookupBehavior.Intersect)
              DupeBuffer[i].Combinations = 0;
          }
          else
            DupeBuffer[i].Status = DupeRecord.eStatus.Intersector;
        }
        // Under NoPurge every source row is Unique, so the reported count becomes 1.
        if (NoPurge)
          NonLookupCount = 1;
      }
      // The survivor step receives the whole group after statuses are set, so it runs once per
      // group, before any of the group's records are output.
      Parent.Survivor.ProcessOutput(DupeBuffer);
     }
  }
}

}
