/*
 * Holds the configuration and run-time state of a fuzzy record-matching data flow component that
 * compares rows from a Source input with rows from a Compare input and sends each pair to a Match,
 * PossibleMatch or NonMatch output. A MatchObject owns the comparison conditions, thresholds and
 * diagnostic columns, and two PassThrough objects copy chosen input columns of each side into the
 * outputs; all three persist to component metadata, an XML file or an OLE DB table. At run time
 * PreExecute resolves input and output positions, PrimeOutput records the output buffers, and each
 * ProcessInput call stores one prepared row for its side. Nothing is written until FinalizeInput
 * has run for both inputs; it then compares every stored Source row with every stored Compare row,
 * fills an output row for each routed pair, and ends every output rowset.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Xml;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;

namespace DorriRex
{
	/// <summary>
	/// Settings and runtime state for the gartabex component. It holds one MatchObject for the
	/// comparisons and one PassThrough for each input, and forwards every load, save, validate and
	/// execution call to all three in the same fixed order.
	/// </summary>
	public class FuzzyMatchingData
	{
		/// <summary>
		/// FinalizeInput counts the rows it actually writes and fires an information event whenever
		/// that count is a multiple of this value, so progress is reported at 100,000, 200,000 and
		/// so on.
		/// </summary>
		private const int LOG_UPDATE_INTERVAL = 100000;

		/// <summary>
		/// Filled from the "FuzzyMatchingVersion" custom property on load, and empty when the
		/// property is missing. SaveToMetaData and SaveToXml write the value from GetVersion
		/// instead, so this field only reflects what was read back.
		/// </summary>
		public string Version;
		public MatchObject Match;
		public PassThrough SourcePassThru;
		public PassThrough ComparePassThru;

		// metadata access stuff
		private QuadeVik.MDSSISDataStore.PropertyField[] PropertyFields;

		/// <summary>
		/// Positions in InputCollection, found by exact name in PreExecute; -1 means no input of
		/// that name. Index 0 and 1 line up with MatchObject.eInputPinType, which PreExecute relies
		/// on when it hands single pins to the pass-throughs.
		/// </summary>
		private int[] InputPins = new int[2];					// 0 Source, 1 Compare
		/// <summary>
		/// Positions in OutputCollection, found by name in PreExecute; -1 means no output of that
		/// name. The 0, 1 or 2 returned by MatchObject.Compare indexes this array to get the output
		/// position.
		/// </summary>
		private int[] OutputPins = new int[3];					// 0 Match, 1 PossibleMatch, 2 NonMatch
		/// <summary>
		/// Indexed by position in OutputCollection, not by output kind, because PrimeOutput stores
		/// each buffer at the position whose output ID matches. An entry stays null when no buffer
		/// was primed for that output, and FinalizeInput then skips that output.
		/// </summary>
		private PipelineBuffer[] OutputBuffers = new PipelineBuffer[3];
		/// <summary>
		/// One flag per input, set by FinalizeInput. The comparison pass runs only once both are
		/// true.
		/// </summary>
		private bool[] EndOfInputRowSet = new bool[2];

		/// <summary>
		/// Each part gets a back-reference so MatchObject.Validate can check its diagnostic names
		/// against both pass-throughs. The names "Source" and "Compare" are matched against input
		/// names and also prefix every pass-through property key.
		/// </summary>
		public FuzzyMatchingData()
		{
			Match = new MatchObject(this);
			SourcePassThru = new PassThrough(this, "Source");
			ComparePassThru = new PassThrough(this, "Compare");
		}

		/* 
		 * Validate - this function is called to verify that the current state of the component is valid.
		 */
		public QuadeVik.MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 componentMetaData_, FuzzyMatchingSettings settings_)
		{
			// A null result means nothing to report; AppendErrorInfo returns a grown array for
			// each added entry.
			QuadeVik.MDSSISDataStore.ErrorInfo[] errors = null;
			QuadeVik.MDSSISDataStore.ErrorInfo[] temp;
			bool demo = false;

			// When the DLLs are missing, validation stops with that single error. A missing or
			// expired license adds a warning and sets demo, which makes Match.Validate enforce the
			// Community Edition limits. Any other result leaves demo false and adds nothing here.
			switch (settings_.TestLicense(settings_.License))
			{
				case FuzzyMatchingSettings.eLicenseTest.DllsMissing:
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "mdLicense.dll could not be loaded.", "Cannot Load DLL"));
					return errors;

				case FuzzyMatchingSettings.eLicenseTest.LicenseMissing:
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Warning, "Advanced Configuration", "edLicense", "Invalid or missing License Key. Processing will be restricted to only features available in the Community Edition.", "Invalid License Key"));
					demo = true;
					break;

				case FuzzyMatchingSettings.eLicenseTest.LicenseExpired:
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Warning, "Advanced Configuration", "edLicense", "Expired license Key. Processing will be restricted to only features available in the Community Edition.", "Invalid License Key"));
					demo = true;
					break;
			}

			// Each part returns null when it has nothing to report, so only non-null results are
			// merged and the combined array stays null when all three are clean.
			if ((temp = Match.Validate(componentMetaData_, settings_, demo)) != null)
			{
				errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, temp);
			}
			// Source is checked against the Compare pass-through so that a prefixed column name
			// used by both sides is reported. Compare gets null so the same clash is not reported
			// a second time from the other side.
			if ((temp = SourcePassThru.Validate(componentMetaData_, settings_, ComparePassThru)) != null)
			{
				errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, temp);
			}
			if ((temp = ComparePassThru.Validate(componentMetaData_, settings_, null)) != null)
			{
				errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, temp);
			}

			return errors;
		}

		/*
		 * LoadFromMetaData - called when a task is being loaded
		 * 
		 * This function must be prepared to encounter metadata that was saved from earlier versions of this
		 * component.  It should be able to recognizes when old values exist and update them accordingly.
		 * 
		 */
		public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
		{
			Version = QuadeVik.MDSSISDataStore.GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "FuzzyMatchingVersion", "");

			// The gathered column catalog is kept in a field because SaveToMetaData hands this
			// same array to all three parts and then to DeleteUnusedMetaDataColumns. A save
			// therefore depends on a load having gathered it first.
			PropertyFields = QuadeVik.MDSSISDataStore.GatherMetaDataPropertyInFields(componentMetaData_, "InputType", "OutputType", "PassThrough");

			// The || chain short-circuits: once a part returns false, the parts after it are not
			// loaded and keep their previous values.
			if (!Match.LoadFromMetaData(componentMetaData_, PropertyFields) ||
				!SourcePassThru.LoadFromMetaData(componentMetaData_, PropertyFields) ||
				!ComparePassThru.LoadFromMetaData(componentMetaData_, PropertyFields))
			{
				return false;
			}

			return true;
		}

		/* 
		 * SaveToMetaData - saves this task to the DTSX package
		 */
		public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
		{
			// The design-time interface is what the parts use to insert output columns and change
			// column usage during the save.
			IDTSDesigntimeComponent100 designtimeComponent_ = componentMetaData_.Instantiate();

			// set up basic custom properties
			QuadeVik.MDSSISDataStore.SetCustomProperty(componentMetaData_.CustomPropertyCollection, "FuzzyMatchingVersion", QuadeVik.MDSSISDataStore.GetVersion());
			// Column-level custom properties are wiped before the parts run, so only columns a
			// part marks again (for example pass-through columns) keep their markers after the
			// save.
			QuadeVik.MDSSISDataStore.ClearColumnCustomProperties(componentMetaData_);

			// Same order as loading. A part that fails stops the later parts, and the
			// unused-column cleanup below is then skipped.
			if (!Match.SaveToMetaData(componentMetaData_, designtimeComponent_, PropertyFields) ||
				!SourcePassThru.SaveToMetaData(componentMetaData_, designtimeComponent_, PropertyFields) ||
				!ComparePassThru.SaveToMetaData(componentMetaData_, designtimeComponent_, PropertyFields))
			{
				return false;
			}

			// delete metadata columns that are unneeded
			QuadeVik.MDSSISDataStore.DeleteUnusedMetaDataColumns(componentMetaData_, designtimeComponent_, PropertyFields);
			return true;
		}

		/*
		 * LoadFromXml - this function loads the details of the component from the supplied XML file
		 */
		public bool LoadFromXml(string xmlFile_)
		{
			// Any exception, from a missing file, malformed XML or a part's loader, is caught and
			// reported as false. Parts that finished before the failure keep the values they
			// loaded.
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				xmlDoc.Load(xmlFile_);

				// find the metadata to load
				XmlElement matchRoot = xmlDoc.GetElementsByTagName("FuzzyMatching")[0] as XmlElement;

				Match.LoadFromXml(xmlDoc, matchRoot);
				SourcePassThru.LoadFromXml(xmlDoc, matchRoot);
				ComparePassThru.LoadFromXml(xmlDoc, matchRoot);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/*
		 * SaveToXml - this function saves the details of the component to the supplied XML file
		 */
		public bool SaveToXml(string xmlFile_)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				// The parts append their own child elements to this root, and the root is attached
				// to the document only after they finish, so the saved file has a single top-level
				// element.
				XmlElement root = xmlDoc.CreateElement("FuzzyMatching");
				QuadeVik.MDSSISDataStore.SetStringInXml(xmlDoc, root, "Version", QuadeVik.MDSSISDataStore.GetVersion());

				Match.SaveToXml(xmlDoc, root);
				SourcePassThru.SaveToXml(xmlDoc, root);
				ComparePassThru.SaveToXml(xmlDoc, root);

				xmlDoc.AppendChild(root);

				xmlDoc.Save(xmlFile_);
			}
			catch (Exception)
			{
				return false;
			}
			
			return true;
		}

		/*
		 * LoadFromDSN - this function loads values for this task from a configuration file
		 */
		public bool LoadFromDSN(string connectionString_, string table_, string setup_)
		{
			OleDbConnection connection;

			// When the source cannot be opened there is no connection to close, so the method
			// returns at once.
			if (!QuadeVik.MDSSISDataStore.OpenDSNSource(connectionString_, table_, setup_, out connection))
			{
				return false;
			}

			try
			{
				// A part returning false stops the later parts, and the connection is closed
				// before false is returned. An exception from any part is turned into false.
				if (!Match.LoadFromDSN(connection, table_, setup_) ||
					!SourcePassThru.LoadFromDSN(connection, table_, setup_) ||
					!ComparePassThru.LoadFromDSN(connection, table_, setup_))
				{
					connection.Close();
					return false;
				}

				connection.Close();
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/*
		 * SaveToDSN - this function saves the settings for this task to a configuration file
		 */
		public bool SaveToDSN(string connectionString_, string table_, string setup_)
		{
			OleDbConnection connection;

			// CreateDSNSource is used here rather than OpenDSNSource, so saving goes through the
			// helper that prepares the table and setup for writing.
			if (!QuadeVik.MDSSISDataStore.CreateDSNSource(connectionString_, table_, setup_, out connection))
			{
				return false;
			}

			try
			{
				if (!Match.SaveToDSN(connection, table_, setup_) ||
					!SourcePassThru.SaveToDSN(connection, table_, setup_) ||
					!ComparePassThru.SaveToDSN(connection, table_, setup_))
				{
					connection.Close();
					return false;
				}

				connection.Close();
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/*
		 * PrimeOutput
		 */
		public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
		{
			// For each primed buffer, the output with the matching ID is looked up and the buffer
			// is stored at that output's position. For example, outputIDs_ [12, 7] against output
			// IDs [7, 12, 15] gives OutputBuffers[1] = buffers_[0] and OutputBuffers[0] =
			// buffers_[1]. At most three buffers are taken.
			for (int pin = 0; pin < outputs_ && pin < OutputBuffers.Length; pin++)
			{
				for (int num = 0; num < componentMetaData_.OutputCollection.Count; num++)
				{
					if (componentMetaData_.OutputCollection[num].ID == outputIDs_[pin])
					{
						OutputBuffers[num] = buffers_[pin];
					}
				}
			}
		}

		/*
		 * PreExecute
		 */
		public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
		{
			int pin;

			// A fresh settings object is loaded for every run and passed to all three parts.
			FuzzyMatchingSettings settings = new FuzzyMatchingSettings();

			settings.Load();

			// locate the pins
			InputPins[0] = InputPins[1] = -1;
			for (pin = 0; pin < componentMetaData_.InputCollection.Count; pin++)
			{
				if (componentMetaData_.InputCollection[pin].Name == "Source")
				{
					InputPins[0] = pin;
				}
				else if (componentMetaData_.InputCollection[pin].Name == "Compare")
				{
					InputPins[1] = pin;
				}
			}

			// Output names are compared exactly; an output with any other name gets no slot and
			// never receives rows.
			OutputPins[0] = OutputPins[1] = OutputPins[2] = -1;
			for (pin = 0; pin < componentMetaData_.OutputCollection.Count; pin++)
			{
				if (componentMetaData_.OutputCollection[pin].Name == "Match")
				{
					OutputPins[0] = pin;
				}
				else if (componentMetaData_.OutputCollection[pin].Name == "PossibleMatch")
				{
					OutputPins[1] = pin;
				}
				else if (componentMetaData_.OutputCollection[pin].Name == "NonMatch")
				{
					OutputPins[2] = pin;
				}
			}

			// Cleared so that a new execution waits again for both inputs to finish.
			EndOfInputRowSet[0] = EndOfInputRowSet[1] = false;

			// Match needs both pin arrays and runs first. Each pass-through gets only its own
			// input position, picked through eInputPinType so index 0 is Source and 1 is Compare.
			return (Match.PreExecute(settings, componentMetaData_, bufferManager_, InputPins, OutputPins) &&
					SourcePassThru.PreExecute(settings, componentMetaData_, bufferManager_, InputPins[(int)MatchObject.eInputPinType.Source]) &&
					ComparePassThru.PreExecute(settings, componentMetaData_, bufferManager_, InputPins[(int)MatchObject.eInputPinType.Compare]));
		}

		/* 
		 * ProcessInput
		 */
		public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
		{
			// The buffer's input ID decides which side the rows belong to. An ID matching neither
			// input is ignored, and the method still returns true.
			if (inputID_ == componentMetaData_.InputCollection[InputPins[0]].ID)
			{
				// Both calls append one entry per call, so entry i in Match's Source list and
				// entry i in SourcePassThru's row list describe the same input row. FinalizeInput
				// uses the same index for both.
				Match.ProcessInput(componentMetaData_, inputID_, inBuffer_, MatchObject.eInputPinType.Source);
				SourcePassThru.ProcessInput(componentMetaData_, inputID_, inBuffer_);
			}
			else if (inputID_ == componentMetaData_.InputCollection[InputPins[1]].ID)
			{
				Match.ProcessInput(componentMetaData_, inputID_, inBuffer_, MatchObject.eInputPinType.Compare);
				ComparePassThru.ProcessInput(componentMetaData_, inputID_, inBuffer_);
			}

			return true;
		}

		/*
		 * FinalizeInput
		 */
		public bool FinalizeInput(int inputID_, IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
		{
			// pin counts the output rows written so far, for progress messages. It is not an
			// output position.
			int pinType;
			int pin = 0;
			bool fire = true;

			// Marks whichever input has just delivered its last buffer.
			if (inputID_ == componentMetaData_.InputCollection[InputPins[0]].ID)
			{
				EndOfInputRowSet[0] = true;
			}
			else if (inputID_ == componentMetaData_.InputCollection[InputPins[1]].ID)
			{
				EndOfInputRowSet[1] = true;
			}

			// do not start until both inputs have been processed
			if (!EndOfInputRowSet[0] || !EndOfInputRowSet[1])
			{
				return false;
			}

			// The number of pairs to examine, used only in the progress text; for example 1,000
			// Source rows and 500 Compare rows give 500,000.
			int total = Match.GetRecordCount(MatchObject.eInputPinType.Source) * Match.GetRecordCount(MatchObject.eInputPinType.Compare);

			// Every Source row is paired with every Compare row, so the work grows with the
			// product of the two row counts.
			for (int source = 0; source < Match.GetRecordCount(MatchObject.eInputPinType.Source); source++)
			{
				for (int compare = 0; compare < Match.GetRecordCount(MatchObject.eInputPinType.Compare); compare++)
				{
					// Compare returns 0 for Match, 1 for PossibleMatch or 2 for NonMatch. It also
					// leaves this pair's per-condition values and overall percentage in Match,
					// which Match.ProcessOutput reads three lines later, so no other Compare call
					// may come in between.
					pinType = Match.Compare(source, compare);

					// A pair is dropped when its output kind has no output of that name or no
					// primed buffer.
					if (OutputPins[pinType] >= 0 && OutputBuffers[OutputPins[pinType]] != null)
					{
						// AddRow comes first so that the three writers below fill the new row. The
						// pass-throughs get their own row index from this loop.
						OutputBuffers[OutputPins[pinType]].AddRow();
						SourcePassThru.ProcessOutput(componentMetaData_, OutputPins[pinType], OutputBuffers[OutputPins[pinType]], source);
						ComparePassThru.ProcessOutput(componentMetaData_, OutputPins[pinType], OutputBuffers[OutputPins[pinType]], compare);
						Match.ProcessOutput(componentMetaData_, OutputPins[pinType], OutputBuffers[OutputPins[pinType]]);

						// The counter rises only for rows actually written, so the messages count
						// routed pairs while the total counts all pairs examined.
						if (++pin % LOG_UPDATE_INTERVAL == 0)
						{
							componentMetaData_.FireInformation(0, componentMetaData_.Name, String.Format("Executing comparison {0:n0} of {1:n0} total.", pin, total), "", 0, ref fire);
						}
					}
				}
			}

			// insure we mark all output buffers as complete
			for (int buf = 0; buf < OutputBuffers.Length; buf++)
			{
				if (OutputBuffers[buf] != null)
				{
					OutputBuffers[buf].SetEndOfRowset();
				}
			}

			// Returns true only on the call that ran the comparison pass.
			return true;
		}

		/*
		 * PostExecute
		 */
		public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
		{
			// Short-circuits: once a part returns false, the parts after it are skipped.
			return (Match.PostExecute(componentMetaData_) &&
					SourcePassThru.PostExecute(componentMetaData_) &&
					ComparePassThru.PostExecute(componentMetaData_));
		}

		/***********************************************************************************
		 * MatchObject - manages the details associated with the Output component
		 ***********************************************************************************/
		public class MatchObject : QuadeVik.MDSSISDataStore
		{
			/*
			 * Enumerations
			 */
			public enum eOutputFields
			{
				/// <summary>
				/// The only entry; arrays sized from this enum therefore have length one, and index
				/// 0 is the match percentage column.
				/// </summary>
				OutMatchPercentage
			}

			/// <summary>
			/// The order must stay the same as the DiagnosticFields array below, because loops
			/// index both with the same number, and ProcessOutput casts these values to index
			/// DiagnosticMappings.
			/// </summary>
			public enum eDiagnosticFields
			{
				Percentage,
				Comparison,
				SearchPattern,
				ReplacePattern,
				SourceField,
				CompareField,
				Source,
				Compare
			}

			/// <summary>
			/// Picks how Compare turns the per-condition scores into one output kind; see Compare
			/// for a worked example of each.
			/// </summary>
			public enum eThresholdLogic
			{
				AllExceed,
				AnyExceed,
				AverageExceed,
			    AtLeastExceed
			}

			/// <summary>
			/// The numeric values index MatchFunctionNames, so None = 0 maps to "[Select Match
			/// Type]", Exact = 1 to "Exact", and so on. A new value needs a display name at the
			/// same position in that array.
			/// </summary>
			public enum eCompareFunction
			{
				None = 0,			// default... do not use or allow
				Exact = 1,			// equality function
				JaroWinkler,		// fuzzy comparison functions
				Jaro,
				nGram,
				Levenshtein,
				NeedlemanWunsch,
				MDKeyboard,
				SmithWatermanGotoh,
				Dice,
				Jaccard,
				Containment,
				Frequency,
				Overlap,
				LCS,
				Phonetex,
				SoundEx,
				DoubleMetaphone
			}

			/// <summary>
			/// These values index MatchBuffers and the pin arrays passed from the parent, so Source
			/// must stay 0 and Compare 1.
			/// </summary>
			public enum eInputPinType
			{
				Source = 0,
				Compare = 1
			}

			/*
			 * Constants
			 */
			private const int szOutMatchPercentage		= 8;

			/// <summary>
			/// Widths used both when the string diagnostic columns are created and when values are
			/// written into them.
			/// </summary>
			private const int szDiagnosticComparison		= 30;
			private const int szDiagnosticSearchPattern		= 30;
			private const int szDiagnosticReplacePattern	= 30;
			private const int szDiagnosticSourceField		= 30;
			private const int szDiagnosticCompareField		= 30;
			private const int szDiagnosticSource			= 30;
			private const int szDiagnosticCompare			= 30;

			// names of the comparison functions for the GUI
			private static string[] MatchFunctionNames = new string[]	{"[Select Match Type]", "Exact", "Jaro-Winkler", "Jaro", "n-Gram",
																			"Levenshtein Distance", "Needleman-Wunsch Distance",
																			"MDKeyboard", "Smith-Waterman-Gotoh Distance",
																			"Dice's Coefficient", "Jaccard Similarity", "Containment",
																			"Frequency", "Overlap Coefficient", "LCS", "Phonetex", 
																			"SoundEx", "Double Metaphone"};

			/*
			 * Groupings
			 */

			public class DiagnosticField
			{
				/// <summary>
				/// FieldName is a name pattern rather than a final name; DiagnosticFieldName
				/// expands it once for each match condition.
				/// </summary>
				public string FieldName = "";
				public bool Output;
				public DataType DataType = DataType.DT_WSTR;
				public int Size;
				public string Label = "";

				public DiagnosticField(string label_, int size_)
				{
					Label = label_;
					Size = size_;
				}

				/// <summary>
				/// Placeholders are replaced in this order: % by the 1-based condition number, $ by
				/// the source field, @ by the compare field and # by the function's enum name. For
				/// example "Pct%_$" for condition 2 with source field "Name" becomes "Pct2_Name".
				/// </summary>
				public string DiagnosticFieldName(MatchField matchField_, int matchNo_)
				{
					System.Text.StringBuilder name = new System.Text.StringBuilder(FieldName);

					name.Replace("%", matchNo_.ToString());
					name.Replace("$", matchField_.SourceField);
					name.Replace("@", matchField_.CompareField);
					name.Replace("#", matchField_.CompareFunction.ToString());

					return name.ToString();
				}
			}

			public class MatchField
			{
				public string SourceField				= "";			// input pin 0
				public string CompareField				= "";			// input pin 1
				public eCompareFunction CompareFunction;				// function to use in the comparison
				/// <summary>
				/// Validate requires both thresholds to lie between 0 and 100, with the upper one
				/// not below the lower one; Compare tests scores with &gt;= against each.
				/// </summary>
				public double UpperThreshold;							// the POSTIVE percentage for match threshold
				public double LowerThreshold;							// the POSSIBLE MATCH threshold (NONMATCH if lower)
				/// <summary>
				/// When true, RemoveWhiteSpace keeps only letters and digits and uppercases them.
				/// </summary>
				public bool WhiteSpace;									// whether to remove whitespace before comparison
				public QuadeVik.MDSSISSettings.RegularExpression RegEx;	// regular expression to apply
				/// <summary>
				/// Built from RegEx in PreExecute; it stays null when building or preparing it
				/// fails, and values then pass through unchanged.
				/// </summary>
				public QuadeVik.MDRegExEvaluator RegExClass;				// compiled regular expression 

				/// <summary>
				/// Chosen in PreExecute from CompareFunction; MatchRecord uses it to prepare input
				/// values and Compare uses it to score them.
				/// </summary>
				public FuzzyMatchingCompare CompareClass;				// the comparison class
				/// <summary>
				/// Holds the score of the latest pair from Compare and is written to the Percentage
				/// diagnostic column.
				/// </summary>
				public double MatchPercentage;							// percentage of match... used for diagnostic outputs

				/// <summary>
				/// Buffer column positions found in PreExecute by case-insensitive, trimmed name;
				/// -1 means the column was not found on that input.
				/// </summary>
				public int SourcePos = -1;								// position in the buffer for input pin 0
				public int ComparePos = -1;								// position in the buffer for input pin 1
				/// <summary>
				/// Scratch copies of the prepared values of the latest pair compared, kept only so
				/// ProcessOutput can write them as diagnostics.
				/// </summary>
				public string Source = "";
				public string Compare = "";

				public MatchField(string sourceField_, string compareField_, eCompareFunction compareFunction_, double upper_, double lower_, bool whiteSpace_,
									QuadeVik.MDSSISSettings.RegularExpression regEx_)
				{
					SourceField = sourceField_;
					CompareField = compareField_;
					CompareFunction = compareFunction_;
					UpperThreshold = upper_;
					LowerThreshold = lower_;
					WhiteSpace = whiteSpace_;
					RegEx = regEx_;
				}

				/// <summary>
				/// Parses the comma list that SaveString produces: source, compare, function enum
				/// name, upper, lower and whitespace flag, plus three regex tokens when there are
				/// exactly nine. For example "First,FName,JaroWinkler,90,70,True" gives six tokens
				/// and a default regex. A parse failure keeps whatever was set before it and falls
				/// back to a default regex.
				/// </summary>
				public MatchField(string value_)
				{
					string[] tokens = value_.Split(',');

					try
					{
						SourceField = tokens[0];
						CompareField = tokens[1];
						CompareFunction = (eCompareFunction)Enum.Parse(typeof(eCompareFunction), tokens[2]);
						UpperThreshold = Double.Parse(tokens[3]);
						LowerThreshold = Double.Parse(tokens[4]);
						WhiteSpace = Boolean.Parse(tokens[5]);

						if (tokens.Length == 9)
						{
							RegEx = new QuadeVik.MDSSISSettings.RegularExpression(tokens[6], tokens[7], tokens[8]);
						}
						else
						{
							RegEx = new QuadeVik.MDSSISSettings.RegularExpression();
						}
					}
					catch (Exception)
					{
						RegEx = new QuadeVik.MDSSISSettings.RegularExpression();
					}
				}

				/// <summary>
				/// Writes the fields back in the same order. The regex part is whatever
				/// RegEx.SaveString returns; the parsing constructor only treats the string as
				/// carrying a regex when it splits into exactly nine tokens.
				/// </summary>
				public string SaveString()
				{
					if (RegEx != null)
					{
						return String.Format("{0},{1},{2},{3},{4},{5},{6}", SourceField, CompareField, CompareFunction.ToString(), UpperThreshold, LowerThreshold, WhiteSpace.ToString(), RegEx.SaveString());
					}
					else
					{
						return String.Format("{0},{1},{2},{3},{4},{5}", SourceField, CompareField, CompareFunction.ToString(), UpperThreshold, LowerThreshold, WhiteSpace.ToString());
					}
				}
			}
			
			/// <summary>
			/// One input row's prepared values, one entry per match condition in MatchFields order.
			/// Source rows are read at SourcePos and Compare rows at ComparePos, and each value
			/// goes through that condition's CompareClass.Prepare, so PreExecute must have set
			/// CompareClass first.
			/// </summary>
			private class MatchRecord
			{
				public string[] Columns;

				public MatchRecord(MatchObject parent_, PipelineBuffer buffer_, MatchField[] matchFields_, eInputPinType fieldType_)
				{
					Columns = new string[matchFields_.Length];
					for (int no = 0; no < matchFields_.Length; no++)
					{
						if (fieldType_ == eInputPinType.Source)
						{
							Columns[no] = matchFields_[no].CompareClass.Prepare(parent_.GetStringFromBuffer(buffer_, matchFields_[no].SourcePos));
						}
						else if (fieldType_ == eInputPinType.Compare)
						{
							Columns[no] = matchFields_[no].CompareClass.Prepare(parent_.GetStringFromBuffer(buffer_, matchFields_[no].ComparePos));
						}
					}
				}
			}

			/*
			 * Variables
			 */
			public MatchField[] MatchFields;							// match comparison details
			/// <summary>
			/// Read only by Compare; when the value is none of the first three it falls through to
			/// the AtLeastExceed rule.
			/// </summary>
			public eThresholdLogic ThresholdLogic;
			/// <summary>
			/// Used only by the AverageExceed rule, where the mean of all condition scores is
			/// tested against these two values.
			/// </summary>
			public double AvgUpperThreshold;
			public double AvgLowerThreshold;

			// output field objects
			public OutputField[] OutputFields = new OutputField[Enum.GetValues(typeof(eOutputFields)).Length];

			/// <summary>
			/// Overall percentage for the latest pair; how it is worked out depends on
			/// ThresholdLogic, and ProcessOutput writes it to the output.
			/// </summary>
			private double MatchPercentage;

			/// <summary>
			/// Passed to the n-gram, Dice, Jaccard and Overlap comparers; Validate accepts 2 to 5
			/// whatever function is chosen.
			/// </summary>
			public int NGramSize = 2;				// n-gram size
			/// <summary>
			/// Used by the AtLeastExceed rule: the number of conditions that must reach their
			/// threshold.
			/// </summary>
			public int MinimalComparisons = 1;		// number of comparisons that must succeed in order to pass
			/// <summary>
			/// [output kind, diagnostic field, condition number] to buffer column, built in
			/// PreExecute; -1 marks a column that is absent or disabled.
			/// </summary>
			private int[,,] DiagnosticMappings = null;

			/// <summary>
			/// The single source of truth for the percentage type: SaveToMetaData copies it into
			/// OutputFields[0] and DiagnosticFields[0] before saving.
			/// </summary>
			public DataType OutputMatchPercentageDataType = DataType.DT_WSTR;	// output datatype - maintained independently from the class
			/// <summary>
			/// Order matches eDiagnosticFields. Each Label builds the property keys
			/// "OutputDiagnostic" + Label and "Diagnostic" + Label used by every load and save
			/// path.
			/// </summary>
			public DiagnosticField[] DiagnosticFields = new DiagnosticField[]
															{
																new DiagnosticField("Percentage", szOutMatchPercentage),
																new DiagnosticField("Comparison", szDiagnosticComparison),
																new DiagnosticField("SearchPattern", szDiagnosticSearchPattern),
																new DiagnosticField("ReplacePattern", szDiagnosticReplacePattern),
																new DiagnosticField("SourceField", szDiagnosticSourceField),
																new DiagnosticField("CompareField", szDiagnosticCompareField),
																new DiagnosticField("Source", szDiagnosticSource),
																new DiagnosticField("Compare", szDiagnosticCompare)
															};

			/// <summary>
			/// One list of MatchRecord per input side, indexed by eInputPinType; PreExecute
			/// replaces them with empty lists.
			/// </summary>
			private ArrayList[] MatchBuffers = new ArrayList[Enum.GetValues(typeof(eInputPinType)).Length];
			/// <summary>
			/// [output position, output field] to buffer column, filled by
			/// MapOutputFieldsFromMetaData in PreExecute.
			/// </summary>
			private int[,] OutputMappings = new int[3, Enum.GetValues(typeof(eOutputFields)).Length];

			/// <summary>
			/// Used only by Validate, to compare diagnostic and output names against both
			/// pass-throughs.
			/// </summary>
			private FuzzyMatchingData Parent;

			public MatchObject(FuzzyMatchingData parent_)
			{
				Parent = parent_;

				// custom initializations
				OutputFields[0] = new OutputField(DataType.DT_WSTR, szOutMatchPercentage);

				DiagnosticFields[0].DataType = OutputMatchPercentageDataType;
			}

			/*
			 * ChangeNumericFieldType - changes the data type of numeric output and diagnostic fields to the type specified
			 */
			public void ChangeNumericFieldType(DataType dataType_)
			{
				ChangeFieldType(OutputFields[0], dataType_);
				DiagnosticFields[0].DataType = dataType_;
			}

			#region GUI Related

			/*
			 * IsOutputField - returns true if the field is one used in the output definition
			 * along with usage details
			 */
			public bool IsOutputField(string field_, out string usage_)
			{
				return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
			}

			/*
			 * IsSourceField - returns true if the field is one used by input pin 0
			 * along with usage details
			 */
			public bool IsSourceField(string field_, out string usage_)
			{
				// Builds a list of the display names of every condition that uses the field on the
				// Source side, compared case-insensitively, for example "Exact, Jaro"; it returns
				// false with an empty string when none do.
				usage_ = "";
				if (MatchFields == null)
				{
					return false;
				}

				for (int no = 0; no < MatchFields.Length; no++)
				{
					if (String.Compare(MatchFields[no].SourceField, field_, true) == 0)
					{
						usage_ += String.Format("{0}, ", CompareFunctionName(MatchFields[no].CompareFunction));
					}
				}
				if (usage_ != "")
				{
					// Drops the trailing ", " left by the loop.
					usage_ = usage_.Substring(0, usage_.Length - 2);
					return true;
				}
				else
				{
					return false;
				}
			}
			
			/*
			 * IsCompareField - returns true if the field is one used by input pin 1
			 * along with usage details
			 */
			public bool IsCompareField(string field_, out string usage_)
			{
				// Same as IsSourceField, but checks the Compare-side field of each condition.
				usage_ = "";
				if (MatchFields == null)
				{
					return false;
				}

				for (int no = 0; no < MatchFields.Length; no++)
				{
					if (String.Compare(MatchFields[no].CompareField, field_, true) == 0)
					{
						usage_ += String.Format("{0}, ", CompareFunctionName(MatchFields[no].CompareFunction));
					}
				}
				if (usage_ != "")
				{
					usage_ = usage_.Substring(0, usage_.Length - 2);
					return true;
				}
				else
				{
					return false;
				}
			}

			/*
			 * proxy to clear all the match fields
			 */
			public void ClearMatchFields()
			{
				// Loading paths call this first so that conditions are rebuilt from scratch rather
				// than appended to old ones.
				MatchFields = null;
			}

			/*
			 * proxy to add another match field definition
			 */
			public void AddMatchField(string matchField_, string compareField_, eCompareFunction compareFunction_, double upper_, double lower_, bool whiteSpace, QuadeVik.MDSSISSettings.RegularExpression regEx_)
			{
				// Copies into an array one longer and adds at the end, so order is kept; a
				// condition's index later gives its "FuzzyMatch{n}" key and its 1-based diagnostic
				// number.
				int no = (MatchFields == null ? 0 : MatchFields.Length);
				MatchField[] temp = new MatchField[no + 1];
				if (no > 0)
				{
					Array.Copy(MatchFields, temp, no);
				}
				temp[no] = new MatchField(matchField_, compareField_, compareFunction_, upper_, lower_, whiteSpace, regEx_);
				MatchFields = temp;
			}

			/*
			 * add another match field, based on a string... from the Advanced settings
			 */
			public void AddMatchField(string value_)
			{
				// Same growth as the other overload, but the condition is parsed from its saved
				// comma-separated string.
				int no = (MatchFields == null ? 0 : MatchFields.Length);
				MatchField[] temp = new MatchField[no + 1];
				if (no > 0)
				{
					Array.Copy(MatchFields, temp, no);
				}
				temp[no] = new MatchField(value_);
				MatchFields = temp;
			}

			#endregion

			#region Metadata storage

			/* 
			 * LoadFromMetaData
			 */
			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;

				// load the output fields
				LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// load the matches
				ClearMatchFields();
				// Reads FuzzyMatch0, FuzzyMatch1 and onward until the first missing or empty
				// property, so a gap in the numbering ends loading there.
				for (int no = 0; ; no++)
				{
					string match = GetStringPropertyFromMetaData(properties, String.Format("FuzzyMatch{0}", no), "");
					if (match == "")
					{
						break;
					}
					AddMatchField(match);
				}

				// load the remaining thresholds
				ThresholdLogic = (eThresholdLogic)GetEnumeratedPropertyFromMetaData(properties, "ThresholdLogic", typeof(eThresholdLogic), (int)ThresholdLogic);
				NGramSize = GetIntPropertyFromMetaData(properties, "NGramSize", NGramSize);
				AvgUpperThreshold = GetDoublePropertyFromMetaData(properties, "AvgUpperThreshold", AvgUpperThreshold);
				AvgLowerThreshold = GetDoublePropertyFromMetaData(properties, "AvgLowerThreshold", AvgLowerThreshold);
				MinimalComparisons = GetIntPropertyFromMetaData(properties, "MinimalComparisons", MinimalComparisons);
				OutputMatchPercentageDataType = (DataType)GetEnumeratedPropertyFromMetaData(properties, "OutputMatchPercentageDataType", typeof(DataType), (int)OutputMatchPercentageDataType);

				// diagnostic outputs
				for (int no = 0; no < Enum.GetValues(typeof(eDiagnosticFields)).Length; no++)
				{
					DiagnosticFields[no].Output = GetBoolPropertyFromMetaData(properties, "OutputDiagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].Output);
					DiagnosticFields[no].FieldName = GetStringPropertyFromMetaData(properties, "Diagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].FieldName);
				}

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			/*
			 * SaveToMetaData
			 */
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
			{
				IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
				// Synchronises the percentage type before saving; 1252 is the code page passed for
				// string columns.
				OutputFields[0].DataType = OutputMatchPercentageDataType;
				SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 1252);

				// match columns
				// delete any existing match properties
				for (int no = properties.Count - 1; no >= 0; no--)
				{
					if ((properties[no].Name.Length > 10) &&
						(properties[no].Name.Substring(0, 10) == "FuzzyMatch") &&
						Char.IsDigit(properties[no].Name[10]))
					{
						properties.RemoveObjectByID(properties[no].ID);
					}
				}

				// locate the pins used by comparisons
				int[] pins = new int[2];
				pins[0] = pins[1] = -1;
				for (int pin = 0; pin < componentMetaData_.InputCollection.Count; pin++)
				{
					if (componentMetaData_.InputCollection[pin].Name == "Source" && componentMetaData_.InputCollection[pin].IsAttached)
					{
						pins[(int)eInputPinType.Source] = pin;
					}
					else if (componentMetaData_.InputCollection[pin].Name == "Compare" && componentMetaData_.InputCollection[pin].IsAttached)
					{
						pins[(int)eInputPinType.Compare] = pin;
					}
				}

				// if there are comparisons, then set their values
				if (MatchFields != null)
				{
					IDTSVirtualInput100 virtPin0 = null;
					IDTSVirtualInput100 virtPin1 = null;
					if (pins[(int)eInputPinType.Source] >= 0)
					{
						virtPin0 = componentMetaData_.InputCollection[pins[(int)eInputPinType.Source]].GetVirtualInput();
					}
					if (pins[(int)eInputPinType.Compare] >= 0)
					{
						virtPin1 = componentMetaData_.InputCollection[pins[(int)eInputPinType.Compare]].GetVirtualInput();
					}

					// Rewritten from 0 after the deletion above, so keys stay contiguous and the
					// load loop finds every condition.
					for (int no = 0; no < MatchFields.Length; no++)
					{
						SetCustomProperty(properties, String.Format("FuzzyMatch{0}", no), MatchFields[no].SaveString());

						if (pins[(int)eInputPinType.Source] >= 0)
						{
							// Marks each referenced input column read-only on its side so its
							// values reach the buffers at run time.
							SetUsageInInputColumns(designtimeComponent_, componentMetaData_.InputCollection[pins[(int)eInputPinType.Source]],
													virtPin0, MatchFields[no].SourceField, DTSUsageType.UT_READONLY);
						}
						if (pins[(int)eInputPinType.Compare] >= 0)
						{
							SetUsageInInputColumns(designtimeComponent_, componentMetaData_.InputCollection[pins[(int)eInputPinType.Compare]],
													virtPin1, MatchFields[no].CompareField, DTSUsageType.UT_READONLY);
						}
					}
				}

				// set the remaining custom properties
				SetCustomProperty(properties, "ThresholdLogic", ThresholdLogic.ToString());
				SetCustomProperty(properties, "NGramSize", NGramSize.ToString());
				SetCustomProperty(properties, "AvgUpperThreshold", AvgUpperThreshold.ToString());
				SetCustomProperty(properties, "AvgLowerThreshold", AvgLowerThreshold.ToString());
				SetCustomProperty(properties, "MinimalComparisons", MinimalComparisons.ToString());
				SetCustomProperty(properties, "OutputMatchPercentageDataType", OutputMatchPercentageDataType.ToString());

				// diagnostic fields
				DiagnosticFields[0].DataType = OutputMatchPercentageDataType;
				for (int no = 0; no < Enum.GetValues(typeof(eDiagnosticFields)).Length; no++)
				{
					SetCustomProperty(properties, "OutputDiagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].Output.ToString());
					SetCustomProperty(properties, "Diagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].FieldName);
				}
				// Every output gets one column per enabled, named diagnostic field per condition;
				// for example two conditions with three enabled fields add six columns to each
				// output.
				if (MatchFields != null)
				{
					foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
					{
						for (int no = 0; no < MatchFields.Length; no++)
						{
							for (int field = 0; field < Enum.GetValues(typeof(eDiagnosticFields)).Length; field++)
							{
								if (DiagnosticFields[field].Output && DiagnosticFields[field].FieldName != "")
								{
									CreateDiagnosticColumn(DiagnosticFields[field].DiagnosticFieldName(MatchFields[no], no + 1), DiagnosticFields[field].DataType,
															DiagnosticFields[field].Size, output, designtimeComponent_, propertyFields_);
								}
							}
						}
					}
				}

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			/*
			 * create a new diagnostic column in the output if the field doesn't exist, otherwise make sure its data
			 * data type is the correct one
			 */
			private void CreateDiagnosticColumn(string field_, DataType dataType_, int size_, IDTSOutput100 output_, IDTSDesigntimeComponent100 designtimeComponent_,
												QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
			{
				// Three cases: a known column whose type already matches is only marked Used; a
				// known column with another type is marked Used and retyped in place, found by
				// case-insensitive name; an unknown name is inserted at the end of the output.
				int column = FindPropertyField(propertyFields_, field_);

				// if the data type is consistent, quickly exit
				if (column != -1 && dataType_ == propertyFields_[column].DataType)
				{
					propertyFields_[column].Used = true;
					return;
				}

				// inconsistent data... either remove the column or give it a new type
				IDTSOutputColumn100 outColumn;
				// column needs to change data type
				if (column != -1)
				{
					propertyFields_[column].Used = true;
					foreach (IDTSOutputColumn100 outColumn2 in output_.OutputColumnCollection)
					{
						if (String.Compare(outColumn2.Name, field_, true) == 0)
						{
							outColumn2.SetDataTypeProperties(dataType_, AdjustLength(dataType_, size_), AdjustPrecision(dataType_, size_),
												AdjustScale(dataType_, size_), AdjustCodePage(dataType_, 1252));
							break;
						}
					}
				}
				// column needs to be created
				else
				{
					outColumn = designtimeComponent_.InsertOutputColumnAt(output_.ID, output_.OutputColumnCollection.Count, field_, "");
					outColumn.SetDataTypeProperties(dataType_, AdjustLength(dataType_, size_), AdjustPrecision(dataType_, size_),
												AdjustScale(dataType_, size_), AdjustCodePage(dataType_, 1252));
				}
			}

			#endregion

			#region XML file storage

			/*
			 * LoadFromXml
			 */
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// load the output fields
				XmlElement matchRoot = xmlDoc_.GetElementsByTagName("FuzzyMatch")[0] as XmlElement;
				LoadOutputFieldsFromXml(matchRoot, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// load the comparisons
				ClearMatchFields();
				// Each descendant element named FuzzyMatch is read as one condition string, in
				// document order.
				foreach (XmlElement element in matchRoot.GetElementsByTagName("FuzzyMatch"))
				{
					AddMatchField(element.InnerText);
				}

				// load the remaining thresholds
				ThresholdLogic = (eThresholdLogic)GetEnumerationFromXml(matchRoot, "ThresholdLogic", typeof(eThresholdLogic), (int)ThresholdLogic);
				NGramSize = GetIntFromXml(matchRoot, "NGramSize", NGramSize);
				AvgUpperThreshold = GetDoubleFromXml(matchRoot, "AvgUpperThreshold", AvgUpperThreshold);
				AvgLowerThreshold = GetDoubleFromXml(matchRoot, "AvgLowerThreshold", AvgLowerThreshold);
				// This key must be spelled the same as in SaveToXml for the value to round-trip.
				MinimalComparisons = GetIntFromXml(matchRoot, "MinimalComparisions", MinimalComparisons);
				OutputMatchPercentageDataType = (DataType)GetEnumerationFromXml(matchRoot, "OutputMatchPercentageDataType", typeof(DataType), (int)OutputMatchPercentageDataType);

				// diagnostic outputs
				for (int no = 0; no < Enum.GetValues(typeof(eDiagnosticFields)).Length; no++)
				{
					DiagnosticFields[no].Output = GetBoolFromXml(matchRoot, "OutputDiagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].Output);
					DiagnosticFields[no].FieldName = GetStringFromXml(matchRoot, "Diagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].FieldName);
				}

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			/*
			 * SaveToXml
			 */
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// Everything for the match settings goes under one FuzzyMatch element, which is
				// attached to the section only after it is filled.
				XmlElement match = xmlDoc_.CreateElement("FuzzyMatch");

				SaveOutputFieldsToXml(xmlDoc_, match, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// match columns
				if (MatchFields != null)
				{
					for (int no = 0; no < MatchFields.Length; no++)
					{
						// Each condition becomes a repeated FuzzyMatch child, which LoadFromXml
						// reads back in order.
						SetStringInXml(xmlDoc_, match, "FuzzyMatch", MatchFields[no].SaveString());
					}
				}

				// set the remaining custom properties
				SetStringInXml(xmlDoc_, match, "ThresholdLogic", ThresholdLogic.ToString());
				SetStringInXml(xmlDoc_, match, "NGramSize", NGramSize.ToString());
				SetStringInXml(xmlDoc_, match, "AvgUpperThreshold", AvgUpperThreshold.ToString());
				SetStringInXml(xmlDoc_, match, "AvgLowerThreshold", AvgLowerThreshold.ToString());
				// The key spelling must stay the same as the one LoadFromXml reads.
				SetStringInXml(xmlDoc_, match, "MinimalComparisions", MinimalComparisons.ToString());
				SetStringInXml(xmlDoc_, match, "OutputMatchPercentageDataType", OutputMatchPercentageDataType.ToString());

				// diagnostic fields
				for (int no = 0; no < Enum.GetValues(typeof(eDiagnosticFields)).Length; no++)
				{
					SetStringInXml(xmlDoc_, match, "OutputDiagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].Output.ToString());
					SetStringInXml(xmlDoc_, match, "Diagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].FieldName);
				}

				xmlSection_.AppendChild(match);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}
			#endregion

			#region Configuration file storage

			/*
			 * LoadFromDSN
			 */
			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// load the output fields
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "FuzzyMatch", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// load the comparisons
				ClearMatchFields();
				// Same contiguous scan as the metadata loader: it stops at the first missing or
				// empty FuzzyMatch{n} entry.
				for (int no = 0; ; no++)
				{
					string compare = GetStringFromDSN(connection_, table_, setup_, "FuzzyMatch", String.Format("FuzzyMatch{0}", no), "");
					if (compare == "")
					{
						break;
					}
					AddMatchField(compare);
				}

				// load the remaining thresholds
				ThresholdLogic = (eThresholdLogic)GetEnumerationFromDSN(connection_, table_, setup_, "FuzzyMatch", "ThresholdLogic", typeof(eThresholdLogic), (int)ThresholdLogic);
				NGramSize = GetIntFromDSN(connection_, table_, setup_, "FuzzyMatch", "NGramSize", NGramSize);
				AvgUpperThreshold = GetDoubleFromDSN(connection_, table_, setup_, "FuzzyMatch", "AvgUpperThreshold", AvgUpperThreshold);
				AvgLowerThreshold = GetDoubleFromDSN(connection_, table_, setup_, "FuzzyMatch", "AvgLowerThreshold", AvgLowerThreshold);
				MinimalComparisons = GetIntFromDSN(connection_, table_, setup_, "FuzzyMatch", "MinimalComparisons", MinimalComparisons);
				OutputMatchPercentageDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "FuzzyMatch", "OutputMatchPercentageDataType", typeof(DataType), (int)OutputMatchPercentageDataType);

				// diagnostic outputs
				for (int no = 0; no < Enum.GetValues(typeof(eDiagnosticFields)).Length; no++)
				{
					DiagnosticFields[no].Output = GetBoolFromDSN(connection_, table_, setup_, "FuzzyMatch", "OutputDiagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].Output);
					DiagnosticFields[no].FieldName = GetStringFromDSN(connection_, table_, setup_, "FuzzyMatch", "Diagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].FieldName);
				}

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			/*
			 * SaveToDSN
			 */
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Output fields are stored under the "FuzzyMatch" section of the configuration
				// table, like the rest of the match settings.
				SaveOutputFieldsToDSN(connection_, table_, setup_, "FuzzyMatch", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				// match columns
				if (MatchFields != null)
				{
					for (int no = 0; no < MatchFields.Length; no++)
					{
						SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", String.Format("FuzzyMatch{0}", no), MatchFields[no].SaveString());
					}
				}

				// set the remaining custom properties
				SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "ThresholdLogic", ThresholdLogic.ToString());
				SetStringInDSN(connection_, table_, setup_, "Fuzzymatch", "NGramSize", NGramSize.ToString());
				SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "AvgUpperThreshold", AvgUpperThreshold.ToString());
				SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "AvgLowerThreshold", AvgLowerThreshold.ToString());
				SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "MinimalComparisons", MinimalComparisons.ToString());
				SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "OutputMatchPercentageDataType", OutputMatchPercentageDataType.ToString());

				// diagnostic outputs
				for (int no = 0; no < Enum.GetValues(typeof(eDiagnosticFields)).Length; no++)
				{
					SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "OutputDiagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].Output.ToString());
					SetStringInDSN(connection_, table_, setup_, "FuzzyMatch", "Diagnostic" + DiagnosticFields[no].Label, DiagnosticFields[no].FieldName);
				}

				return base.SaveToDSN(connection_, table_, setup_);
			}

			#endregion

			#region Runtime support

			/*
			 * PreExecute
			 */
			public bool PreExecute(FuzzyMatchingSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int[] inputPins_, int[] outputPins_)
			{
				// set up matches
				int no, column;

				// Positions are reset so that a column missing in this run cannot keep an old
				// position. MatchFields must be non-null here.
				for (no = 0; no < MatchFields.Length; no++)
				{
					MatchFields[no].SourcePos = MatchFields[no].ComparePos = -1;
				}

				if (inputPins_[0] != -1)
				{
					foreach (IDTSInputColumn100 column2 in componentMetaData_.InputCollection[inputPins_[0]].InputColumnCollection)
					{
						for (column = 0; column < MatchFields.Length; column++)
						{
							// Names are compared case-insensitively after trimming the configured
							// name; one input column may serve several conditions, and each gets
							// the same buffer position.
							if (String.Compare(MatchFields[column].SourceField.Trim(), column2.Name, true) == 0)
							{
								MatchFields[column].SourcePos = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[inputPins_[0]].Buffer, column2.LineageID);
							}
						}
					}
				}
				if (inputPins_[1] != -1)
				{
					foreach (IDTSInputColumn100 column2 in componentMetaData_.InputCollection[inputPins_[1]].InputColumnCollection)
					{
						for (column = 0; column < MatchFields.Length; column++)
						{
							if (String.Compare(MatchFields[column].CompareField.Trim(), column2.Name, true) == 0)
							{
								MatchFields[column].ComparePos = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[inputPins_[1]].Buffer, column2.LineageID);
							}
						}
					}
				}

				// set up the output buffer
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);

				// set up the diagnostic fields
				DiagnosticMappings = new int[3, Enum.GetValues(typeof(eDiagnosticFields)).Length, MatchFields.Length];
				for (int outputPin = 0; outputPin < 3; outputPin++)
				{
					for (int field = 0; field < Enum.GetValues(typeof(eDiagnosticFields)).Length; field++)
					{
						for (int matchPin = 0; matchPin < MatchFields.Length; matchPin++)
						{
							DiagnosticMappings[outputPin, field, matchPin] = -1;
						}
					}
				}

				// Here no steps through the output kinds 0 Match, 1 PossibleMatch and 2 NonMatch.
				// Only outputs that were found by name, have a buffer and are attached get
				// mappings.
				for (no = 0; no < componentMetaData_.OutputCollection.Count; no++)
				{
					if (outputPins_[no] != -1 && componentMetaData_.OutputCollection[outputPins_[no]].Buffer != 0 && componentMetaData_.OutputCollection[outputPins_[no]].IsAttached)
					{
						for (int matchNo = 0; matchNo < MatchFields.Length; matchNo++)
						{
							for (int field = 0; field < Enum.GetValues(typeof(eDiagnosticFields)).Length; field++)
							{
								DiagnosticMappings[no, field, matchNo] = MapDiagnosticField(DiagnosticFields[field], MatchFields[matchNo], matchNo + 1, componentMetaData_.OutputCollection[outputPins_[no]], bufferManager_);
							}
						}
					}
				}

				// establish the buffers
				for (no = 0; no < MatchBuffers.Length; no++)
				{
					MatchBuffers[no] = new ArrayList();
				}

				// compile regular expressions
				for (int matchNo = 0; matchNo < MatchFields.Length; matchNo++)
				{
					// A regex that fails to build or prepare leaves RegExClass null, and
					// ProcessRegularExpressions then returns values unchanged.
					if (MatchFields[matchNo].RegEx != null)
					{
						try
						{
							MatchFields[matchNo].RegExClass = new QuadeVik.MDRegExEvaluator(MatchFields[matchNo].RegEx);
							MatchFields[matchNo].RegExClass.Prepare();
						}
						catch (Exception)
						{
							MatchFields[matchNo].RegExClass = null;
						}
					}

					// None and any value not listed leave CompareClass untouched; Validate reports
					// None as an error.
					switch (MatchFields[matchNo].CompareFunction)
					{
						case eCompareFunction.Exact:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingExact();
							break;

						case eCompareFunction.Levenshtein:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingLevenshtein();
							break;
							
						case eCompareFunction.nGram:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingNGram(NGramSize);
							break;

						case eCompareFunction.Jaro:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingJaro();
							break;

						case eCompareFunction.JaroWinkler:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingJaroWinkler();
							break;

						case eCompareFunction.LCS:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingLCS();
							break;

						case eCompareFunction.NeedlemanWunsch:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingNeedlemanWunsch();
							break;

						case eCompareFunction.MDKeyboard:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingMDKeyboard();
							break;

						case eCompareFunction.SmithWatermanGotoh:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingSmithWatermanGotoh();
							break;

						case eCompareFunction.Dice:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingDice(NGramSize);
							break;

						case eCompareFunction.Jaccard:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingJaccard(NGramSize);
							break;

						case eCompareFunction.Containment:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingContainment();
							break;

						case eCompareFunction.Frequency:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingFrequency();
							break;

						case eCompareFunction.Overlap:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingOverlap(NGramSize);
							break;

						case eCompareFunction.Phonetex:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingPhonetex();
							break;

						case eCompareFunction.SoundEx:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingSoundEx();
							break;

						case eCompareFunction.DoubleMetaphone:
							MatchFields[matchNo].CompareClass = new FuzzyMatchingDoubleMetaphone();
							break;
					}
				}

				return true;
			}

			// 
			// ProcessInput
			//
			public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_, eInputPinType fieldType_)
			{
				// preprocess all the match fields into a match buffer
				MatchRecord rec = new MatchRecord(this, inBuffer_, MatchFields, fieldType_);
				for (int matchNo = 0; matchNo < MatchFields.Length; matchNo++)
				{
					// The regex runs before whitespace removal, so patterns see the original
					// punctuation and case.
					rec.Columns[matchNo] = ProcessRegularExpressions(MatchFields[matchNo], rec.Columns[matchNo]);
					rec.Columns[matchNo] = RemoveWhiteSpace(MatchFields[matchNo], rec.Columns[matchNo]);
				}
				// Stored in the list for this side; its index is the row number FinalizeInput
				// later passes to Compare.
				MatchBuffers[(int)fieldType_].Add(rec);

				return true;
			}

			/*
			 * RemoveWhiteSpace - strips all non-alphanumeric characters from the value and returns the result
			 */
			private string RemoveWhiteSpace(MatchField matchField_, string value_)
			{
				// For example "O'Brien Jr." becomes "OBRIENJR": every character that is not a
				// letter or digit is dropped and the rest is uppercased.
				if (matchField_.WhiteSpace)
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					for (int ch = 0; ch < value_.Length; ch++)
					{
						if (Char.IsLetterOrDigit(value_[ch]))
						{
							builder.Append(value_[ch].ToString().ToUpper());
						}
					}
					return builder.ToString();
				}
				else
				{
					return value_;
				}
			}

			/*
			 * ProcessRegularExpressions - applies regular expressions to a buffer before any processing is done
			 */
			private string ProcessRegularExpressions(MatchField matchField_, string value_)
			{
				// Any exception, including a null RegExClass, is swallowed and the input value is
				// returned as it came in.
				try
				{
					return matchField_.RegExClass.Evaluate(value_);
				}
				catch (Exception)
				{
				}

				return value_;
			}

			/*
			 * GetRecordCount - returns the number of records in the designated pin's processed buffer
			 */
			public int GetRecordCount(eInputPinType inputType_)
			{
				// Valid only after PreExecute has created the lists.
				return MatchBuffers[(int)inputType_].Count;
			}

			/*
			 * Compare - compares the Source and Compare rows, returns the index of the output pin
			 */
			public int Compare(int sourceRec_, int compareRec_)
			{
				// AboveThreshold counts conditions that reach their upper threshold and
				// BelowThreshold those that reach their lower one, so a score above both counts in
				// both. Example with two conditions, each upper 90 and lower 70, scoring 95 and
				// 60: Above = 1 with total 95, Below = 1 with total 95, GrandTotal = 155.
				int AboveThreshold = 0;
				int BelowThreshold = 0;

				double AboveTotal = 0;
				double BelowTotal = 0;
				double GrandTotal = 0;

				for (int matchNo = 0; matchNo < MatchFields.Length; matchNo++)
				{
					MatchFields[matchNo].Source = ((MatchRecord)MatchBuffers[(int)eInputPinType.Source][sourceRec_]).Columns[matchNo];
					MatchFields[matchNo].Compare = ((MatchRecord)MatchBuffers[(int)eInputPinType.Compare][compareRec_]).Columns[matchNo];
					// Also stores the pair's values and score on the condition so ProcessOutput
					// can write them as diagnostics.
					MatchFields[matchNo].MatchPercentage = MatchFields[matchNo].CompareClass.Compare(MatchFields[matchNo].Source, MatchFields[matchNo].Compare);
					if (MatchFields[matchNo].MatchPercentage >= MatchFields[matchNo].UpperThreshold)
					{
						AboveThreshold++;
						AboveTotal += MatchFields[matchNo].MatchPercentage;
					}
					if (MatchFields[matchNo].MatchPercentage >= MatchFields[matchNo].LowerThreshold)
					{
						BelowThreshold++;
						BelowTotal += MatchFields[matchNo].MatchPercentage;
					}

					GrandTotal += MatchFields[matchNo].MatchPercentage;
				}

				// determine the percentage of match, and return the output pin (0 Match, 1 PossibleMatch, 2 NonMatch)
				if (ThresholdLogic == eThresholdLogic.AllExceed)
				{
					// AllExceed: Match only when every condition reaches upper, PossibleMatch when
					// every one reaches lower, otherwise NonMatch; the percentage is the mean of
					// all scores. In the example this gives NonMatch at 77.5.
					MatchPercentage = GrandTotal / MatchFields.Length;
					if (AboveThreshold == MatchFields.Length)
					{
						return 0;
					}
					else if (BelowThreshold == MatchFields.Length)
					{
						return 1;
					}
					else
					{
						return 2;
					}
				}
				else if (ThresholdLogic == eThresholdLogic.AnyExceed)
				{
					// AnyExceed: one condition at upper is enough for Match, and the percentage is
					// the mean of the qualifying scores only. In the example this gives Match at
					// 95.
					if (AboveThreshold > 0)
					{
						MatchPercentage = AboveTotal / AboveThreshold;
						return 0;
					}
					else if (BelowThreshold > 0)
					{
						MatchPercentage = BelowTotal / BelowThreshold;
						return 1;
					}
					else
					{
						MatchPercentage = GrandTotal / MatchFields.Length;
						return 2;
					}
				}
				else if (ThresholdLogic == eThresholdLogic.AverageExceed)
				{
					// AverageExceed uses only the mean of all scores and the two average
					// thresholds; with the example's 77.5, AvgUpper 80 and AvgLower 70 it gives
					// PossibleMatch.
					MatchPercentage = GrandTotal / MatchFields.Length;
					if ((GrandTotal / MatchFields.Length) >= AvgUpperThreshold)
					{
						return 0;
					}
					else if ((GrandTotal / MatchFields.Length) >= AvgLowerThreshold)
					{
						return 1;
					}
					else
					{
						return 2;
					}
				}

				// at least the minimal number of comparisons must exceed
				if (AboveThreshold >= MinimalComparisons)
				{
					MatchPercentage = AboveTotal / AboveThreshold;
					return 0;
				}
				else if (BelowThreshold >= MinimalComparisons)
				{
					MatchPercentage = BelowTotal / BelowThreshold;
					return 1;
				}
				else
				{
					MatchPercentage = GrandTotal / MatchFields.Length;
					return 2;
				}
			}

			/*
			 * ProcessOutput
			 */
			public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_)
			{
				// Writes the overall percentage left by the latest Compare call; ProcessOutput
				// must follow the Compare call for the same pair.
				SetNumericInBuffer(outBuffer_, OutputMappings[outPin_, (int)eOutputFields.OutMatchPercentage], OutputFields[(int)eOutputFields.OutMatchPercentage], MatchPercentage);

				for (int no = 0; no < MatchFields.Length; no++)
				{
					// Writes each condition's diagnostic columns; each mapping is looked up by
					// output position, diagnostic field and condition.
					SetNumericInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.Percentage, no], OutputMatchPercentageDataType, szOutMatchPercentage, MatchFields[no].MatchPercentage);
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.Comparison, no], DataType.DT_WSTR, szDiagnosticComparison, MatchFields[no].CompareFunction.ToString());
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.SearchPattern, no], DataType.DT_WSTR, szDiagnosticSearchPattern, MatchFields[no].RegEx.ShowSearchString());
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.ReplacePattern, no], DataType.DT_WSTR, szDiagnosticReplacePattern, MatchFields[no].RegEx.ShowReplaceString());
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.SourceField, no], DataType.DT_WSTR, szDiagnosticSourceField, MatchFields[no].SourceField);
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.CompareField, no], DataType.DT_WSTR, szDiagnosticCompareField, MatchFields[no].CompareField);
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.Source, no], DataType.DT_WSTR, szDiagnosticSource, MatchFields[no].Source);
					SetStringInBuffer(outBuffer_, DiagnosticMappings[outPin_, (int)eDiagnosticFields.Compare, no], DataType.DT_WSTR, szDiagnosticCompare, MatchFields[no].Compare);
				}

				return true;
			}

			/*
			 * PostExecute
			 */
			public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{

				return true;
			}

			/*
			 * MapDiagnosticField
			 */
			private int MapDiagnosticField(DiagnosticField diagField_, MatchField matchField_, int index_, IDTSOutput100 output_, IDTSBufferManager100 bufferManager_)
			{
				// Returns -1 when the diagnostic is disabled, has no name, or its expanded name
				// matches no column of this output (compared case-insensitively).
				if (diagField_.Output && diagField_.FieldName != "")
				{
					string name = diagField_.DiagnosticFieldName(matchField_, index_);

					foreach (IDTSOutputColumn100 column in output_.OutputColumnCollection)
					{
						if (String.Compare(name, column.Name, true) == 0)
						{
							return bufferManager_.FindColumnByLineageID(output_.Buffer, column.LineageID);
						}
					}
				}

				return -1;
			}

			#endregion

			#region Validation

			/*
			 * Validate
			 */
			public QuadeVik.MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, FuzzyMatchingSettings settings_, bool demo_)
			{
				// Every check runs and adds its own entry, so one call can report many problems.
				// Condition errors name dgMatchFields:{condition}:{column}, with column 0 source,
				// 1 compare, 2 function, 3 upper, 4 lower and 6 regex.
				QuadeVik.MDSSISDataStore.ErrorInfo[] errors = null;
				int sourcePin, comparePin;
				sourcePin = comparePin = -1;
				DataType type;
				
				// perform input field checks
				for (int pin = 0; pin < metaData_.InputCollection.Count; pin++)
				{
					if (metaData_.InputCollection[pin].Name == "Source")
					{
						sourcePin = pin;
					}
					else if (metaData_.InputCollection[pin].Name == "Compare")
					{
						comparePin = pin;
					}
				}
				// A missing input and an input that exists but is not attached produce the same
				// error.
				if (sourcePin == -1 || !metaData_.InputCollection[sourcePin].IsAttached)
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", "", "The Source pin is not attached to any data source.", "No Source Data"));
				}
				if (comparePin == -1 || !metaData_.InputCollection[comparePin].IsAttached)
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", "", "The Compare pin is not attached to any data source.", "No Compare Data"));
				}
				if (MatchFields == null || MatchFields.Length == 0)
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", "dgMatchFields:0:0", "No Matches have been specified. At least one match condition must be specified", "No Matches Specified"));
				}
				if (MatchFields != null)
				{
					for (int match = 0; match < MatchFields.Length; match++)
					{
						if (MatchFields[match].SourceField == "")
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:0", match), String.Format("No Source Field was specified for the {0} match condition.", Cardinal(match + 1)), "No Source Field Specified"));
						}
						// Existence is checked against the upstream virtual columns by
						// case-insensitive name, and only when the input exists and a name was
						// given.
						if (sourcePin != -1 && MatchFields[match].SourceField != "" && !FieldExists(metaData_, sourcePin, MatchFields[match].SourceField))
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:0", match), String.Format("The Source Field \"{0}\" in the {1} match condition does not exist.", MatchFields[match].SourceField, Cardinal(match + 1)), "Source Field does not Exist"));
						}
						if (MatchFields[match].CompareField == "")
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:1", match), String.Format("No Compare Field was specified for the {0} match condition.", Cardinal(match + 1)), "No Compare Field Specified"));
						}
						if (comparePin != -1 && MatchFields[match].CompareField != "" && !FieldExists(metaData_, comparePin, MatchFields[match].CompareField))
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:1", match), String.Format("The Compare Field \"{0}\" in the {1} match condition does not exist.", MatchFields[match].CompareField, Cardinal(match + 1)), "Compare Field does not Exist"));
						}
						if (MatchFields[match].CompareFunction == eCompareFunction.None)
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:2", match), String.Format("No Comparison Function was specified for the {0} match condition.", Cardinal(match + 1)), "No Comparison Function Specified"));
						}
						// For example upper 80 with lower 90 fails here, as does any upper value
						// above 100 or below 0.
						if (MatchFields[match].UpperThreshold > 100 || MatchFields[match].UpperThreshold < 0 || MatchFields[match].UpperThreshold < MatchFields[match].LowerThreshold)
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:3", match), String.Format("The Upper Threshold must be between 0 and 100, and not less than the Lower Threshold.", Cardinal(match + 1)), "Invalid Upper Threshold"));
						}
						if (MatchFields[match].LowerThreshold > 100 || MatchFields[match].LowerThreshold < 0)
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:4", match), String.Format("The Lower Threshold must be between 0 and 100.", Cardinal(match + 1)), "Invalid Lower Threshold"));
						}
						// A separate evaluator is built only to report the prepare error text; it
						// is not kept for run time.
						if (MatchFields[match].RegEx != null)
						{
							QuadeVik.MDRegExEvaluator regEx = new QuadeVik.MDRegExEvaluator(MatchFields[match].RegEx);
							if (!regEx.Prepare())
							{
								errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:6", match), String.Format("The Regular Expression in the {0} match condition has an error: \"{1}\"", Cardinal(match + 1), regEx.GetPrepareError()), "Invalid Regular Expression"));
							}
						}
					}
				}
				// Checked whatever functions are configured.
				if (NGramSize < 2 || NGramSize > 5)
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", "edNGram", "N-Gram size must be between 2 and 5.", "Invalid N_Gram size"));
				}
				if (ThresholdLogic == eThresholdLogic.AtLeastExceed)
				{
					// Under AtLeastExceed the value must lie between 1 and the number of
					// conditions; with three conditions, 4 is reported as "between 1 and 3".
					if (MinimalComparisons <= 0 || (MatchFields != null && MinimalComparisons > MatchFields.Length))
					{
						errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error,
							"Advanced Options", "edAtLeastMatch", String.Format("The Minimum Number of Comparisons must be between {0} and {1}.",
																		1, MatchFields == null ? 0 : MatchFields.Length), "Invalid Minimum Number of Comparisions"));
					}
				}
				if (ThresholdLogic == eThresholdLogic.AverageExceed && AvgUpperThreshold > 100 || AvgUpperThreshold < 0 || AvgUpperThreshold < AvgLowerThreshold)
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edAvgUpperThreshold", "The Upper Threshold must be between 0 and 100, and not less than the Lower Threshold.", "Invalid Upper Threshold"));
				}
				if (ThresholdLogic == eThresholdLogic.AverageExceed && AvgLowerThreshold > 100 || AvgLowerThreshold < 0)
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edAvgLowerThreshold", "The Lower Threshold must be between 0 and 100.", "Invalid Lower Threshold"));
				}

				// diagnostic fields
				for (int field = 0; field < DiagnosticFields.Length; field++)
				{
					// An enabled diagnostic with no name is an error; the name clash checks below
					// run only for enabled, named fields.
					if (DiagnosticFields[field].Output && DiagnosticFields[field].FieldName == "")
					{
						errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edDiagnostic" + Enum.GetName(typeof(eDiagnosticFields), field), String.Format("Diagnostic Field {0} has been selected for output, but no field name was provided.", Enum.GetName(typeof(eDiagnosticFields), field)), "No Diagnostic Field Name Specified"));
					}
					else if (MatchFields != null && DiagnosticFields[field].Output)
					{
						// Set by the first clash found so that each diagnostic field reports at
						// most one duplicate error.
						bool duplicated = false;

						// check all combinations for match fields
						for (int match1 = 0; !duplicated && match1 < MatchFields.Length; match1++)
						{
							for (int match2 = match1 + 1; !duplicated && match2 < MatchFields.Length; match2++)
							{
								if (String.Compare(DiagnosticFields[field].DiagnosticFieldName(MatchFields[match1], match1 + 1), DiagnosticFields[field].DiagnosticFieldName(MatchFields[match2], match2 + 1), true) == 0)
								{
									errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edDiagnostic" + Enum.GetName(typeof(eDiagnosticFields), field), String.Format("Diagnostic Field {0} will result in a field named {1}, which will conflict with another field in the same set of diagnostic fields. Did you forget to use the '%' indicator?", Enum.GetName(typeof(eDiagnosticFields), field), DiagnosticFields[field].DiagnosticFieldName(MatchFields[match1], match1 + 1)), "Duplicate Fields Specified"));
									duplicated = true;
								}
							}
						}
						// Compares with each later diagnostic field, expanding both for the first
						// condition only.
						for (int checkField = field + 1; !duplicated && checkField < DiagnosticFields.Length; checkField++)
						{
							if (String.Compare(DiagnosticFields[field].DiagnosticFieldName(MatchFields[0], 1), DiagnosticFields[checkField].DiagnosticFieldName(MatchFields[0], 1), true) == 0)
							{
								errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edDiagnostic" + Enum.GetName(typeof(eDiagnosticFields), field), String.Format("Diagnostic Field {0} will result in a field named {1}, which will conflict with another field in Diagnostic Field {2}. Did you forget to use the '%' indicator?", Enum.GetName(typeof(eDiagnosticFields), field), DiagnosticFields[field].DiagnosticFieldName(MatchFields[0], 1), Enum.GetName(typeof(eDiagnosticFields), checkField)), "Duplicate Fields Specified"));
								duplicated = true;
							}
						}

						// Checks each expanded name against every output field name.
						for (int matchNo = 0; !duplicated && matchNo < MatchFields.Length; matchNo++)
						{
							for (int testField = 0; !duplicated && testField < OutputFields.Length; testField++)
							{
								if (String.Compare(DiagnosticFields[field].DiagnosticFieldName(MatchFields[matchNo], matchNo + 1), OutputFields[testField].FieldName, true) == 0)
								{
									errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edDiagnostic" + Enum.GetName(typeof(eDiagnosticFields), field), String.Format("\"{0}\" is being used as an Output {1} and Diagnostic Field {2}.", DiagnosticFields[field].DiagnosticFieldName(MatchFields[matchNo], matchNo + 1), Enum.GetName(typeof(eOutputFields), testField), Enum.GetName(typeof(eDiagnosticFields), field)), "Duplicate Fields Specified"));
									duplicated = true;
								}
							}
						}

						// check source pass thru
						if (Parent.SourcePassThru.PassThroughFields != null)
						{
							for (int matchNo = 0; !duplicated && matchNo < MatchFields.Length; matchNo++)
							{
								for (int testField = 0; !duplicated && testField < Parent.SourcePassThru.PassThroughFields.Length; testField++)
								{
									if (String.Compare(DiagnosticFields[field].DiagnosticFieldName(MatchFields[matchNo], matchNo + 1), Parent.SourcePassThru.PassThroughPrefix + Parent.SourcePassThru.PassThroughFields[testField].FieldName, true) == 0)
									{
										errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edDiagnostic" + Enum.GetName(typeof(eDiagnosticFields), field), String.Format("Diagnostic Field {0} will result in a field named {1}, which will conflict with one of the Source Pass-Through fields. Did you forget to use the '%' indicator?", Enum.GetName(typeof(eDiagnosticFields), field), DiagnosticFields[field].DiagnosticFieldName(MatchFields[matchNo], matchNo + 1), Enum.GetName(typeof(eDiagnosticFields), field)), "Duplicate Fields Specified"));
										duplicated = true;
									}
								}
							}
						}

						// check compare pass thru 
						if (Parent.ComparePassThru.PassThroughFields != null)
						{
							for (int matchNo = 0; !duplicated && matchNo < MatchFields.Length; matchNo++)
							{
								for (int testField = 0; !duplicated && testField < Parent.ComparePassThru.PassThroughFields.Length; testField++)
								{
									if (String.Compare(DiagnosticFields[field].DiagnosticFieldName(MatchFields[matchNo], matchNo + 1), Parent.ComparePassThru.PassThroughPrefix + Parent.ComparePassThru.PassThroughFields[testField].FieldName, true) == 0)
									{
										errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", "edDiagnostic" + Enum.GetName(typeof(eDiagnosticFields), field), String.Format("Diagnostic Field {0} will result in a field named {1}, which will conflict with one of the Compare Pass-Through fields. Did you forget to use the '%' indicator?", Enum.GetName(typeof(eDiagnosticFields), field), DiagnosticFields[field].DiagnosticFieldName(MatchFields[matchNo], matchNo + 1), Enum.GetName(typeof(eDiagnosticFields), field)), "Duplicate Fields Specified"));
										duplicated = true;
									}
								}
							}
						}
					}
				}

				// verify against duplicate output field names
				for (int field = 0; field < OutputFields.Length; field++)
				{
					// Compares every pair of output names; with a single output field this loop
					// never runs.
					for (int checkField = field + 1; checkField < OutputFields.Length; checkField++)
					{
						if (OutputFields[field].FieldName != "" && String.Compare(OutputFields[field].FieldName, OutputFields[checkField].FieldName, true) == 0)
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", Enum.GetNames(typeof(eOutputFields))[checkField], String.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[field].FieldName, Enum.GetNames(typeof(eOutputFields))[field], Enum.GetNames(typeof(eOutputFields))[checkField]), "Duplicate Fields Specified"));
						}
					}
					if (OutputFields[field].FieldName != "")
					{
						// check for pass thru duplicates
						if (Parent.SourcePassThru.PassThroughFields != null)
						{
							// An output name equal to a prefixed Source pass-through name is
							// reported once for each matching pass-through.
							for (int check = 0; check < Parent.SourcePassThru.PassThroughFields.Length; check++)
							{
								if (String.Compare(OutputFields[field].FieldName, Parent.SourcePassThru.PassThroughPrefix + Parent.SourcePassThru.PassThroughFields[check].FieldName, true) == 0)
								{
									errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", Enum.GetNames(typeof(eOutputFields))[field], String.Format("\"{0}\" is being used as an Output {1} and a Source PassThrough.", OutputFields[field].FieldName, Enum.GetNames(typeof(eOutputFields))[field]), "Duplicate Fields Specified"));
								}
							}
						}
						if (Parent.ComparePassThru.PassThroughFields != null)
						{
							for (int check = 0; check < Parent.ComparePassThru.PassThroughFields.Length; check++)
							{
								if (String.Compare(OutputFields[field].FieldName, Parent.ComparePassThru.PassThroughPrefix + Parent.ComparePassThru.PassThroughFields[check].FieldName, true) == 0)
								{
									errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", Enum.GetNames(typeof(eOutputFields))[field], String.Format("\"{0}\" is being used as an Output {1} and a Compare PassThrough.", OutputFields[field].FieldName, Enum.GetNames(typeof(eOutputFields))[field]), "Duplicate Fields Specified"));
								}
							}
						}
					}
				}

				// verify field data types
				// any field
				for (int field = 0; field < OutputFields.Length; field++)
				{
					// Types are looked up only on the first output and only for columns that exist
					// there. The percentage column accepts string or numeric types; any other
					// output field accepts string types only.
					if (FieldDataType(OutputFields[field].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out type))
					{
						// numerics and strings OK here
						if (field == (int)eOutputFields.OutMatchPercentage &&
							type != DataType.DT_STR &&
							type != DataType.DT_WSTR &&
							type != DataType.DT_TEXT &&
							type != DataType.DT_NTEXT &&
							type != DataType.DT_DECIMAL &&
							type != DataType.DT_NUMERIC &&
							type != DataType.DT_R4 &&
							type != DataType.DT_R8
							)
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", Enum.GetNames(typeof(eOutputFields))[field], String.Format("Output \"{0}\" has a {1} data type, which cannot store address components.", OutputFields[field].FieldName, type.ToString()), "Incorrect Field Data Type"));
						}
						// strings only
						else if (field != (int)eOutputFields.OutMatchPercentage &&
							type != DataType.DT_STR &&
							type != DataType.DT_WSTR &&
							type != DataType.DT_TEXT &&
							type != DataType.DT_NTEXT
							)
						{
							errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Advanced Options", Enum.GetNames(typeof(eOutputFields))[field], String.Format("Output \"{0}\" has a {1} data type, which cannot store parsed names.", OutputFields[field].FieldName, type.ToString()), "Incorrect Field Data Type"));
						}
					}
				}

				// community edition max match limit check
				if (demo_ && (MatchFields != null && MatchFields.Length > 2))
				{
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:0", 2), String.Format("You are limited to {0} Match Field{1} in the Community Edition.", 2, "s"), "[Community Edition] Too Many Match Fields"));
				}

				// community edition verify match functions
				if (MatchFields != null)
				{
					// In demo mode each condition whose function is outside
					// DEMO_ALLOWED_MATCHTYPES gets one error listing the allowed names, joined as
					// "A, B and C".
					if (demo_)
					{
						for (int match = 0; match < MatchFields.Length; match++)
						{
							if (!IsAllowedFunction(MatchFields[match].CompareFunction, demo_))
							{
								string funcs = String.Format("The Comparison Function ({0}) specified for the {1} match condition is not allowed in the Community Edition. Only",
																		CompareFunctionName(MatchFields[match].CompareFunction),
																		QuadeVik.MDSSISDataStore.Cardinal(match + 1));
								eCompareFunction[] arr = (eCompareFunction[])Enum.GetValues(typeof(FuzzyMatchingConstants.DEMO_ALLOWED_MATCHTYPES));
								for (int count = 0; count < arr.Length; count++)
								{
									if (count == 0)
									{
										funcs += " " + CompareFunctionName(arr[count]);
									}
									else if (count == arr.Length - 1)
									{
										funcs += " and " + CompareFunctionName(arr[count]);
									}
									else
									{
										funcs += ", " + CompareFunctionName(arr[count]);
									}
								}
								funcs += " are available.";
								errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, "Matches", String.Format("dgMatchFields:{0}:2", match),funcs, "[Community Edition] Comparison Function Not Allowed"));
							}
						}
					}
				}

				return errors;
			}

			/*
			 * proxies for the main module
			 */
			public static string CompareFunctionName(eCompareFunction value_)
			{
				// Indexes by the enum's numeric value, so it depends on MatchFunctionNames staying
				// in enum order.
				return MatchFunctionNames[(int)value_];
			}
			public static eCompareFunction ParseFunctionName(string value_)
			{
				// Case-insensitive lookup of a display name; an unknown name, or "[Select Match
				// Type]", gives None.
				for (int no = 0; no < MatchFunctionNames.Length; no++)
				{
					if (String.Compare(value_, MatchFunctionNames[no], true) == 0)
					{
						return (eCompareFunction)no;
					}
				}
				return eCompareFunction.None;
			}
			public static bool IsAllowedFunction(eCompareFunction function_, bool demo_)
			{
				// Outside demo mode every function is allowed. In demo mode the function's numeric
				// value must equal one of the values of the DEMO_ALLOWED_MATCHTYPES enum.
				if (!demo_)
				{
					return true;
				}
				int[] arr = (int[])Enum.GetValues(typeof(FuzzyMatchingConstants.DEMO_ALLOWED_MATCHTYPES));

				for (int no = 0; no < arr.Length; no++)
				{
					if ((int)function_ == arr[no])
					{
						return true;
					}
				}

				return false;
			}
			public static bool FieldExists(IDTSComponentMetaData100 metaData_, int pin_, string field_)
			{
				// Searches the virtual input, which lists every upstream column whether or not it
				// is selected, by case-insensitive name.
				IDTSVirtualInputColumnCollection100 remoteColumns = metaData_.InputCollection[pin_].GetVirtualInput().VirtualInputColumnCollection;
				foreach (IDTSVirtualInputColumn100 column in remoteColumns)
				{
					if (String.Compare(field_, column.Name, true) == 0)
					{
						return true;
					}
				}

				return false;
			}

			#endregion
		}


		/***********************************************************************************
		 * PassThrough
		 ***********************************************************************************/
		public class PassThrough : QuadeVik.MDSSISDataStore
		{
			//
			// PassThroughRow
			//
			private class PassThroughRow
			{
				/// <summary>
				/// One input row's pass-through values, held in PassThroughFields order and read at
				/// each field's buffer Position.
				/// </summary>
				public PassThroughColumn[] Columns;

				public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
				{
					Columns = new PassThroughColumn[inputFields_.Length];

					for (int no = 0; no < inputFields_.Length; no++)
					{
						Columns[no] = new PassThroughColumn(buffer_, inputFields_[no].Position);
					}
				}
			}

			/// <summary>
			/// "Source" or "Compare". Used to find the input case-insensitively and to build keys
			/// such as "SourcePassThroughPrefix" and the column property "SourcePassThrough".
			/// </summary>
			private string PassThroughName;
			
			/// <summary>
			/// Output column names are this prefix plus the input column name, for example "src_" +
			/// "City" gives "src_City".
			/// </summary>
			public string PassThroughPrefix = "";
			public InputField[] PassThroughFields;
			/// <summary>
			/// One PassThroughRow per ProcessInput call; FinalizeInput's row number indexes it.
			/// </summary>
			private ArrayList Buffer;
			/// <summary>
			/// [output position, pass-through field] to buffer column, or -1 when the output has no
			/// such column or no buffer.
			/// </summary>
			private int[,] OutputMappings;

			private FuzzyMatchingData Parent;

			//
			// constructor
			//
			public PassThrough(FuzzyMatchingData parent_, string name_)
			{
				Parent = parent_;
				PassThroughName = name_;
			}

			//
			// ClearPassThroughFields
			//
			public void ClearPassThroughFields()
			{
				PassThroughFields = null;
			}

			//
			// AddPassThroughField
			//
			public void AddPassThroughField(string fieldName_)
			{
				// Grows the array by one and adds at the end, keeping order; that order is the
				// column order of every PassThroughRow.
				int no = (PassThroughFields == null ? 0 : PassThroughFields.Length);
				InputField[] temp = new InputField[no + 1];
				if (no > 0)
				{
					Array.Copy(PassThroughFields, temp, no);
				}
				temp[no] = new InputField(fieldName_);
				PassThroughFields = temp;
			}

			//
			// IsPassThroughField
			//
			public bool IsPassThroughField(string fieldName_)
			{
				if (PassThroughFields == null)
				{
					return false;
				}

				for (int no = 0; no < PassThroughFields.Length; no++)
				{
					// This comparison is exact and case-sensitive, unlike the name lookups used at
					// run time.
					if (PassThroughFields[no].FieldName == fieldName_)
					{
						return true;
					}
				}
				return false;
			}

			/*
			 * LoadFromMetaData
			 */
			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
			{
				// find the pin in question
				int inputPin = FindPin(componentMetaData_);

				// The prefix is read before the pin check so it is kept even when the input is
				// missing.
				PassThroughPrefix = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, PassThroughName + "PassThroughPrefix", PassThroughPrefix);

				ClearPassThroughFields();

				// no input pin? get out!
				if (inputPin == -1)
				{
					return true;
				}

				// check for pass through attributes that are set
				foreach (IDTSInputColumn100 column in componentMetaData_.InputCollection[inputPin].InputColumnCollection)
				{
					// The field list is rebuilt from the input columns whose "<Name>PassThrough"
					// property reads "true" in any case.
					if (IsCustomProperty(column.CustomPropertyCollection, PassThroughName + "PassThrough") && column.CustomPropertyCollection[PassThroughName + "PassThrough"].Value.ToString().ToUpper() == "TRUE")
					{
						AddPassThroughField(column.Name);
					}
				}

				return true;
			}

			/*
			 * SaveToMetaData
			 */
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
			{
				// The prefix is saved even when there are no fields or no input.
				SetCustomProperty(componentMetaData_.CustomPropertyCollection, PassThroughName + "PassThroughPrefix", PassThroughPrefix);

				// find the input pin the fields elongate to
				int inputPin = FindPin(componentMetaData_);

				// no pass through fields or input pin, get out!
				if (inputPin == -1 || PassThroughFields == null)
				{
					return true;
				}

				IDTSInput100 input = componentMetaData_.InputCollection[inputPin];
				IDTSVirtualInput100 vInput = input.GetVirtualInput();
				for (int no = 0; no < PassThroughFields.Length; no++)
				{
					// mark the input as a pass through
					SetUsageInInputColumns(designtimeComponent_, input, vInput, PassThroughFields[no].FieldName, DTSUsageType.UT_READWRITE);
					SetPropertyInInputColumns(input, PassThroughFields[no].FieldName, PassThroughName + "PassThrough", "True");

					// mark the matching output column in all the outputs
					int propField = FindPropertyField(propertyFields_, PassThroughPrefix + PassThroughFields[no].FieldName, false);
					foreach (IDTSOutput100 output in componentMetaData_.OutputCollection)
					{
						if (propField != -1)
						{
							SetPropertyInOutputColumns(output, designtimeComponent_, propertyFields_[propField].Position, PassThroughName + "PassThrough", "True");
							propertyFields_[propField].Used = true;
						}
						else
						{
							// create a new one
							CreateNewOutputColumn(input, output, designtimeComponent_, output.OutputColumnCollection.Count, PassThroughName + "PassThrough", "True", PassThroughFields[no].FieldName, PassThroughPrefix + PassThroughFields[no].FieldName );
						}
					}
				}

				return true;
			}

			//
			// LoadFromXml
			//
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// find the metadata to load
				XmlElement passThru = xmlDoc_.GetElementsByTagName(PassThroughName + "PassThrough")[0] as XmlElement;
				// Reads from the first "<Name>PassThrough" element anywhere in the document.
				PassThroughPrefix = GetStringFromXml(passThru, "PassThroughPrefix", PassThroughPrefix);
				LoadPassThroughFieldsFromXml(passThru, "Field", ref PassThroughFields);

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			//
			// SaveToXml
			//
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				XmlElement passThru = xmlDoc_.CreateElement(PassThroughName + "PassThrough");

				SetStringInXml(xmlDoc_, passThru, "PassThroughPrefix", PassThroughPrefix);
				if (PassThroughFields != null)
				{
					SavePassThroughFieldsToXml(xmlDoc_, passThru, "Field", PassThroughFields);
				}
				xmlSection_.AppendChild(passThru);

				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			//
			// LoadFromDSN
			//
			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// find the metadata to load
				PassThroughPrefix = GetStringFromDSN(connection_, table_, setup_, PassThroughName + "PassThrough", "PassThroughPrefix", PassThroughPrefix);
				// Fields come from the "<Name>PassThrough" section of the configuration table.
				LoadPassThroughFieldsFromDSN(connection_, table_, setup_, PassThroughName + "PassThrough", "Field", ref PassThroughFields);

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			//
			// SaveToDSN
			//
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				SetStringInDSN(connection_, table_, setup_, PassThroughName + "PassThrough", "PassThroughPrefix", PassThroughPrefix);
				if (PassThroughFields != null)
				{
					SavePassThroughFieldsToDSN(connection_, table_, setup_, PassThroughName + "PassThrough", "Field", PassThroughFields);
				}

				return base.SaveToDSN(connection_, table_, setup_);
			}

			//
			// PreExecute
			//
			public bool PreExecute(FuzzyMatchingSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int inputPin_)
			{
				// no input pin or pass through fields, nothing to do
				if (inputPin_ == -1 || PassThroughFields == null)
				{
					// Without fields, OutputMappings and Buffer are never created, so ProcessInput
					// and ProcessOutput skip their work on the same null check.
					return true;
				}

				// locate the input pass through fields
				foreach (IDTSInputColumn100 column in componentMetaData_.InputCollection[inputPin_].InputColumnCollection)
				{
					for (int no = 0; no < PassThroughFields.Length; no++)
					{
						// Case-insensitive with the configured name trimmed; the break stops at
						// the first matching field, so if two fields share a name only the first
						// gets a position.
						if (String.Compare(PassThroughFields[no].FieldName.Trim(), column.Name, true) == 0)
						{
							PassThroughFields[no].Position = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[inputPin_].Buffer, column.LineageID);
							break;
						}
					}
				}

				// locate the output columns
				OutputMappings = new int[3, PassThroughFields.Length];
				for (int outputPin = 0; outputPin < componentMetaData_.OutputCollection.Count; outputPin++)
				{
					for (int field = 0; field < PassThroughFields.Length; field++)
					{
						OutputMappings[outputPin, field] = -1;
					}
					// Outputs with no buffer keep -1 for every field and receive nothing.
					if (componentMetaData_.OutputCollection[outputPin].Buffer != 0)
					{
						foreach (IDTSOutputColumn100 outputColumn in componentMetaData_.OutputCollection[outputPin].OutputColumnCollection)
						{
							for (int field = 0; field < PassThroughFields.Length; field++)
							{
								if (String.Compare(PassThroughPrefix + PassThroughFields[field].FieldName.Trim(), outputColumn.Name, true) == 0)
								{
									OutputMappings[outputPin, field] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[outputPin].Buffer, outputColumn.LineageID);
									break;
								}
							}
						}
					}
				}

				// A fresh list each run, so row numbers start at 0 and match Match's Source or
				// Compare list.
				Buffer = new ArrayList();

				return true;
			}

			//
			// ProcessInput
			//
			public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer inBuffer_)
			{
				// preload the fields into the array
				if (PassThroughFields != null)
				{
					// Runs once for each call Match.ProcessInput receives for this side, keeping
					// row indexes aligned with the match records.
					Buffer.Add(new PassThroughRow(inBuffer_, PassThroughFields));
				}

				return true;
			}

			//
			// ProcessOutput
			//
			public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_, int row_)
			{
				if (PassThroughFields != null)
				{
					for (int passFields = 0; passFields < PassThroughFields.Length; passFields++)
					{
						// Only mapped columns are copied; fields missing from this output are
						// skipped.
						if (OutputMappings[outPin_, passFields] >= 0)
						{
							PassThroughField(((PassThroughRow)Buffer[row_]).Columns[passFields], outBuffer_, OutputMappings[outPin_, passFields]);
						}
					}
				}

				return true;
			}

			//
			// PostExecute
			//
			public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{
				return true;
			}

			/*
			 * FindPin - locate the pin that matches the name given regardless of case
			 */
			private int FindPin(IDTSComponentMetaData100 componentMetaData_)
			{
				for (int pin = 0; pin < componentMetaData_.InputCollection.Count; pin++)
				{
					// Case-insensitive, unlike the exact name checks used in PreExecute and
					// Validate.
					if (String.Compare(componentMetaData_.InputCollection[pin].Name, PassThroughName, true) == 0)
					{
						return pin;
					}
				}

				return -1;
			}

			/*
			 * Validate
			 */
			public QuadeVik.MDSSISDataStore.ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, FuzzyMatchingSettings settings_, PassThrough otherPassThru_)
			{
				QuadeVik.MDSSISDataStore.ErrorInfo[] errors = null;

				// check for prefix fields
				if (PassThroughFields != null && PassThroughPrefix == "")
				{
					// Missing prefix is only a warning, raised when fields are configured.
					errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Warning, String.Format("{0} Pass-Through Columns", PassThroughName), String.Format("ed{0}PTPrefix", PassThroughName), String.Format("No Pass-Through Prefix was specified for the {0} Pass-Through", PassThroughName), "Pass-Through Prefix Not Specified"));
				}

				// check against any possible conflict in the other PassThrough class
				if (otherPassThru_ != null && PassThroughFields != null && otherPassThru_.PassThroughFields != null)
				{
					for (int left = 0; left < PassThroughFields.Length; left++)
					{
						for (int right = 0; right < otherPassThru_.PassThroughFields.Length; right++)
						{
							// Compares prefixed names case-insensitively; for example both sides
							// with empty prefixes passing "ID" give the same output name "ID". The
							// error points at the other side's grid row.
							if (String.Compare(PassThroughPrefix + PassThroughFields[left].FieldName, otherPassThru_.PassThroughPrefix + otherPassThru_.PassThroughFields[right].FieldName, true) == 0)
							{
								errors = QuadeVik.MDSSISDataStore.AppendErrorInfo(errors, new QuadeVik.MDSSISDataStore.ErrorInfo(QuadeVik.MDSSISDataStore.eErrorType.Error, String.Format("{0} Pass-Through Columns", otherPassThru_.PassThroughName), String.Format("dg{0}PT:{1}:0", otherPassThru_.PassThroughName, right), String.Format("The pass-through field \"{0}\" is being used by both the Source and Compare pins. The \"Pass Through Prefix\" can be used to differentiate same-named input fields.", PassThroughPrefix + PassThroughFields[left].FieldName), "Duplicate Pass-Through Fields Specified"));
							}
						}
					}
				}

				return errors;
			}
		}
	}
}
