/*
 * Cleanses chosen input columns of an SSIS data-flow component by running each one through an
 * ordered chain of QuadeVik.ixdaLin instances, one instance per configured operation. CleanserData
 * holds the shared design state: InputFields decides which columns are read, and
 * SelectedCleanserField holds each field's rule, output names and operations. It forwards every
 * load, save, validate and run-time phase to its nested CleanserObject, which reads and writes
 * that state through its Parent reference. At run time PreExecute builds and initializes the
 * ixdaLin chains and maps buffer positions, and PrimeOutput binds the output buffer. ProcessInput
 * is then called once for each output row it adds, FinalizeInput ends the rowset, and PostExecute
 * disposes the chains.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Xml;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;


namespace SolmeZo
{
	public class CleanserData : MDSSISDataStore
	{
		#region Variables

		#region DTS design-time variables

		/// <summary>
		/// Passed by CleanserObject.SaveToMetaData to SaveOutputFieldsToMetaData as the data type
		/// of the output columns it recreates.
		/// </summary>
		public DataType OutputDataType = DataType.DT_WSTR;				//output field types for SSIS
		public DataType OutputLatLongDataType = DataType.DT_WSTR;				//output field types for SSIS

		/// <summary>
		/// Filled from the "CleanserVersion" custom property on the first LoadFromMetaData call.
		/// While it is non-empty, later LoadFromMetaData calls return at once without reading
		/// metadata again.
		/// </summary>
		public string Version;

		/// <summary>
		/// Holds the expected output name for each output slot. PrimeOutput binds a slot only when
		/// an output's Name equals one of these strings, so they must match the names
		/// SaveToMetaData gives the outputs.
		/// </summary>
		public string[] OutputPinNames = new string[1];

		/// <summary>
		/// Does the actual loading, saving and row processing. It keeps a back-reference to this
		/// instance and changes InputFields and SelectedCleanserField directly.
		/// </summary>
		public CleanserObject Cleanser;
		/// <summary>
		/// One definition per selected column: source name, field data type, rule name and
		/// description, output and result-code column names, and the ordered operation list. The
		/// metadata loader adds only cleansed columns here, while the XML and DSN loaders also add
		/// pass-through columns.
		/// </summary>
		public List<CleanseFieldInfo> SelectedCleanserField;
		/// <summary>
		/// Keyed by column name. The value is "PassThrough" for pass-through columns and the
		/// column's own name for cleansed ones. The keys decide which upstream columns
		/// SaveToMetaData marks as read-only, and PreExecute builds one ProcessField per entry. A
		/// repeated key makes the loaders' Add calls throw.
		/// </summary>
		public Dictionary<string, string> InputFields;

		/// <summary>
		/// Gathered in LoadFromMetaData and later given to CleanserObject.SaveToMetaData and
		/// DeleteUnusedMetaDataColumns, so SaveToMetaData relies on a preceding metadata load.
		/// </summary>
		private PropertyField[] PropertyFields;

		public bool OutputChanged;
		/// <summary>
		/// Static, so each new CleanserData sets it to true for every instance in the process.
		/// </summary>
		public static bool InitState;

		#endregion

		#region DTS run-time variables

		//run-time and pre-execute variables

		private int[] OutputPins = new int[1];

		/// <summary>
		/// Static and shared by all instances; every constructor call resets it to null.
		/// </summary>
		public static ErrorInfo[] ReturnVal = null;

		/// <summary>
		/// Slot index is the output's position in OutputCollection, not the order in which the
		/// pipeline lists outputs. FinalizeInput ends the rowset of every slot that PrimeOutput
		/// filled.
		/// </summary>
		private PipelineBuffer[] OutputBuffers = new PipelineBuffer[1];

		#endregion

		#endregion

		#region Constructors

		public CleanserData()
		{
			// Loads localized strings before the CleanserObject is built, because that constructor
			// loads the same resources for itself.
			InitializeLocalizedResources(typeof(TalriRex.Resources.CleanserLoc));
			
			//Cleanser control constructor
			Cleanser = new CleanserObject(this);			//Cleanser control constructor

			//CONTROLS:
			SelectedCleanserField = new List<CleanseFieldInfo>();
			InputFields = new Dictionary<string, string>();
			
			// With one slot this yields "Generalized Cleanser Output 1", the same text
			// SaveToMetaData writes as the output name. If the two differ, PrimeOutput leaves
			// OutputPins[0] at -1 and ProcessInput adds no rows.
			for (int p = 0; p < OutputPinNames.Length; p++)
				OutputPinNames[p] = String.Format("Generalized Cleanser Output {0}", p + 1);

			//RUN-TIME:
			ReturnVal = null;
			OutputChanged = false;
			InitState = true;
		}

		#endregion

		#region Design-time support

		/// <summary>
		/// Returns null when CleanserObject.Validate reports nothing. Otherwise its errors are
		/// appended to an initially null list and returned.
		/// </summary>
		public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, CleanserSettings settings_)
		{
			ErrorInfo[] err = null, err1;

			if ((err1 = Cleanser.Validate(metaData_, settings_)) != null)
				err = AppendErrorInfo(err, err1);

			return err;
		}

		public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
		{
			//make sure we aren't accessing the wrong metaData
			if (!String.IsNullOrEmpty(Version))
				return true;

			// An absent property yields "", so Version stays empty and the next call reads the
			// metadata again.
			Version = GetStringPropertyFromMetaData(componentMetaData_.CustomPropertyCollection, "CleanserVersion", "");

			// gather the properties from the metaData
			PropertyFields = GatherMetaDataPropertyInFields(componentMetaData_, "InputType",
																				"OutputType",
																				"PassThrough");

			// Rebuilds InputFields and SelectedCleanserField from the input columns' custom
			// properties. A false result stops the load.
			if (!Cleanser.LoadFromMetaData(componentMetaData_))
				return false;
			
			return true;
		}

		public bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_)
		{
			// The design-time wrapper is needed by CleanserObject to call SetUsageType and to
			// recreate pass-through columns.
			IDTSDesigntimeComponent100 desComp = componentMetaData_.Instantiate();

			// Component-level properties are cleared before anything is written, so properties
			// from an earlier configuration do not linger.
			ClearCustomProperties(componentMetaData_.CustomPropertyCollection);

			SetCustomProperty(componentMetaData_.CustomPropertyCollection, "CleanserVersion", GetVersion());
			// Reads InputCollection[0], so the component must have at least one input.
			SetCustomProperty(componentMetaData_.CustomPropertyCollection, "InputPinName", componentMetaData_.InputCollection[0].Name);

			// Runs once per OutputBuffers slot and indexes OutputCollection by the same number, so
			// the component needs at least that many outputs. Each output is renamed to match
			// OutputPinNames.
			for (int o = 0; o < OutputBuffers.Length; o++)
			{
				SetCustomProperty(componentMetaData_.CustomPropertyCollection, String.Format("OutputPinName{0}", o), String.Format("Generalized Cleanser Output {0}", o + 1));
				componentMetaData_.OutputCollection[o].Name = String.Format("Generalized Cleanser Output {0}", o + 1);
			}
			// Column properties are cleared here, and CleanserObject rewrites them for the
			// selected fields only.
			ClearColumnCustomProperties(componentMetaData_);

			// Fails when no field is selected. In that case unused columns are not deleted either.
			if (!Cleanser.SaveToMetaData(componentMetaData_, desComp, PropertyFields))
				return false;

			// Runs after the output and pass-through columns are recreated, so the deletion sees
			// the new column set.
			DeleteUnusedMetaDataColumns(componentMetaData_, desComp, PropertyFields);

			return true;
		}

		public bool LoadFromXml(string xmlFile_, List<FieldColumns> fieldList_)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities referenced by the
			// file.
			xmlDoc.XmlResolver = null;

			try {
				// Any exception in this block, including a bad file, malformed XML or an
				// Enum.Parse failure inside CleanserObject.LoadFromXml, returns false. Fields read
				// before the failure remain in the Parent collections.
				xmlDoc.Load(xmlFile_);

				// Only the first "Cleanser" element is taken. The nested loader looks up column
				// elements across the whole document rather than under this element.
				XmlElement xmlSection = (XmlElement)xmlDoc.GetElementsByTagName("Cleanser")[0];
				Cleanser.LoadFromXml(xmlDoc, xmlSection, fieldList_);
			}
			catch {
				return false;
			}
			return true;
		}

		public bool SaveToXml(string xmlFile_)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				// The root element is filled with the version and then the field elements, and is
				// attached to the document only afterwards. Save writes over any existing file.
				XmlElement sectionNode = xmlDoc.CreateElement("Cleanser");

				SetStringInXml(xmlDoc, sectionNode, "Version", GetVersion());

				Cleanser.SaveToXml(xmlDoc, sectionNode);

				xmlDoc.AppendChild(sectionNode);
				xmlDoc.Save(xmlFile_);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public bool LoadFromDSN(string connectionString_, string table_, string setup_, List<FieldColumns> fieldList_)
		{
			OleDbConnection conn;
			// Returns false without calling the nested loader when OpenDSNSource cannot open the
			// source.
			if (!OpenDSNSource(connectionString_, table_, setup_, out conn))
				return false;
			try
			{
				// The connection is closed on both the failure and the success path before the
				// result is returned.
				if (!Cleanser.LoadFromDSN(conn, table_, setup_, fieldList_))
				{
					conn.Close();
					return false;
				}
				conn.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}

		public bool SaveToDSN(string connectionString_, string table_, string setup_)
		{
			OleDbConnection conn;
			// CreateDSNSource supplies the connection the field records are written through.
			if (!CreateDSNSource(connectionString_, table_, setup_, out conn))
				return false;
			try
			{
				if (!Cleanser.SaveToDSN(conn, table_, setup_))
				{
					conn.Close();
					return false;
				}
				conn.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}
		#endregion

		#region Run-time support
		/// <summary>
		/// Maps the output IDs the pipeline supplies to OutputBuffers slots, and the pin names to
		/// those slots. A pin whose name does not match any output stays -1.
		/// </summary>
		public void PrimeOutput(IDTSComponentMetaData100 componentMetaData_, int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
		{
			for (int o = 0; o < OutputPins.Length; o++)
				OutputPins[o] = -1;

			// Example: with outputs_ = 1 and outputIDs_[0] equal to OutputCollection[0].ID,
			// buffers_[0] goes into slot 0. If that output is named "Generalized Cleanser Output
			// 1", OutputPins[0] becomes 0. The loop stops at OutputBuffers.Length even when the
			// pipeline passes more outputs.
			for (int o = 0; o < outputs_ && o < OutputBuffers.Length; o++)
				for (int m = 0; m < componentMetaData_.OutputCollection.Count; m++) {
					if (componentMetaData_.OutputCollection[m].ID == outputIDs_[o]) {
						OutputBuffers[m] = buffers_[o];
						for (int p = 0; p < OutputPinNames.Length; p++) {
							if (componentMetaData_.OutputCollection[m].Name == this.OutputPinNames[p])
								OutputPins[p] = m;
						}				
					}
				}
		}
		
		public bool PreExecute(PipelineComponent pipelineComponent_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
		{
			// Settings are read from package variables through the component's VariableDispenser
			// each time the component runs, not from the design-time settings.
			CleanserSettings mySettings = new CleanserSettings();
			mySettings.Load(pipelineComponent_.VariableDispenser);
			// A false result means no field is selected. An initialization failure in the nested
			// PreExecute throws instead.
			return Cleanser.PreExecute(mySettings, componentMetaData_, bufferManager_);
		}

		public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
		{
			OutputRecord myOutputRecords = new OutputRecord();
			// A row is added only when the nested call produced fields and output slot 0 is bound
			// to a non-null buffer. Otherwise the row is dropped, and the method still reports
			// success.
			if (Cleanser.ProcessInput(componentMetaData_, inBuffer_, ref myOutputRecords) == true &&
					OutputPins[0] >= 0 && OutputBuffers[OutputPins[0]] != null)
			{
				// AddRow and the column writes on that new current row stay paired for this
				// instance while the lock is held.
				lock (this)
				{
					// AddRow must come first, because ProcessOutput writes into the buffer's
					// current row.
					this.OutputBuffers[OutputPins[0]].AddRow();
					this.Cleanser.ProcessOutput(OutputBuffers[OutputPins[0]], myOutputRecords);
				}
			}				
			return true;
		}

		public bool FinalizeInput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_)
		{
			// Only bound slots are ended. A slot PrimeOutput never filled stays null and is
			// skipped.
			for (int o = 0; o < OutputBuffers.Length; o++) {
				if (OutputBuffers[o] != null)
					OutputBuffers[o].SetEndOfRowset();
			}
			return true;
		}

		public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
		{
			// Disposes every ixdaLin instance PreExecute created.
			return Cleanser.PostExecute();
		}
		#endregion

		#region Control Data Support
		/// <summary>
		/// Works on the parent's InputFields and SelectedCleanserField rather than its own copies.
		/// It inherits the metadata, XML, DSN and buffer helpers from MDSSISDataStore, and keeps
		/// the run-time state (ixdaLin chains and column position maps) that PreExecute builds.
		/// </summary>
		public class CleanserObject : MDSSISDataStore
		{
			#region Variables
			private CleanserData Parent;
			/// <summary>
			/// Set only in PreExecute. ProcessInput reads IsCommunityMode from it, so PreExecute
			/// must run first.
			/// </summary>
			private CleanserSettings Settings;

			private InputField[] PassThroughFields;
			/// <summary>
			/// Parallel to OutputFieldList: the index of a name in the list is the index of its
			/// definition here. ProcessOutput depends on this when it looks up an OutputField by
			/// name.
			/// </summary>
			private OutputField[] OutputFields;
			private List<string> OutputFieldList;

			/// <summary>
			/// Run-time plan for one InputFields entry: whether it is passed through, which extra
			/// output and result-code columns it fills, and the ixdaLin chain applied in order.
			/// </summary>
			private class ProcessField
			{
				public string	name;
				public bool		isPassThru;
				public bool		useOutputCol;
				public bool		useResultCodesCol;
				public string	outputCol;
				public string	resultCodesCol;
				public List<QuadeVik.ixdaLin>	cleanseList;
			}

			/// <summary>
			/// Rebuilt by each PreExecute and walked by SetColumnValues, ProcessInput,
			/// ProcessOutput and PostExecute in the same order.
			/// </summary>
			private List<ProcessField> processFields = new List<ProcessField>();

			/// <summary>
			/// Input column name to input buffer position. Both SetColumnValues and ProcessInput
			/// index it with every input column or field name, so each must be present.
			/// </summary>
			private Dictionary<string, int> inFieldPos;
			/// <summary>
			/// Keyed by output buffer position. It gives pass-through values the data type of the
			/// output column they are written to.
			/// </summary>
			private Dictionary<int, DataType> fieldDataType;
			/// <summary>
			/// Output column name to output buffer position. It must hold each cleansed field's
			/// name and any output or result-code column ProcessOutput writes.
			/// </summary>
			private Dictionary<string, int> outFieldPos;

			/// <summary>
			/// Set to true by LoadFromMetaData when any cleansed column passes IsUTF8Input, and not
			/// set back to false afterwards. When true, every ixdaLin in PreExecute gets UTF-8
			/// encoding.
			/// </summary>
			Boolean isUTF8Input;

			/// <summary>
			/// Counts ProcessInput calls since the last PreExecute, for the community-mode row
			/// limit.
			/// </summary>
			private int CE_RecordCount;

			#endregion

			#region Constructors

			public CleanserObject(CleanserData parent_)
			{
				InitializeLocalizedResources(typeof(TalriRex.Resources.CleanserLoc));
				
				Parent = parent_;
				OutputFieldList = new List<string>();
				isUTF8Input = false;
			}
			#endregion

			#region Class methods

			public void AddPassThroughField(string fieldName_)
			{
				// The array grows by one on each call by copying into a new array. Names are not
				// checked for duplicates.
				int size = (PassThroughFields == null) ? 0 : PassThroughFields.Length;
				InputField[] myList = new InputField[size + 1];
				if (size > 0)
					Array.Copy(PassThroughFields, myList, size);
				myList[size] = new InputField(fieldName_);

				PassThroughFields = myList;
			}

			public bool AddOutputFields(string fldName, DataType dataType, int outSz)
			{
				// A repeated name returns false and changes nothing. This keeps OutputFields and
				// OutputFieldList the same length and in the same order.
				if (OutputFieldList.Contains(fldName))
					return false;

				int size = (OutputFields == null) ? 0 : OutputFields.Length;
				OutputField[] myList = new OutputField[size + 1];
				if (size > 0)
					Array.Copy(OutputFields, myList, size);
				myList[size] = new OutputField(fldName, dataType, outSz);

				OutputFields = myList;
				OutputFieldList.Add(fldName);
				return true;
			}

			public void ClearOutputFields()
			{
				// Resets both arrays and the name list together, so the parallel-index rule still
				// holds afterwards.
				OutputFields = null;
				PassThroughFields = null;
				OutputFieldList.Clear();
			}

			public bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_)
			{
				IDTSInput100 input = componentMetaData_.InputCollection[0];

				// New instances replace the parent's collections, so anything already held by
				// reference to the old ones is not affected.
				Parent.InputFields = new Dictionary<string, string>();
				Parent.SelectedCleanserField = new List<CleanseFieldInfo>();

				foreach (IDTSInputColumn100 ic in input.InputColumnCollection) {
					String inCol = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, "InputType", "");

					// The PassThrough flag takes precedence over InputType. A column with neither
					// is not selected. Pass-through columns are recorded only in InputFields, not
					// in SelectedCleanserField.
					if (GetBoolPropertyFromMetaData(ic.CustomPropertyCollection, "PassThrough", false)) {
						Parent.InputFields.Add(ic.Name, "PassThrough");
					}
					else if (!string.IsNullOrEmpty(inCol)) {
						if(IsUTF8Input(ic.DataType, ic.CodePage))
							isUTF8Input = true;

						// The key is the InputType property value rather than ic.Name.
						// SaveToMetaData writes InputType as the field's source and finds the
						// column by that same source, so the two agree for columns it saved.
						Parent.InputFields.Add(inCol, inCol);

						eFieldType ColType = (eFieldType)GetEnumeratedPropertyFromMetaData(ic.CustomPropertyCollection, "FieldDataType", typeof(eFieldType), 0);

						CleanseFieldInfo myField = new CleanseFieldInfo(inCol, ColType);
						myField.operGrpName = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, "Rule", String.Empty);
						myField.operGrpDescription= GetStringPropertyFromMetaData(ic.CustomPropertyCollection, "RuleDescription", String.Empty);

						myField.output = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, "OutputName", String.Empty);
						myField.outputResultCodes = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, "OutputResultCodes", String.Empty);

						int operCount = GetIntPropertyFromMetaData(ic.CustomPropertyCollection, "OperCount", 0);
						myField.fieldOperations.Clear();
						for (int i = 0; i < operCount; i++) {
							bool useTableFile = false;
							// "Operation-n" holds "Name[::UseTableFile];arg1;arg2" and
							// "TriggerExp-n" holds "Trigger;expression", with n starting at 1.
							// Example: "SearchReplace;St;Street" yields search "St" and replace
							// "Street".
							string[] operSt = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, String.Format("Operation-{0}", i + 1), String.Empty).Split(';');
							string[] triggerSt = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, String.Format("TriggerExp-{0}", i + 1), String.Empty).Split(';');

							eTrigger tEnum = eTrigger.None;
							// An empty trigger leaves None. Names are parsed case-insensitively,
							// and a name not in eTrigger throws.
							if (!string.IsNullOrEmpty(triggerSt[0]))
								tEnum = (eTrigger)Enum.Parse(typeof(eTrigger), triggerSt[0], true);

							string	tExp = String.Empty;
							if (triggerSt.Length > 1)
								tExp = triggerSt[1];

							// Example: "RegularExpression::UseTableFile;table.txt" splits into two
							// parts. The suffix is removed, leaving "RegularExpression", and table
							// mode is used with tableFile "table.txt". The marker is stripped only
							// when an argument follows it.
							if (operSt.Length > 1 && operSt[0].Contains("UseTableFile")) {
								operSt[0] = operSt[0].Replace("::UseTableFile", "");
								useTableFile = true;
							}

							eOperations ope = (eOperations)System.Enum.Parse(typeof(eOperations), operSt[0], true);
							myField.fieldOperations.Add(new FieldOperations(ope, tEnum, tExp));
							// The operation is completed through fieldOper and then stored back as
							// a new FieldOperations copy at the end of the loop body.
							FieldOperations fieldOper = myField.fieldOperations[i];
							// Table mode is switched on only when a table path is present, so a
							// table entry with an empty path ends up with neither a table nor a
							// search pair.
							fieldOper.useSNRFileTable = false;
							switch (ope) {
								case eOperations.Case:
									// Case, Punctuation, Abbreviation and Expression entries read
									// operSt[1] unconditionally, so these entries must carry a
									// second part.
									fieldOper.casingMode = (eCasingMode)System.Enum.Parse(typeof(eCasingMode), operSt[1], true);
									break;
								case eOperations.Punctuation:
									fieldOper.punctuationMode = (ePunctuationMode)System.Enum.Parse(typeof(ePunctuationMode), operSt[1], true);
									break;
								case eOperations.Abbreviation:
									fieldOper.abbreviationMode = (eAbbreviationMode)System.Enum.Parse(typeof(eAbbreviationMode), operSt[1], true);
									break;
								case eOperations.Expression:
									fieldOper.expressionStr = operSt[1];
									break;
								case eOperations.RegularExpression:
								case eOperations.SearchReplace:
									if (useTableFile) {
										if (!String.IsNullOrEmpty(operSt[1])) {
											fieldOper.tableFile = operSt[1];
											fieldOper.useSNRFileTable = true;
										}
									}
									else {
										if (operSt.Length > 1 && !String.IsNullOrEmpty(operSt[1]))
											fieldOper.search = operSt[1];

										if (operSt.Length > 2 && !String.IsNullOrEmpty(operSt[2]))
											fieldOper.replace = operSt[2];
									}
									break;
							}

							// Each "Oper_n_Option-k" entry is "OptionName;value", with k from 1 to
							// the count. Entries without a ';' are skipped. When the count is 0
							// the option list is left as the FieldOperations constructor made it.
							int optionsCount = GetIntPropertyFromMetaData(ic.CustomPropertyCollection, String.Format("Oper_{0}_OptionCount", i + 1), 0);
							if (optionsCount > 0) {
								fieldOper.cleanseOption.Clear();
								for (int o = 1; o <= optionsCount; o++) {
									string[] optSt = GetStringPropertyFromMetaData(ic.CustomPropertyCollection, string.Format("Oper_{0}_Option-{1}", i + 1, o), String.Empty).Split(';');
									if (optSt.Length > 1) {
										eCleanseOption option = (eCleanseOption)System.Enum.Parse(typeof(eCleanseOption), optSt[0], true);
										fieldOper.cleanseOption.Add(option, optSt[1]);
									}
								}
							}
							myField.fieldOperations[i] = new FieldOperations(fieldOper);
						}
						Parent.SelectedCleanserField.Add(new CleanseFieldInfo(myField));
					}
				}

				return true;
			}

			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_,
											   IDTSDesigntimeComponent100 designtimeComponent_,
											   PropertyField[] propertyFields_)
			{
				// A false result makes the parent return before DeleteUnusedMetaDataColumns runs.
				if (Parent.SelectedCleanserField.Count == 0)
					return false;

				IDTSInput100 input = componentMetaData_.InputCollection[0];
				IDTSVirtualInput100 vInput = input.GetVirtualInput();

				foreach (IDTSVirtualInputColumn100 vcol in vInput.VirtualInputColumnCollection) {
					// Chosen columns (cleansed or pass-through) are read; every other upstream column
					// is ignored. The selected columns then get their properties written back.
					designtimeComponent_.SetUsageType(input.ID, vInput, vcol.LineageID,
						Parent.InputFields.ContainsKey(vcol.Name) ? DTSUsageType.UT_READONLY : DTSUsageType.UT_IGNORED);
				}

				foreach (CleanseFieldInfo iter in Parent.SelectedCleanserField) {
					// The column exists in InputColumnCollection only because the loop above
					// marked it read-only. That holds when the field's source is also an
					// InputFields key.
					IDTSInputColumn100 inColumn = input.InputColumnCollection.GetInputColumnByName("", iter.source);

					// Each selected column's old properties are cleared before the set is
					// rewritten. Empty rule, description and output names are not written, and the
					// loader's String.Empty defaults bring them back.
					ClearCustomPropertiesByIndex(inColumn.CustomPropertyCollection, iter.source);
					SetCustomProperty(inColumn.CustomPropertyCollection, "InputType", iter.source);
					SetCustomProperty(inColumn.CustomPropertyCollection, "FieldDataType", iter.fieldDataType.ToString());

					if (!string.IsNullOrEmpty(iter.operGrpName))
						SetCustomProperty(inColumn.CustomPropertyCollection, "Rule", iter.operGrpName);

					if (!string.IsNullOrEmpty(iter.operGrpDescription))
						SetCustomProperty(inColumn.CustomPropertyCollection, "RuleDescription", iter.operGrpDescription);

					if (!string.IsNullOrEmpty(iter.output))
						SetCustomProperty(inColumn.CustomPropertyCollection, "OutputName", iter.output);
					if (!string.IsNullOrEmpty(iter.outputResultCodes))
						SetCustomProperty(inColumn.CustomPropertyCollection, "OutputResultCodes", iter.outputResultCodes);

					if (iter.fieldOperations.Count > 0) {
						// Operations are numbered from 1 in list order, matching the loader's
						// "Operation-{i + 1}" keys so the order survives a round trip.
						SetCustomProperty(inColumn.CustomPropertyCollection, "OperCount", string.Format("{0}", iter.fieldOperations.Count));
						int operNo = 1;
						foreach (FieldOperations fieldOper in iter.fieldOperations) {
							string setting = fieldOper.operation.ToString();
							string trigger = fieldOper.triggerExp.ToString();
							switch (fieldOper.operation) {
								case eOperations.Case:
									setting = setting + ";" + fieldOper.casingMode.ToString();
									break;
								case eOperations.Punctuation:
									setting = setting + ";" + fieldOper.punctuationMode.ToString();
									break;
								case eOperations.Abbreviation:
									setting = setting + ";" + fieldOper.abbreviationMode.ToString();
									break;
								case eOperations.Expression:
									setting = setting + ";" + fieldOper.expressionStr;
									break;
								case eOperations.RegularExpression:
								case eOperations.SearchReplace:
									if (fieldOper.useSNRFileTable) {
										// Writes "Name::UseTableFile;path", the form the loader
										// detects by the marker and a second part.
										if (!String.IsNullOrEmpty(fieldOper.tableFile))
											setting = setting + "::UseTableFile;" + fieldOper.tableFile;
									}
									else {
										if (!String.IsNullOrEmpty(fieldOper.search))
											setting = setting + ";" + fieldOper.search;
										if (!String.IsNullOrEmpty(fieldOper.replace))
											setting = setting + ";" + fieldOper.replace;
									}
									break;
							}
							// The expression is appended only for a real trigger with text.
							// Example: an Expression trigger with text T is stored as
							// "Expression;T", and a None trigger as just "None".
							if(fieldOper.triggerExp != eTrigger.None && !string.IsNullOrEmpty(fieldOper.triggerExpStr))
								trigger = trigger + ";" + fieldOper.triggerExpStr;

							SetCustomProperty(inColumn.CustomPropertyCollection, string.Format("TriggerExp-{0}", operNo), trigger);

							if (fieldOper.cleanseOption.Count > 0) {
								int optionNo = 1;
								foreach (KeyValuePair<eCleanseOption, string> item in fieldOper.cleanseOption) {
									string optSetting = item.Key.ToString();
									optSetting = optSetting + ";" + item.Value;
									// Options are numbered from 1 in enumeration order. The count
									// is written after them under "Oper_n_OptionCount".
									SetCustomProperty(inColumn.CustomPropertyCollection, string.Format("Oper_{0}_Option-{1}", operNo, optionNo++), optSetting);
								}
								SetCustomProperty(inColumn.CustomPropertyCollection, string.Format("Oper_{0}_OptionCount", operNo), string.Format("{0}", fieldOper.cleanseOption.Count));
							}
							SetCustomProperty(inColumn.CustomPropertyCollection, string.Format("Operation-{0}", operNo++), setting);
						}
					}
				}

				// Output columns are saved with code page 65001. Like them, the pass-through output
				// columns are made again on every save, since the old ones lost their properties.
				SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, OutputFieldList.ToArray(), Parent.OutputDataType, 65001);
				// Pass-through output columns are rebuilt from PassThroughFields and the property
				// fields gathered during the last metadata load.
				SavePassThroughFieldsToMetaData(designtimeComponent_, componentMetaData_, propertyFields_, PassThroughFields, true, "");
				return true;
			}

			public bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_, List<FieldColumns> fieldList_)
			{
				// An empty list returns false before anything is cleared, so the current selection
				// survives.
				if (fieldList_.Count == 0)
					return false;

				Parent.InputFields.Clear();
				Parent.SelectedCleanserField.Clear();
				foreach (FieldColumns item in fieldList_) {
					string colName = item.FieldName;
					// The first element anywhere in the document whose tag equals the column name
					// is used. Columns without one are skipped. SaveToXml names elements after the
					// source, so those names must be valid XML element names.
					XmlElement inCol = (XmlElement)(xmlDoc_.GetElementsByTagName(colName)[0]);
					if (inCol != null) {
						eFieldType ColType = (eFieldType)GetEnumerationFromXml(inCol, "FieldDataType", typeof(eFieldType), 0);
						string reqField = GetStringFromXml(inCol, "InputType", String.Empty);
						CleanseFieldInfo myField = new CleanseFieldInfo(colName, ColType);

						// Unlike the metadata loader, pass-through columns are also added to
						// SelectedCleanserField, carrying only their name and field data type.
						if (!string.IsNullOrEmpty(reqField) && reqField.Equals("PassThrough")) {
							Parent.InputFields.Add(colName, "PassThrough");

							Parent.SelectedCleanserField.Add(new CleanseFieldInfo(myField));
						}
						else {
							// A column name repeated in fieldList_ makes InputFields.Add throw.
							// The parent LoadFromXml catches this and returns false.
							Parent.InputFields.Add(colName, colName);
							myField.operGrpName = GetStringFromXml(inCol, "Rule", String.Empty);
							myField.operGrpDescription = GetStringFromXml(inCol, "RuleDescription", String.Empty);

							myField.output = GetStringFromXml(inCol, "OutputName", String.Empty);
							myField.outputResultCodes = GetStringFromXml(inCol, "OutputResultCodes", String.Empty);

							// Operation, trigger and option entries are parsed exactly as in
							// LoadFromMetaData, but read from child values of the column element.
							int operCount = GetIntFromXml(inCol, "OperCount", 0);
							myField.fieldOperations.Clear();
							for (int i = 0; i < operCount; i++) {
								bool useTableFile = false;
								string[] operSt = GetStringFromXml(inCol, string.Format("Operation-{0}", i + 1), String.Empty).Split(';');
								string[] triggerSt = GetStringFromXml(inCol, string.Format("TriggerExp-{0}", i + 1), String.Empty).Split(';');

								eTrigger tEnum = eTrigger.None;
								if (!string.IsNullOrEmpty(triggerSt[0]))
									tEnum = (eTrigger)Enum.Parse(typeof(eTrigger), triggerSt[0], true);

								string tExp = String.Empty;
								if (triggerSt.Length > 1)
									tExp = triggerSt[1];

								if (operSt.Length > 1 && operSt[0].Contains("UseTableFile")) {
									operSt[0] = operSt[0].Replace("::UseTableFile", "");
									useTableFile = true;
								}

								eOperations ope = (eOperations)System.Enum.Parse(typeof(eOperations), operSt[0], true);
								myField.fieldOperations.Add(new FieldOperations(ope, tEnum, tExp));
								FieldOperations fieldOper = myField.fieldOperations[i];
								fieldOper.useSNRFileTable = false;
								switch (ope) {
									case eOperations.Case:
										fieldOper.casingMode = (eCasingMode)System.Enum.Parse(typeof(eCasingMode), operSt[1], true);
										break;
									case eOperations.Punctuation:
										fieldOper.punctuationMode = (ePunctuationMode)System.Enum.Parse(typeof(ePunctuationMode), operSt[1], true);
										break;
									case eOperations.Abbreviation:
										fieldOper.abbreviationMode = (eAbbreviationMode)System.Enum.Parse(typeof(eAbbreviationMode), operSt[1], true);
										break;
									case eOperations.Expression:
										fieldOper.expressionStr = operSt[1];
										break;
									case eOperations.RegularExpression:
									case eOperations.SearchReplace:
										if (useTableFile) {
											if (!String.IsNullOrEmpty(operSt[1])) {
												fieldOper.tableFile = operSt[1];
												fieldOper.useSNRFileTable = true;
											}
										}
										else {
											// Like the metadata loader, this loader tolerates a
											// search/replace entry that has no parts after its
											// name.
											if (operSt.Length >= 2) {
												if (!String.IsNullOrEmpty(operSt[1]))
													fieldOper.search = operSt[1];

												if (operSt.Length > 2 && !String.IsNullOrEmpty(operSt[2]))
													fieldOper.replace = operSt[2];
											}
										}
										break;
								}

								int optionsCount = GetIntFromXml(inCol, string.Format("Oper_{0}_OptionCount", i + 1), 0);
								if (optionsCount > 0) {
									fieldOper.cleanseOption.Clear();
									for (int o = 1; o <= optionsCount; o++) {
										string[] optSt = GetStringFromXml(inCol, string.Format("Oper_{0}_Option-{1}", i + 1, o), String.Empty).Split(';');
										if (optSt.Length > 1) {
											eCleanseOption option = (eCleanseOption)System.Enum.Parse(typeof(eCleanseOption), optSt[0], true);
											fieldOper.cleanseOption.Add(option, optSt[1]);
										}
									}
								}
								myField.fieldOperations[i] = new FieldOperations(fieldOper);
							}
							Parent.SelectedCleanserField.Add(new CleanseFieldInfo(myField));
						}
					}
				}
				return true;
			}

			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// One child element per selected field. FieldDataType is written only for fields
				// that are InputFields keys. A pass-through field gets just that and InputType,
				// then the next field starts.
				if (Parent.SelectedCleanserField.Count > 0) {
					foreach (CleanseFieldInfo iter in Parent.SelectedCleanserField) {
						XmlElement inCol = xmlDoc_.CreateElement(iter.source);
						String inputType = "";
						if (Parent.InputFields.TryGetValue(iter.source, out inputType)) {
							SetStringInXml(xmlDoc_, inCol, "FieldDataType", iter.fieldDataType.ToString());
							if (inputType.Equals("PassThrough")) {
								SetStringInXml(xmlDoc_, inCol, "InputType", "PassThrough");
								xmlSection_.AppendChild(inCol);
								continue;
							}
						}

						if (!string.IsNullOrEmpty(iter.operGrpName))
							SetStringInXml(xmlDoc_, inCol, "Rule", iter.operGrpName);
						if (!string.IsNullOrEmpty(iter.operGrpDescription))
							SetStringInXml(xmlDoc_, inCol, "RuleDescription", iter.operGrpDescription);

						if (!string.IsNullOrEmpty(iter.output))
							SetStringInXml(xmlDoc_, inCol, "OutputName", iter.output);
						if (!string.IsNullOrEmpty(iter.outputResultCodes))
							SetStringInXml(xmlDoc_, inCol, "OutputResultCodes", iter.outputResultCodes);

						if (iter.fieldOperations.Count > 0) {
							SetStringInXml(xmlDoc_, inCol, "OperCount", string.Format("{0}", iter.fieldOperations.Count));
							int operNo = 1;
							foreach (FieldOperations fieldOper in iter.fieldOperations) {
								string setting = fieldOper.operation.ToString();
								string trigger = fieldOper.triggerExp.ToString();
								switch (fieldOper.operation) {
									case eOperations.Case:
										setting = setting + ";" + fieldOper.casingMode.ToString();
										break;
									case eOperations.Punctuation:
										setting = setting + ";" + fieldOper.punctuationMode.ToString();
										break;
									case eOperations.Abbreviation:
										setting = setting + ";" + fieldOper.abbreviationMode.ToString();
										break;
									case eOperations.Expression:
										setting = setting + ";" + fieldOper.expressionStr;
										break;
									case eOperations.RegularExpression:
									case eOperations.SearchReplace:
										if (fieldOper.useSNRFileTable) {
											if (!String.IsNullOrEmpty(fieldOper.tableFile))
												setting = setting + "::UseTableFile;" + fieldOper.tableFile;
										}
										else {
											if (!String.IsNullOrEmpty(fieldOper.search))
												setting = setting + ";" + fieldOper.search;
											if (!String.IsNullOrEmpty(fieldOper.replace))
												setting = setting + ";" + fieldOper.replace;
										}
										break;
								}

								if (fieldOper.triggerExp != eTrigger.None && !string.IsNullOrEmpty(fieldOper.triggerExpStr))
									trigger = trigger + ";" + fieldOper.triggerExpStr;

								SetStringInXml(xmlDoc_, inCol, string.Format("TriggerExp-{0}", operNo), trigger);

								if (fieldOper.cleanseOption.Count > 0) {
									int optionNo = 1;
									foreach (KeyValuePair<eCleanseOption, string> item in fieldOper.cleanseOption) {
										string optSetting = item.Key.ToString();
										optSetting = optSetting + ";" + item.Value;
										SetStringInXml(xmlDoc_, inCol, string.Format("Oper_{0}_Option-{1}", operNo, optionNo++), optSetting);
									}
									SetStringInXml(xmlDoc_, inCol, string.Format("Oper_{0}_OptionCount", operNo), string.Format("{0}", fieldOper.cleanseOption.Count));
								}

								SetStringInXml(xmlDoc_, inCol, string.Format("Operation-{0}", operNo++), setting);
							}
						}
						xmlSection_.AppendChild(inCol);
					}
				}
				// The base class then adds its own content to the section, and its result becomes
				// this method's result.
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_, List<FieldColumns> fieldList_)
			{
				if (fieldList_.Count == 0)
					return false;

				Parent.InputFields.Clear();
				Parent.SelectedCleanserField.Clear();
				foreach (FieldColumns item in fieldList_) {
					string colName = item.FieldName;
					string name = colName;
					// A column is loaded only when a non-empty FieldDataType record exists for it.
					// SaveToDSN writes that record only for fields that are InputFields keys.
					if (!string.IsNullOrEmpty(GetStringFromDSN(connection_, table_, setup_, colName, "FieldDataType", string.Empty))) {
						// Each property is a separate read keyed by table, setup, column name and
						// property name. A field with k operations and m options costs several
						// lookups per operation.
						eFieldType ColType = (eFieldType)GetEnumerationFromDSN(connection_, table_, setup_, name, "FieldDataType", typeof(eFieldType), 0);
						string reqField = GetStringFromDSN(connection_, table_, setup_, name, "InputType", String.Empty);
						CleanseFieldInfo myField = new CleanseFieldInfo(colName, ColType);

						if (!string.IsNullOrEmpty(reqField) && reqField.Equals("PassThrough")) {
							Parent.InputFields.Add(colName, "PassThrough");

							Parent.SelectedCleanserField.Add(new CleanseFieldInfo(myField));
						}
						else {
							// The remaining parsing matches the metadata and XML loaders. A column
							// name repeated in fieldList_ throws on InputFields.Add, and the
							// parent catches it and returns false.
							Parent.InputFields.Add(colName, colName);
							myField.operGrpName = GetStringFromDSN(connection_, table_, setup_, name, "Rule", String.Empty);
							myField.operGrpDescription = GetStringFromDSN(connection_, table_, setup_, name, "RuleDescription", String.Empty);

							myField.output = GetStringFromDSN(connection_, table_, setup_, name, "OutputName", String.Empty);
							myField.outputResultCodes = GetStringFromDSN(connection_, table_, setup_, name, "OutputResultCodes", String.Empty);

							int operCount = GetIntFromDSN(connection_, table_, setup_, name, "OperCount", 0);
							myField.fieldOperations.Clear();
							for (int i = 0; i < operCount; i++) {
								bool useTableFile = false;
								string[] operSt = GetStringFromDSN(connection_, table_, setup_, name, string.Format("Operation-{0}", i + 1), String.Empty).Split(';');
								string[] triggerSt = GetStringFromDSN(connection_, table_, setup_, name, string.Format("TriggerExp-{0}", i + 1), String.Empty).Split(';');

								eTrigger tEnum = eTrigger.None;
								if (!string.IsNullOrEmpty(triggerSt[0]))
									tEnum = (eTrigger)Enum.Parse(typeof(eTrigger), triggerSt[0], true);

								string tExp = String.Empty;
								if (triggerSt.Length > 1)
									tExp = triggerSt[1];

								if (operSt.Length > 1 && operSt[0].Contains("UseTableFile")) {
									operSt[0] = operSt[0].Replace("::UseTableFile", "");
									useTableFile = true;
								}

								eOperations ope = (eOperations)System.Enum.Parse(typeof(eOperations), operSt[0], true);
								myField.fieldOperations.Add(new FieldOperations(ope, tEnum, tExp));
								FieldOperations fieldOper = myField.fieldOperations[i];
								fieldOper.useSNRFileTable = false;
								switch (ope) {
									case eOperations.Case:
										fieldOper.casingMode = (eCasingMode)System.Enum.Parse(typeof(eCasingMode), operSt[1], true);
										break;
									case eOperations.Punctuation:
										fieldOper.punctuationMode = (ePunctuationMode)System.Enum.Parse(typeof(ePunctuationMode), operSt[1], true);
										break;
									case eOperations.Abbreviation:
										fieldOper.abbreviationMode = (eAbbreviationMode)System.Enum.Parse(typeof(eAbbreviationMode), operSt[1], true);
										break;
									case eOperations.Expression:
										fieldOper.expressionStr = operSt[1];
										break;
									case eOperations.RegularExpression:
									case eOperations.SearchReplace:
										if (useTableFile) {
											if (!String.IsNullOrEmpty(operSt[1])) {
												fieldOper.tableFile = operSt[1];
												fieldOper.useSNRFileTable = true;
											}
										}
										else {
											if (operSt.Length >= 2) {
												if (!String.IsNullOrEmpty(operSt[1]))
													fieldOper.search = operSt[1];
											
												if (operSt.Length > 2 && !String.IsNullOrEmpty(operSt[2]))
													fieldOper.replace = operSt[2];
											}
										}
										break;
								}

								int optionsCount = GetIntFromDSN(connection_, table_, setup_, name, string.Format("Oper_{0}_OptionCount", i + 1), 0);
								if (optionsCount > 0) {
									fieldOper.cleanseOption.Clear();
									for (int o = 1; o <= optionsCount; o++) {
										string[] optSt = GetStringFromDSN(connection_, table_, setup_, name, string.Format("Oper_{0}_Option-{1}", i + 1, o), String.Empty).Split(';');
										if (optSt.Length > 1) {
											eCleanseOption option = (eCleanseOption)System.Enum.Parse(typeof(eCleanseOption), optSt[0], true);
											fieldOper.cleanseOption.Add(option, optSt[1]);
										}
									}
								}
								myField.fieldOperations[i] = new FieldOperations(fieldOper);
							}
							Parent.SelectedCleanserField.Add(new CleanseFieldInfo(myField));
						}
					}
				}
				return true;
			}

			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				if (Parent.SelectedCleanserField.Count > 0) {
					foreach (CleanseFieldInfo iter in Parent.SelectedCleanserField) {
						// Records are keyed by the field's source name, which LoadFromDSN reads
						// back using the names in fieldList_.
						string record = iter.source;
						String inputType = "";
						if (Parent.InputFields.TryGetValue(iter.source, out inputType)) {
							SetStringInDSN(connection_, table_, setup_, record, "FieldDataType", iter.fieldDataType.ToString());
							if (inputType.Equals("PassThrough")) {
								SetStringInDSN(connection_, table_, setup_, record, "InputType", "PassThrough");
								continue;
							}
						}
						if (!string.IsNullOrEmpty(iter.operGrpName))
							SetStringInDSN(connection_, table_, setup_, record, "Rule", iter.operGrpName);
						if (!string.IsNullOrEmpty(iter.operGrpDescription))
							SetStringInDSN(connection_, table_, setup_, record, "RuleDescription", iter.operGrpDescription);

						if (!string.IsNullOrEmpty(iter.output))
							SetStringInDSN(connection_, table_, setup_, record, "OutputName", iter.output);
						if (!string.IsNullOrEmpty(iter.outputResultCodes))
							SetStringInDSN(connection_, table_, setup_, record, "OutputResultCodes", iter.outputResultCodes);


						if (iter.fieldOperations.Count > 0) {
							SetStringInDSN(connection_, table_, setup_, record, "OperCount", string.Format("{0}", iter.fieldOperations.Count));
							int operNo = 1;
							foreach (FieldOperations fieldOper in iter.fieldOperations) {
								string setting = fieldOper.operation.ToString();
								string trigger = fieldOper.triggerExp.ToString();
								switch (fieldOper.operation) {
									case eOperations.Case:
										setting = setting + ";" + fieldOper.casingMode.ToString();
										break;
									case eOperations.Punctuation:
										setting = setting + ";" + fieldOper.punctuationMode.ToString();
										break;
									case eOperations.Abbreviation:
										setting = setting + ";" + fieldOper.abbreviationMode.ToString();
										break;
									case eOperations.Expression:
										setting = setting + ";" + fieldOper.expressionStr;
										break;
									case eOperations.RegularExpression:
									case eOperations.SearchReplace:
										if (fieldOper.useSNRFileTable) {
											if (!String.IsNullOrEmpty(fieldOper.tableFile))
												setting = setting + "::UseTableFile;" + fieldOper.tableFile;
										}
										else {
											if (!String.IsNullOrEmpty(fieldOper.search))
												setting = setting + ";" + fieldOper.search;
											if (!String.IsNullOrEmpty(fieldOper.replace))
												setting = setting + ";" + fieldOper.replace;
										}
										break;
								}

								if (fieldOper.triggerExp != eTrigger.None && !string.IsNullOrEmpty(fieldOper.triggerExpStr))
									trigger = trigger + ";" + fieldOper.triggerExpStr;

								SetStringInDSN(connection_, table_, setup_, record, string.Format("TriggerExp-{0}", operNo), trigger);

								if (fieldOper.cleanseOption.Count > 0) {
									int optionNo = 1;
									foreach(KeyValuePair<eCleanseOption, string> item in fieldOper.cleanseOption) {
										string optSetting = item.Key.ToString();
										optSetting = optSetting + ";" + item.Value;
										SetStringInDSN(connection_, table_, setup_, record, string.Format("Oper_{0}_Option-{1}", operNo, optionNo++), optSetting);
									}
									SetStringInDSN(connection_, table_, setup_, record, string.Format("Oper_{0}_OptionCount", operNo), string.Format("{0}", fieldOper.cleanseOption.Count));
								}

								SetStringInDSN(connection_, table_, setup_, record, string.Format("Operation-{0}", operNo++), setting);
							}
						}
					}
				}
				// Base-class records are written after the field records, and their result is
				// returned.
				return base.SaveToDSN(connection_, table_, setup_);
			}

			private Boolean IsUTF8Input(DataType colDataType, int codePage)
			{
				// Example: DT_WSTR gives true. DT_STR with code page 1252 gives false, DT_STR with
				// code page 65001 gives true, and a non-string type such as DT_I4 gives false.
				if (colDataType == DataType.DT_STR || colDataType == DataType.DT_WSTR || colDataType == DataType.DT_NTEXT || colDataType == DataType.DT_TEXT) {
					if ((colDataType == DataType.DT_STR || colDataType == DataType.DT_TEXT) && codePage == 1252)
						return false;
				}
				else
					return false;
				return true;
			}

			private void LoadFieldsFromMetaData(IDTSComponentMetaData100 metaData_, IDTSBufferManager100 bufferManager_)
			{
				// Built fresh on each PreExecute from the current buffer layout. Positions come
				// from FindColumnByLineageID, so they follow the pipeline's buffer rather than the
				// column order.
				inFieldPos = new Dictionary<string, int>();
				fieldDataType = new Dictionary<int, DataType>();

				IDTSInput100 input = metaData_.InputCollection[0];
				foreach (IDTSInputColumn100 col in input.InputColumnCollection) {
					int pos = bufferManager_.FindColumnByLineageID(input.Buffer, col.LineageID);
					inFieldPos.Add(col.Name, pos);
				}

				outFieldPos = new Dictionary<string, int>();
				for (int o = 0; o < metaData_.OutputCollection.Count; o++) {
					// Outputs with no buffer (Buffer == 0) are skipped.
					if (metaData_.OutputCollection[o].Buffer != 0) {
						foreach (IDTSOutputColumn100 col in metaData_.OutputCollection[o].OutputColumnCollection) {
							// Positions are looked up in the buffer of OutputCollection[0], the
							// single output this component uses.
							int pos = bufferManager_.FindColumnByLineageID(metaData_.OutputCollection[0].Buffer, col.LineageID);
							// Registers each output column's type and length so ProcessOutput can
							// format values for it. A name already registered by an earlier
							// PreExecute on this object is kept as it was.
							AddOutputFields(col.Name, col.DataType, col.Length);
							outFieldPos.Add(col.Name, pos);
							fieldDataType.Add(pos, col.DataType);
						}
					}
				}
			}

			public bool PreExecute(CleanserSettings settings_, IDTSComponentMetaData100 metaData_, IDTSBufferManager100 bufferManager_)
			{
				// Without a selection nothing is built and PreExecute reports false.
				if (Parent.SelectedCleanserField.Count == 0)
					return false;

				CE_RecordCount = 0;

				Settings = settings_;
				LoadFieldsFromMetaData(metaData_, bufferManager_);

				string dataPath = settings_.DataFilePath;
				string license = settings_.License;
				processFields.Clear();

				bool cancel = true;
				QuadeVik.ixdaLin baseClass = new QuadeVik.ixdaLin();
				// A throwaway ixdaLin is created only to report its build number as an information
				// event, and is disposed at once.
				metaData_.FireInformation(0, metaData_.Name, String.Format("Generalized Cleanser Build: {0}", baseClass.GetBuildNumber()), "", 0, ref cancel);
				baseClass.Dispose();
				baseClass = null;

				// One ProcessField per InputFields entry. A cleansed entry with no matching
				// SelectedCleanserField source gets no ProcessField, so it is neither read nor
				// written at run time.
				foreach (KeyValuePair<string, string> inFld in Parent.InputFields) {
					ProcessField proc = new ProcessField();
					proc.name = inFld.Key;
					proc.cleanseList = new List<QuadeVik.ixdaLin>();

					if (inFld.Value.Equals("PassThrough")) {
						proc.isPassThru = true;
						processFields.Add(proc);
						continue;
					}

					CleanseFieldInfo cFld = Parent.SelectedCleanserField.Find(delegate(CleanseFieldInfo x) {
						return x.source.Equals(inFld.Key);
					});

					if (cFld != null) {
						if (!string.IsNullOrEmpty(cFld.outputResultCodes)) {
							proc.useResultCodesCol = true;
							proc.resultCodesCol = cFld.outputResultCodes;
						}

						if (!string.IsNullOrEmpty(cFld.output)) {
							proc.useOutputCol = true;
							proc.outputCol = cFld.output;
						}

						for (int i = 0; i < cFld.fieldOperations.Count; i++) {
							// Each operation gets its own ixdaLin configured with the license,
							// data path, operation mode and field type, so a chain of three
							// operations holds three instances.
							baseClass = new QuadeVik.ixdaLin();
							FieldOperations fieldOper = new FieldOperations(cFld.fieldOperations[i]);

							baseClass.SetLicenseString(license);
							baseClass.SetPathToCleanserDataFiles(dataPath);
							baseClass.SetOperationMode(ConvertToCleanseOperationEnum(fieldOper.operation));
							baseClass.SetFieldDataType(ConvertToCleanseFieldDataTypeEnum(cFld.fieldDataType));

							// The encoding flag applies to every chain once any cleansed input
							// column qualified in LoadFromMetaData.
							if (isUTF8Input) {
								baseClass.SetEncoding("UTF-8");
							}

							eTrigger trigger = fieldOper.triggerExp;
							string tExp = fieldOper.triggerExpStr;
							// An Expression trigger sets a trigger expression, and any other
							// non-None trigger is passed as a regular expression. With empty text
							// the trigger is not applied at all.
							if (!string.IsNullOrEmpty(tExp) && trigger != eTrigger.None) {
								if (trigger == eTrigger.Expression)
									baseClass.SetTriggerExpression(tExp);
								else
									baseClass.SetTriggerRegularExpression(tExp);
							}

							switch (fieldOper.operation) {
								case eOperations.Case:
									baseClass.SetCasingMode(ConvertToCleanseCasingModeEnum(fieldOper.casingMode));
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.CasingAcronym))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.CasingAcronym), "TRUE");
									break;
								case eOperations.Punctuation:
									baseClass.SetPunctuationMode(ConvertToCleansePunctuationModeEnum(fieldOper.punctuationMode));
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.UseLookupCasing))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.UseLookupCasing), "TRUE");
									break;
								case eOperations.Abbreviation:
									baseClass.SetAbbreviationMode(ConvertToCleanseAbbreviationModeEnum(fieldOper.abbreviationMode));
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.UseLookupCasing))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.UseLookupCasing), "TRUE");
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.AbbreviateTargetSize))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.AbbreviateTargetSize), fieldOper.cleanseOption[eCleanseOption.AbbreviateTargetSize]);
									break;
								case eOperations.Expression:
									baseClass.SetTransformExpression(fieldOper.expressionStr);
									break;
								case eOperations.SearchReplace:
									// In community mode the table file is ignored and the single
									// search/replace pair is used instead, which is added only
									// when search is set.
									if (fieldOper.useSNRFileTable && !Settings.IsCommunityMode) {
										if (!string.IsNullOrEmpty(fieldOper.tableFile))
											baseClass.SetSearchReplaceTable(fieldOper.tableFile);
									}
									else {
										if (!string.IsNullOrEmpty(fieldOper.search))
											baseClass.AddSearchReplace(fieldOper.search, fieldOper.replace);
									}
									// SearchReplace passes these four options on. The
									// RegularExpression branch passes no options.
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.CaseSensitive))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.CaseSensitive), "TRUE");
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.PartialWord))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.PartialWord), "TRUE");
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.SingleOccurrence))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.SingleOccurrence), "TRUE");
									if (fieldOper.cleanseOption.ContainsKey(eCleanseOption.FuzzySearch))
										baseClass.SetCleanseOption(ConvertToCleanseOptionEnum(eCleanseOption.FuzzySearch), "TRUE");
									break;
								case eOperations.RegularExpression:
									if (fieldOper.useSNRFileTable && !Settings.IsCommunityMode) {
										if (!string.IsNullOrEmpty(fieldOper.tableFile)) {
											baseClass.SetRegularExpressionTable(fieldOper.tableFile);
										}
									}
									else {
										if (!string.IsNullOrEmpty(fieldOper.search))
											baseClass.AddRegularExpression(fieldOper.search, fieldOper.replace);
									}
									break;
							}

							bool cancel1 = true;
							// The first chain member that fails to initialize raises an
							// information event with the error text and throws, which stops
							// PreExecute. Instances already built stay in processFields.
							if (baseClass.InitializeDataFiles() != QuadeVik.ixdaLin.ProgramStatus.ErrorNone) {
								metaData_.FireInformation(0, metaData_.Name, String.Format("Generalized Cleanser Initialization Error: {0}", baseClass.GetInitializeErrorString()), String.Empty, 0, ref cancel1);
								throw new System.Exception("Error detected in PreExecute");
							}
							proc.cleanseList.Add(baseClass);
						}
						processFields.Add(proc);
					}
				}
				return true;
			}

			//Retrieved the column values from the input buffer and set them in the cleanser object
			private void SetColumnValues(IDTSComponentMetaData100 metaData_, PipelineBuffer buffer)
			{
				// Every input column value goes to every ixdaLin of every field, so triggers and
				// expressions can refer to any column by name. A row costs columns × total chain
				// members calls.
				int pos;
				foreach (IDTSInputColumn100 col in metaData_.InputCollection[0].InputColumnCollection) {
					// This throws if an input column is missing from inFieldPos. Both come from
					// the same InputColumnCollection in LoadFieldsFromMetaData.
					pos = inFieldPos[col.Name];
					object colValue = GetValueFromBuffer(buffer, pos);

					foreach (ProcessField proc in processFields) {
						foreach (QuadeVik.ixdaLin cleanse in proc.cleanseList) {
							// "__INPUT__" is the value of the field this cleanser works on. For a null
							// column it is set to an empty string, not null.
							if (colValue == null) {
								cleanse.SetNullColumnValue(col.Name);
								if (col.Name == proc.name)
									cleanse.SetStringColumnValue("__INPUT__", "");
							}
							else {
								if (col.Name == proc.name)
									cleanse.SetStringColumnValue("__INPUT__", colValue.ToString());
								// Booleans go through Convert.ToInt32, so true becomes 1.
								// Unsigned, 64-bit, real, currency and decimal values become
								// doubles. Date and time values go in as their ToString text. Any
								// type not listed here gets no typed value, though "__INPUT__" is
								// still set.
								switch (col.DataType) {
									case DataType.DT_BOOL:
										cleanse.SetBooleanColumnValue(col.Name, Convert.ToInt32(colValue));
										break;
									case DataType.DT_I1:
									case DataType.DT_I2:
									case DataType.DT_I4:
										// Signed integer columns up to DT_I4 go through
										// Convert.ToInt32. DT_I8 is passed as a float value.
										cleanse.SetIntegerColumnValue(col.Name, Convert.ToInt32(colValue));
										break;
									case DataType.DT_I8:
									case DataType.DT_UI1:
									case DataType.DT_UI2:
									case DataType.DT_UI4:
									case DataType.DT_UI8:
									case DataType.DT_R4:
									case DataType.DT_R8:
									case DataType.DT_CY:
									case DataType.DT_DECIMAL:
									case DataType.DT_NUMERIC:
										cleanse.SetFloatColumnValue(col.Name, Convert.ToDouble(colValue));
										break;
									case DataType.DT_DATE:
									case DataType.DT_FILETIME:
									case DataType.DT_DBDATE:
									case DataType.DT_DBTIME:
									case DataType.DT_DBTIME2:
									case DataType.DT_DBTIMESTAMP:
									case DataType.DT_DBTIMESTAMP2:
									case DataType.DT_DBTIMESTAMPOFFSET:
										cleanse.SetDateTimeColumnValue(col.Name, colValue.ToString());
										break;
									case DataType.DT_STR:
									case DataType.DT_WSTR:
									case DataType.DT_TEXT:
									case DataType.DT_NTEXT:
										cleanse.SetStringColumnValue(col.Name, colValue.ToString());
										break;
									default:
										break;
								}
							}
						}
					}
				}
			}

			public bool ProcessInput(IDTSComponentMetaData100 metaData_, PipelineBuffer buffer_, ref OutputRecord outputRecords)
			{
				// Column values are loaded into every chain before the limit check, so the call
				// that throws has already set them.
				SetColumnValues(metaData_, buffer_);

				//Create an output record
				outputRecords.OutputFields = new List<RecField>();

				// Example: the counter starts at 0 after PreExecute. Calls 1 to 100000 see values
				// 0 to 99999 and go on, while call 100001 sees 100000, raises an information event
				// and throws.
				if (Settings.IsCommunityMode && CE_RecordCount >= 100000) {
					bool cancel = true;
					metaData_.FireInformation(0, metaData_.Name, "Generalized Cleanser Community Edition limit for processing records reached.", "", 0, ref cancel);
					throw new Exception("Generalized Cleanser Community Edition processing limit reached.");

				}
				CE_RecordCount++;
				foreach (ProcessField proc in processFields) {
					// Result codes are collected separately for each field, starting empty.
					outputRecords.Results = "";
					string fldName = proc.name;
					int pos = inFieldPos[fldName];
					object colValue = GetValueFromBuffer(buffer_, pos);

					// Pass-through fields, and fields with their own output column, record the
					// original value under the input name. For an output column the cleansed value
					// is then recorded under outputCol. Otherwise it is recorded under the input
					// name, so the input column's output receives the cleansed text.
					if (proc.isPassThru || proc.useOutputCol) {
						if (colValue == null)
							outputRecords.OutputFields.Add(new RecField(fldName, ""));
						else
							outputRecords.OutputFields.Add(new RecField(fldName, colValue));

						fldName = proc.outputCol;

						if (proc.isPassThru)
							continue;
					}

					string cleanse = colValue.ToString();
					// Each chain member receives the previous member's output, so operations apply
					// in their configured order.
					foreach (QuadeVik.ixdaLin cc in proc.cleanseList) {
						cleanse = cc.Cleanse(cleanse);
						string resultCode = cc.GetResultCode();
						// Example: "ABC Truncation occurred: ..." with code "KE01" raises a
						// warning and keeps "ABC ", including its trailing space.
						if (cleanse.Contains("Truncation occurred:") && resultCode.Equals("KE01")) {
							metaData_.FireWarning(0, "Cleansing Operation", cleanse, System.String.Empty, 0);
							cleanse = cleanse.Substring(0, cleanse.IndexOf("Truncation"));
						}

						// Any result code ending in "05" raises a warning and sets the value to
						// null for the rest of the chain. An empty or null final value is written
						// as "".
						if (resultCode.EndsWith("05")) {
							metaData_.FireWarning(0, "Cleansing Operation Error", cleanse, System.String.Empty, 0);
							cleanse = null;
						}

						// One code per chain member, joined by commas in chain order, then sorted
						// before output.
						if (proc.useResultCodesCol) {
							if (string.IsNullOrEmpty(outputRecords.Results)) {
								outputRecords.Results = cc.GetResultCode();
							}
							else {
								outputRecords.Results += "," + cc.GetResultCode();
							}
						}
					}
					if (string.IsNullOrEmpty(cleanse))
						outputRecords.OutputFields.Add(new RecField(fldName, ""));
					else
						outputRecords.OutputFields.Add(new RecField(fldName, cleanse));

					if (proc.useResultCodesCol) {
						SortResults(ref outputRecords.Results);
						outputRecords.OutputFields.Add(new RecField(proc.resultCodesCol, outputRecords.Results));
					}
				}
				// Every ProcessField adds at least one entry, so false comes back only when
				// processFields is empty.
				return outputRecords.OutputFields.Count != 0;
			}

			public bool ProcessOutput(PipelineBuffer outBuffer_, OutputRecord record_)
			{
				foreach (ProcessField proc in processFields) {
					// Find returns the first entry with the input's name. For a field with an
					// output column that entry holds the original value added first.
					RecField item = record_.OutputFields.Find(delegate(RecField item_) {
						return item_.Field.Equals(proc.name);
					});
					if (item != null) {
						// The output buffer must have a column named after each processed input,
						// and outFieldPos must hold it.
						int colPos = outFieldPos[proc.name];
						if (proc.isPassThru) {
							PassThroughColumn passItem = new PassThroughColumn();
							// Pass-through values are written with the data type of their output
							// column, not as strings.
							passItem.DataType = fieldDataType[colPos];
							passItem.Value = item.Value;
							passItem.PassThroughData(outBuffer_, colPos);
						}
						else {
							// The OutputField definition is found at the name's index in
							// OutputFieldList, which relies on AddOutputFields keeping both in
							// step.
							SetStringInBuffer(outBuffer_, colPos, OutputFields[OutputFieldList.IndexOf(proc.name)], item.Value.ToString());
							if (proc.useOutputCol) {
								colPos = outFieldPos[proc.outputCol];
								item = record_.OutputFields.Find(delegate(RecField item_) {
									return item_.Field.Equals(proc.outputCol);
								});
								if (item != null) {
									SetStringInBuffer(outBuffer_, colPos, OutputFields[OutputFieldList.IndexOf(proc.outputCol)], item.Value.ToString());
								}
							}

							if (proc.useResultCodesCol) {
								colPos = outFieldPos[proc.resultCodesCol];
								item = record_.OutputFields.Find(delegate(RecField item_) {
									return item_.Field.Equals(proc.resultCodesCol);
								});
								if (item != null) {
									SetStringInBuffer(outBuffer_, colPos, OutputFields[OutputFieldList.IndexOf(proc.resultCodesCol)], item.Value.ToString());
								}
							}
						}
					}
				}
				return true;
			}

			private void SortResults(ref string Results)
			{
				if (string.IsNullOrEmpty(Results))
					return;

				// Example: "KE02,AB01,KE01" sorts to "AB01,KE01,KE02". The first "KE" item is
				// renumbered with 0 and stays "KE01", the next with 1 and becomes "KE12", and
				// "AB01" is kept. The result is "AB01,KE01,KE12".
				string[] re = Results.Split(',');
				Array.Sort(re);
			
				string rslt = "";
				int i = 0;
				foreach(string item in re) {
					if (item != " ") {
						// Items equal to a single space are dropped. Renumbering applies only to
						// the first ten "KE" items, and later ones are copied unchanged. Trim
						// removes the trailing comma.
						if (item.StartsWith("KE") && i < 10) {
							rslt += item.Replace("KE0", string.Format("KE{0}", i++)) + ",";
						}
						else {
							rslt += item + ",";
						}
					}
				}
				Results = rslt.Trim(',');
			}

			public bool PostExecute()
			{
				// processFields is not cleared here. The next PreExecute clears it before building
				// new chains.
				foreach (ProcessField proc in processFields) {
					foreach (QuadeVik.ixdaLin cleanse in proc.cleanseList) {
						if (cleanse != null)
							cleanse.Dispose();
					}
				}
				return true;
			}

			//Runs an expression against the data to check for errors
			private string TestExpression(IDTSComponentMetaData100 metaData_, string expressionStr)
			{
				// Each upstream column is registered with its data type, plus "__INPUT__" as a
				// wide string, matching the names SetColumnValues supplies at run time. An empty
				// return means the expression parsed and test-evaluated without an exception.
				string err = string.Empty;
				QuadeVik.MDExpressionEvaluator eval = new QuadeVik.MDExpressionEvaluator();
				IDTSVirtualInputColumnCollection100 cols = metaData_.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;

				for (int c = 0; c < cols.Count; c++) {
					eval.AddColumn(cols[c].Name, cols[c].DataType);
				}

				eval.AddVariable("__INPUT__", DataType.DT_WSTR);

				try {
					//parse the expression
					eval.ParseExpression(expressionStr);

					//call a test evaluation
					eval.TestEvaluate();
				} catch (Exception ex) {
					err = string.Format("Expression error: {0}", ex.Message);
				}
				return err;
			}
	
			public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, CleanserSettings settings_)
			{
				ErrorInfo[] err = null;

				string	errorText = string.Empty;

				// License states other than NoErrors and NoErrorsDemo first take the result of the
				// DLL check. The three known license failures then replace that text. An empty
				// result lets validation go on.
				if (settings_.LicenseInfo != CleanserSettings.eLicenseTest.NoErrors && settings_.LicenseInfo != CleanserSettings.eLicenseTest.NoErrorsDemo) {
					errorText = settings_.CheckForRequiredDlls();

					if (settings_.LicenseInfo == CleanserSettings.eLicenseTest.LicenseMissing) {
						errorText = "No License Key is installed.";
					}
					else if (settings_.LicenseInfo == CleanserSettings.eLicenseTest.InvalidLicense) {
						errorText = "The current License Key installed is invalid.";
					}
					else if (settings_.LicenseInfo == CleanserSettings.eLicenseTest.LicenseExpired) {
						errorText = "The current License Key installed has expired.";
					}

				}
				if (!string.IsNullOrEmpty(errorText)) {
					err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Load Error", "mmAdvancedConfiguration", errorText, "License load error"));
					return err;
				}

				// Each check below returns as soon as its error is appended, so at most the first
				// problem found is reported. The result is null when everything passes.
				if (Parent.SelectedCleanserField.Count == 0) {
					err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Source Field", "dgCleanseFields", "No columns have been selected for Cleansing", "No columns have been selected"));
					return err;
				}

				string dataPath = settings_.DataFilePath;
				string license = settings_.License;
				foreach (CleanseFieldInfo cField in Parent.SelectedCleanserField) {

					for (int i = 0; i < cField.fieldOperations.Count; i++ ) {
						FieldOperations fieldOper = new FieldOperations(cField.fieldOperations[i]);
						if (fieldOper.useSNRFileTable) {
							// In table mode an empty path or a file that does not exist is an
							// error. It is reported against the regular-expression table control
							// or the text table control, depending on the operation.
							if (string.IsNullOrEmpty(fieldOper.tableFile) || !System.IO.File.Exists(fieldOper.tableFile)) {
								errorText = string.Format("Source Field - {0}, {1} operation, require input table file path is empty.", cField.source, ConvertOperationNameToString(fieldOper.operation));
								if(!System.IO.File.Exists(fieldOper.tableFile))
									errorText = string.Format("Source Field - {0}, {1} operation, require input table file {2} does not exist.", cField.source, ConvertOperationNameToString(fieldOper.operation), fieldOper.tableFile);
								if (fieldOper.operation == eOperations.RegularExpression)
									err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Missing Table File", "edRegexSNRFile", errorText, "No TableFile is present"));
								else
									err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Missing Table File", "edTextSNRFile", errorText, "No TableFile is present"));
								return err;
							}
						}
						// A throwaway ixdaLin is configured like PreExecute does, but without
						// encoding, trigger or options. It is initialized only to surface
						// data-file and license errors at design time, and is disposed on every
						// path.
						QuadeVik.ixdaLin mdControl = new QuadeVik.ixdaLin();
						mdControl.SetLicenseString(license);
						mdControl.SetPathToCleanserDataFiles(dataPath);
						mdControl.SetOperationMode(ConvertToCleanseOperationEnum(fieldOper.operation));
						mdControl.SetFieldDataType(ConvertToCleanseFieldDataTypeEnum(cField.fieldDataType));

						switch (fieldOper.operation) {
							case eOperations.Case:
								mdControl.SetCasingMode(ConvertToCleanseCasingModeEnum(fieldOper.casingMode));
								break;
							case eOperations.Punctuation:
								mdControl.SetPunctuationMode(ConvertToCleansePunctuationModeEnum(fieldOper.punctuationMode));
								break;
							case eOperations.Abbreviation:
								mdControl.SetAbbreviationMode(ConvertToCleanseAbbreviationModeEnum(fieldOper.abbreviationMode));
								break;
							case eOperations.Expression:
								if (String.IsNullOrEmpty(fieldOper.expressionStr)) {
									errorText = String.Format("Source Field - {0},  operation Expression argument is missing", cField.source);
									err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Missing Expression", "edExpressionStr", errorText, "No Expression is present"));
									mdControl.Dispose();
									return err;
								}
								// The expression is test-evaluated against the upstream columns
								// before it is handed to ixdaLin.
								errorText = TestExpression(metaData_, fieldOper.expressionStr);
								if (string.IsNullOrEmpty(errorText))
									mdControl.SetTransformExpression(fieldOper.expressionStr);
								else {
									errorText = string.Format("Source Field - {0} operation Expression, {1}", cField.source, errorText);
									err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Invalid Expression", "edExpressionStr", errorText, "Invalid Operation Expression"));
									mdControl.Dispose();
									return err;
								}
								break;
							case eOperations.SearchReplace:
								// Outside table mode a search string is required. The replace text
								// may be empty.
								if (!fieldOper.useSNRFileTable && String.IsNullOrEmpty(fieldOper.search)) {
									errorText = string.Format("Source Field - {0}, {1} operation, require Search values", cField.source, ConvertOperationNameToString(fieldOper.operation));
									if (String.IsNullOrEmpty(fieldOper.search))
										err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Missing Search", "edTextSearch", errorText, "No Search is present"));
									mdControl.Dispose();
									return err;
								}
								if (fieldOper.useSNRFileTable && !String.IsNullOrEmpty(fieldOper.tableFile))
									mdControl.SetSearchReplaceTable(fieldOper.tableFile);
								else
									mdControl.AddSearchReplace(fieldOper.search, fieldOper.replace);
								break;
							case eOperations.RegularExpression:
								// Same rule as SearchReplace, reported against the
								// regular-expression search control.
								if (!fieldOper.useSNRFileTable && String.IsNullOrEmpty(fieldOper.search)) {
									errorText = string.Format("Source Field - {0}, {1} operation, require regular Search expression input", cField.source, ConvertOperationNameToString(fieldOper.operation));
									err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Missing Search", "edRegexSearch", errorText, "No Search is present"));
									mdControl.Dispose();
									return err;
								}
								if (fieldOper.useSNRFileTable && !String.IsNullOrEmpty(fieldOper.tableFile))
									mdControl.SetRegularExpressionTable(fieldOper.tableFile);
								else
									mdControl.AddRegularExpression(fieldOper.search, fieldOper.replace);
								break;
						}

						// Initialization errors are reported with the field name and spaced
						// operation name, then the loop stops.
						if (mdControl.InitializeDataFiles() != QuadeVik.ixdaLin.ProgramStatus.ErrorNone) {
							errorText = String.Format("Source Field - {0}, {1} operation, {2}", cField.source, ConvertOperationNameToString(fieldOper.operation), mdControl.GetInitializeErrorString());
							err = AppendErrorInfo(err, new ErrorInfo(eErrorType.Error, "Initialization Error", "GetControlData", errorText, "Initialization Error"));
							mdControl.Dispose();
							return err;
						}
						mdControl.Dispose();
						mdControl = null;
					}
				}
				return err;
			}

			private QuadeVik.ixdaLin.FieldDataType ConvertToCleanseFieldDataTypeEnum(eFieldType field)
			{
				// The target member name is built from the local enum name with a prefix and
				// parsed case-insensitively. A local value with no matching target member throws
				// ArgumentException.
				string eName = "DataType" + Enum.GetName(typeof(eFieldType), field);
				return (QuadeVik.ixdaLin.FieldDataType)System.Enum.Parse(typeof(QuadeVik.ixdaLin.FieldDataType), eName, true);
			}

			private QuadeVik.ixdaLin.CasingMode ConvertToCleanseCasingModeEnum(eCasingMode field)
			{
				string eName = "Case" + Enum.GetName(typeof(eCasingMode), field);
				return (QuadeVik.ixdaLin.CasingMode)System.Enum.Parse(typeof(QuadeVik.ixdaLin.CasingMode), eName, true);
			}

			private QuadeVik.ixdaLin.AbbreviationMode ConvertToCleanseAbbreviationModeEnum(eAbbreviationMode field)
			{
				string eName = "Abbreviation" + Enum.GetName(typeof(eAbbreviationMode), field);
				return (QuadeVik.ixdaLin.AbbreviationMode)System.Enum.Parse(typeof(QuadeVik.ixdaLin.AbbreviationMode), eName, true);
			}

			private QuadeVik.ixdaLin.PunctuationMode ConvertToCleansePunctuationModeEnum(ePunctuationMode field)
			{
				string eName = "Punctuation" + Enum.GetName(typeof(ePunctuationMode), field);
				return (QuadeVik.ixdaLin.PunctuationMode)System.Enum.Parse(typeof(QuadeVik.ixdaLin.PunctuationMode), eName, true);
			}

			private QuadeVik.ixdaLin.CleanseOperation ConvertToCleanseOperationEnum(eOperations field)
			{
				// Example: eOperations.SearchReplace maps to "OperationSearchReplace".
				string eName = "Operation" + Enum.GetName(typeof(eOperations), field);
				return (QuadeVik.ixdaLin.CleanseOperation)System.Enum.Parse(typeof(QuadeVik.ixdaLin.CleanseOperation), eName, true);
			}

			private QuadeVik.ixdaLin.CleanseOption ConvertToCleanseOptionEnum(eCleanseOption field)
			{
				// Example: eCleanseOption.CaseSensitive maps to "OptCaseSensitive".
				string eName = "Opt" + Enum.GetName(typeof(eCleanseOption), field);
				return (QuadeVik.ixdaLin.CleanseOption)System.Enum.Parse(typeof(QuadeVik.ixdaLin.CleanseOption), eName, true);
			}

			private string ConvertOperationNameToString(eOperations eName_)
			{
				string eIn = Enum.GetName(typeof(eOperations), eName_);
				System.Text.StringBuilder result = new System.Text.StringBuilder();

				// A space goes before each capital letter and Trim removes the leading one.
				// Example: "RegularExpression" becomes "Regular Expression".
				foreach (char c in eIn) {
					if (char.IsUpper(c))
						result.Append(" ");
					result.Append(c);
				}
				return result.ToString().Trim();
			}

			private object GetValueFromBuffer(PipelineBuffer buffer_, int position_)
			{
				// A negative position or a null cell returns "" rather than null.
				if (position_ >= 0 && buffer_.IsNull(position_) == false) {
					DataType bufferType = buffer_.GetColumnInfo(position_).DataType;
					switch (bufferType) {
						case DataType.DT_NULL:
							return DataType.DT_NULL;
						case DataType.DT_BOOL:
							return buffer_.GetBoolean(position_);
						case DataType.DT_I1:
							return buffer_.GetSByte(position_);
						case DataType.DT_I2:
							return buffer_.GetInt16(position_);
						case DataType.DT_I4:
							return buffer_.GetInt32(position_);
						case DataType.DT_I8:
							return buffer_.GetInt64(position_);
						case DataType.DT_UI1:
							return buffer_.GetByte(position_);
						case DataType.DT_UI2:
							return buffer_.GetUInt16(position_);
						case DataType.DT_UI4:
							return buffer_.GetUInt32(position_);
						case DataType.DT_UI8:
							return buffer_.GetUInt64(position_);
						case DataType.DT_R4:
							return buffer_.GetSingle(position_);
						case DataType.DT_R8:
							return buffer_.GetDouble(position_);
						case DataType.DT_CY:
						case DataType.DT_NUMERIC:
						case DataType.DT_DECIMAL:
							return buffer_.GetDecimal(position_);
						case DataType.DT_DATE:
						case DataType.DT_DBTIMESTAMP:
						case DataType.DT_DBTIMESTAMP2:
						case DataType.DT_FILETIME:
							return buffer_.GetDateTime(position_);
						case DataType.DT_DBDATE:
							return buffer_.GetDate(position_);
						case DataType.DT_DBTIME:
						case DataType.DT_DBTIME2:
							// DT_DBTIME values are added to 0001-01-01 00:00, so a time of 13:45
							// becomes 0001-01-01 13:45. DT_DBTIMESTAMPOFFSET keeps only the
							// DateTime part and drops the offset.
							return (new DateTime(1, 1, 1, 0, 0, 0) + buffer_.GetTime(position_));
						case DataType.DT_DBTIMESTAMPOFFSET:
							return buffer_.GetDateTimeOffset(position_).DateTime;
						case DataType.DT_IMAGE:
						default:
							// DT_IMAGE and any type not listed return 0001-01-01 00:00 instead of
							// the cell's contents.
							return new DateTime(1, 1, 1, 0, 0, 0);
						case DataType.DT_STR:
						case DataType.DT_WSTR:
						case DataType.DT_NTEXT:
						case DataType.DT_TEXT:
							return buffer_.GetString(position_);
					}
				}
				return "";
			}
			#endregion
		}
		#endregion
	}
}
