/*
 * Validates and stores the settings of an SSIS data-flow component in three parts: name parsing,
 * general output options, and the columns passed through unchanged. NameObject.Validate collects
 * ErrorInfo entries in stages. It checks licensing or the web-service customer status depending on
 * processing mode, then test-loads mdName against the data path. Finally it looks for column names
 * reused inside the name settings or in the address, geocode, phone, email and filter settings
 * reached through Parent, and for non-string column types. Options and PassThrough each write or
 * read their own values from component metadata, an XML document or an OLE DB table, then call the
 * base class for the same store. PassThrough needs PreExecute or WSPreExecute to run before rows
 * arrive, because those calls build the column mappings and per-thread row lists.
 */
using System; 
using System.Collections;
using System.Xml;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
 
namespace ValtaLia
{
	public partial class EVCData 
	{
		
		//======================================================
		//     N a m e   O b j e c t
		//======================================================
		public partial class NameObject : MDSSISDataStore
		{
			/// <summary>
			/// Validate labels InputFields[i] with the i-th name of this enum, so the member order
			/// here has to follow the positions in the InputFields array.
			/// </summary>
			public enum eInputFields 
			{
				NInFullName,
				NInCompanyName
			};

			public enum eMiddleNameLogic
			{
				ParseLogic,
				HypenatedLast,
				MiddleName
			};

			/// <summary>
			/// The explicit numbers fix each member's integer value, so reordering the members does
			/// not change it.
			/// </summary>
			public enum eGenderAggressions
			{
				Aggressive = 1,
				Neutral = 2,
				Conservative = 3
			};

			public enum eGenderPopulations
			{
				Male = 1,
				Mixed = 2,
				Female = 3
			};
			
			public enum eNameOrderHints 
			{
				DefinitelyFull = 1,
				VeryLikelyFull = 2,
				ProbablyFull = 3,
				Varying = 4,
				ProbablyInverse = 5,
				VeryLikelyInverse = 6,
				DefinitelyInverse = 7,
				MixedFirstName = 8,
				MixedLastName = 9			
			};

			public enum eSalutationTypes 
			{
				Formal = 0,
				Informal = 1,
				FirstLast = 2,
				Slug = 3,
				Blank = 4
			};

			/// <summary>
			/// Validate labels OutputFields[i] with the i-th name of this enum, so the member order
			/// here has to follow the positions in the OutputFields array.
			/// </summary>
			public enum eOutputFields 
			{
				NOutPrefix1,
				NOutFirst1,
				NOutMiddle1,
				NOutLast1,
				NOutSuffix1,
				NOutGender1,
				NOutPrefix2,
				NOutFirst2,
				NOutMiddle2,
				NOutLast2,
				NOutSuffix2,
				NOutGender2,
				NOutSalutation,
				NOutStdCompanyName
			};

			/// <summary>
			/// Returns null when nothing is wrong, otherwise an array grown one entry at a time by
			/// AppendErrorInfo. Licensing and library failures return at once. The column checks
			/// after them run to the end and collect every clash they find.
			/// </summary>
			public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_)
			{
				mdName TestName = null;
			string FoundField;
			DataType DType;
				ErrorInfo[] Errors = null;

				// A blank first input column means the name settings are not in use, so no check
				// runs and the result is null.
				if (InputFields[0].FieldName == "")
				{
					return Errors;
				}

				// In Dlls mode, the license bitmask has to include the Name flag. Without it, only
				// a warning comes back and nothing else is checked.
				if (settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls)
				{
					if ((settings_.LicensedProducts & EVCSettings.eLicenses.Name) == 0)
					{
						Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Warning, "Advanced Configuration", "edLicense", "Input column(s) have been specified, but Name Object is not licensed.", "Product Not Licensed"));
						return Errors;
					}
				}
				else
				{
					// Outside Dlls mode and outside community mode, the web service is asked about
					// the customer status for the Name service. Any status other than Valid ends
					// validation with an error that carries the service's messages.
					if (! settings_.IsCommunityMode())
					{
						EVCData.WebServiceObject TestService = new EVCData.WebServiceObject(Parent, settings_);
						string rMessages;
						WebServiceObject.eCustomerStatus rCode;

						rCode = TestService.CheckService(EVCData.WebServiceObject.eServices.Name, out rMessages);
			if (rCode != WebServiceObject.eCustomerStatus.Valid)	
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edCustomerId", string.Format("Name Parser Customer ID check failed: {0}", rMessages), "Invalid Customer Id"));
							return Errors;
						}
					}
				}

				// The library is test-loaded only in Dlls mode or community mode. In web-service
				// mode outside community, TestName stays null and the initialization block below
				// is skipped.
				if ((settings_.ProcessingMode == EVCSettings.eProcessingMode.Dlls) || settings_.IsCommunityMode())
				{
					try
					{
						TestName = new mdName();
					}
					catch (Exception ex)
					{
			TestName = null;
						// Any exception thrown while constructing mdName becomes a single error
						// and ends validation.
						Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, string.Format("mdName.dll load error: {0}", ex.Message), "Cannot Load DLL"));
						return Errors;
					}
				}

				if (TestName != null)
				{
					// The license and data path have to be set before InitializeDataFiles, which
					// then checks the data files under settings_.DataPath and exposes a readable
					// error string when it fails.
					TestName.SetLicenseString(mdLicense.DecryptString("mhLRvnxDOww8sBtYesVSDM==g6QfC5Cby6ht0miNS11K9l=="));
					TestName.SetPathToNameFiles(settings_.DataPath);

					if (TestName.InitializeDataFiles() != mdName.eErrorCodes.NoError)
					{
						Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Advanced Configuration", "edDataPath", string.Format("Name Object Initialize error: {0}", TestName.GetInitializeErrorString()), "Cannot Initialize Object"));
			// The test instance is disposed on the failure path as well as after success, so it
			// never outlives validation.
			TestName.Dispose();
						return Errors;
					}

					TestName.Dispose();
					TestName = null;
				}

				// Each pair i<j is compared once, ignoring case, and the error is filed against
				// the later field j. For example, if both inputs hold "Name" and "NAME", one error
				// is raised, labelled with the second enum name. A blank field i is skipped.
				for (int i = 0 ; i < InputFields.Length ; i++)
				{
					for (int j = i+1 ; j < InputFields.Length ; j++)
					{
						if (InputFields[i].FieldName != "")
						{
							if (string.Compare(InputFields[i].FieldName, InputFields[j].FieldName, true) == 0) 
							{
								Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Name", Enum.GetNames(typeof(eInputFields))[j], string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], Enum.GetNames(typeof(eInputFields))[j]), "Duplicate Columns Specified"));
							}				
						}
					}
				}

				// Same pairwise, case-insensitive check across the output columns, with errors
				// filed against the later output.
				for (int i = 0 ; i < OutputFields.Length ; i++)
				{
					for (int j = i+1 ; j < OutputFields.Length ; j++)
					{
						if (OutputFields[i].FieldName != "")
						{
							if (string.Compare(OutputFields[i].FieldName, OutputFields[j].FieldName, true) == 0) 
							{
								Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Name", Enum.GetNames(typeof(eOutputFields))[j], string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], Enum.GetNames(typeof(eOutputFields))[j]), "Duplicate Columns Specified"));
							}				
						}
					}
				}

				// Each non-blank name input is checked against the input and output columns of the
				// Address, GeoCode, Phone, Email and Filter settings on Parent. FoundField returns
				// the name of the clashing field and becomes the field the error points at.
				for (int i = 0 ; i < InputFields.Length ; i++)
				{
					if (InputFields[i].FieldName != "")
					{
			if (Parent.Address.IsInputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Address", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Address.IsOutputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Address", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

				if (Parent.GeoCode.IsInputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "GeoCode", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.GeoCode.IsOutputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "GeoCode", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Phone.IsInputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Phone.IsOutputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			// Phone and Email clashes both report under the same "Phone/Email" tab label.
			if (Parent.Email.IsInputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Email.IsOutputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Filter.IsInputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Output Filter", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Input {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Filter.IsOutputField(InputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Output Filter", FoundField, string.Format("\"{0}\" is being used as an Input {1} and Output {2}.", InputFields[i].FieldName, Enum.GetNames(typeof(eInputFields))[i], FoundField), "Duplicate Columns Specified"));
						}
					}
				}

				// Same cross-check for each non-blank name output against the other settings'
				// inputs and outputs.
				for (int i = 0 ; i < OutputFields.Length ; i++)
				{
					if (OutputFields[i].FieldName != "")
					{
			if (Parent.Address.IsInputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Address", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Address.IsOutputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Address", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.GeoCode.IsInputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "GeoCode", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.GeoCode.IsOutputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "GeoCode", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Phone.IsInputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Phone.IsOutputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Email.IsInputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Email.IsOutputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Phone/Email", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Filter.IsInputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Output Filter", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Input {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}

			if (Parent.Filter.IsOutputField(OutputFields[i].FieldName, out FoundField))
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Output Filter", FoundField, string.Format("\"{0}\" is being used as an Output {1} and Output {2}.", OutputFields[i].FieldName, Enum.GetNames(typeof(eOutputFields))[i], FoundField), "Duplicate Columns Specified"));
						}
					}
				}

				// FieldDataType looks the name up among the columns of the first input. Only a
				// name that is found gets its type checked, so a name missing from the collection
				// raises no error here.
				for (int i = 0 ; i < InputFields.Length ; i++)
				{	
			if (FieldDataType(InputFields[i].FieldName, metaData_.InputCollection[0].InputColumnCollection, out DType))
					{
						// Only the four SSIS string types (DT_WSTR, DT_STR, DT_NTEXT, DT_TEXT) are
						// accepted. Any other type, such as DT_I4, produces an error naming that
						// type.
						if (DType != DataType.DT_WSTR && DType != DataType.DT_STR && DType != DataType.DT_NTEXT && DType != DataType.DT_TEXT)
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Name", Enum.GetNames(typeof(eInputFields))[i], string.Format("Input \"{0}\" has a {1} data type, which does not contain names.", InputFields[i].FieldName, DType.ToString()), "Incorrect Column Data Type"));
						}
					}
				}

				for (int i = 0 ; i < OutputFields.Length ; i++)
				{	
			// Outputs are looked up among the columns of the first output, using the same four
			// accepted string types.
			if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out DType))
					{
						if (DType != DataType.DT_WSTR && DType != DataType.DT_STR && DType != DataType.DT_NTEXT && DType != DataType.DT_TEXT)
						{
							Errors = AppendErrorInfo(Errors, new ErrorInfo(eErrorType.Error, "Name", Enum.GetNames(typeof(eOutputFields))[i], string.Format("Output \"{0}\" has a {1} data type, which cannot store parsed names.", OutputFields[i].FieldName, DType.ToString()), "Incorrect Column Data Type"));
						}
					}
				}

				// Still null if no stage appended anything.
				return Errors;
			}
		}

		//======================================================
		//	  O p t i o n s 
		//======================================================
		public class Options : MDSSISDataStore
		{
			public enum eMailboxOption
			{
				None,
				MailboxValidation
			};
			
			private EVCData Parent;
			/// <summary>
			/// These starting values are what the loaders fall back to, because each loader passes
			/// the field's current value as its default.
			/// </summary>
			public DataType OutputDataType = DataType.DT_STR;
			public DataType OutputLatLongDataType = DataType.DT_STR;
			public bool EmptyResults = true;

			public Options(EVCData parent_)
			{
				Parent = parent_;
			}
			
			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
			{
			IDTSCustomPropertyCollection100 CustomProperties = componentMetaData_.CustomPropertyCollection;

				// Enumerated properties are read as integers and cast back, with the current value
				// cast to int as the default.
				OutputDataType = (DataType)GetEnumeratedPropertyFromMetaData(CustomProperties, "OutputDataType", typeof(DataType), (int)OutputDataType);
				OutputLatLongDataType = (DataType)GetEnumeratedPropertyFromMetaData(CustomProperties, "OutputLatLongDataType", typeof(DataType), (int)OutputDataType);
				EmptyResults = GetBoolPropertyFromMetaData(CustomProperties, "EmptyResults", EmptyResults);

				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}
			
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
			IDTSCustomPropertyCollection100 CustomProperties = componentMetaData_.CustomPropertyCollection;

				// Enum values are stored by name, such as "DT_STR", and the bool as "True" or
				// "False", which is the text ToString produces.
				SetCustomProperty(CustomProperties, "OutputDataType", OutputDataType.ToString());
				SetCustomProperty(CustomProperties, "OutputLatLongDataType", OutputLatLongDataType.ToString());
				SetCustomProperty(CustomProperties, "EmptyResults", EmptyResults.ToString());
			
				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}
			
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
			// Takes the first Options element anywhere in the document, not one under xmlSection_.
			XmlElement xmlOptions = (XmlElement)xmlDoc_.GetElementsByTagName("Options")[0];

				OutputDataType = (DataType)GetEnumerationFromXml(xmlOptions, "OutputDataType", typeof(DataType), (int)OutputDataType);
				OutputLatLongDataType = (DataType)GetEnumerationFromXml(xmlOptions, "OutputLatLongDataType", typeof(DataType), (int)OutputLatLongDataType);
				EmptyResults = GetBoolFromXml(xmlOptions, "EmptyResults", EmptyResults);
			
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}
			
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
			// A new Options element is built and filled, then appended under xmlSection_ before
			// the base class saves.
			XmlElement xmlOptions = xmlDoc_.CreateElement("Options");

				SetStringInXml(xmlDoc_, xmlOptions, "OutputDataType", OutputDataType.ToString());
				SetStringInXml(xmlDoc_, xmlOptions, "OutputLatLongDataType", OutputLatLongDataType.ToString());
				SetStringInXml(xmlDoc_, xmlOptions, "EmptyResults", EmptyResults.ToString());

				xmlSection_.AppendChild(xmlOptions);
			
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Each value is keyed in the table by the setup name, the "Options" section and
				// the value's own name, with the current value as the fallback.
				OutputDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputDataType", typeof(DataType), (int)OutputDataType);
				OutputLatLongDataType = (DataType)GetEnumerationFromDSN(connection_, table_, setup_, "Options", "OutputLatLongDataType", typeof(DataType), (int)OutputLatLongDataType);
				EmptyResults = GetBoolFromDSN(connection_, table_, setup_, "Options", "EmptyResults", EmptyResults);
			
				return base.LoadFromDSN(connection_, table_, setup_);			
			}
			
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Values are written under the same "Options" section and key names that
				// LoadFromDSN reads.
				SetStringInDSN(connection_, table_, setup_, "Options", "OutputDataType", OutputDataType.ToString());
				SetStringInDSN(connection_, table_, setup_, "Options", "OutputLatLongDataType", OutputLatLongDataType.ToString());
				SetStringInDSN(connection_, table_, setup_, "Options", "EmptyResults", EmptyResults.ToString());
			
				return base.SaveToDSN(connection_, table_, setup_);
			}
		}

		//======================================================
		//     P a s s   T h r o u g h
		//======================================================
		public partial class PassThrough : MDSSISDataStore
		{
			/// <summary>
			/// A null array means no pass-through columns are set. Fields are added one at a time
			/// through AddPassThroughField or replaced as a whole by the load methods.
			/// </summary>
			public InputField[] PassThroughFields = null;
			/// <summary>
			/// Sized in PreExecute or WSPreExecute with one column per pass-through field, then
			/// filled by MapPassThroughFieldsFromMetaData.
			/// </summary>
			int[,] OutputMappings;
			EVCData Parent;
			/// <summary>
			/// One list per worker thread, created by WSPreExecute. WSProcessInput appends captured
			/// rows to the list for the calling thread.
			/// </summary>
			ArrayList[] WSBuffer;

			public PassThrough(EVCData parent_)
			{
				Parent = parent_;
			}
			
			public void ClearPassThroughFields()
			{
				PassThroughFields = null;
			}
			
			public void AddPassThroughField(string fieldName_)
			{
			// Grows the array by exactly one slot per call and copies the old entries in front.
			// For example, with 2 fields a 3-slot array is made and the new field lands at index
			// 2. Repeated names are not rejected.
			int Entry = (PassThroughFields == null) ? 0 : PassThroughFields.Length;
			InputField[] TempFields = new InputField[Entry+1];

				if (Entry > 0)
				{
					Array.Copy(PassThroughFields, TempFields, Entry);
				}

				TempFields[Entry] = new InputField(fieldName_);
				PassThroughFields = TempFields;
			}			

			/// <summary>
			/// The match is exact and case-sensitive, unlike the case-insensitive clash checks in
			/// NameObject.Validate.
			/// </summary>
			public bool IsPassThroughField(string fieldName_)
			{
				if (PassThroughFields == null)
				{
					return false;
				}
				
				for (int i = 0 ; i < PassThroughFields.Length ; i++)
				{
					if (PassThroughFields[i].FieldName == fieldName_)
					{
						return true;
					}
				}
				
				return false;
			}

			public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
			{
				// The array is passed by ref so the helper can replace it with the loaded set.
				LoadPassThroughFieldsFromMetaData(componentMetaData_,propertyFields_, ref PassThroughFields);
			
				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}
			
			public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
			{
				// With no fields, nothing is written for them, but the base class save still runs.
				if (PassThroughFields != null)
				{
					SavePassThroughFieldsToMetaData(designtimeComponent_, componentMetaData_, propertyFields_, PassThroughFields, true, "");
				}

				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
			// Takes the first PassThrough element anywhere in the document, whatever xmlSection_
			// is.
			XmlElement xmlPassThrough = (XmlElement)xmlDoc_.GetElementsByTagName("PassThrough")[0];
				LoadPassThroughFieldsFromXml(xmlPassThrough, "Field", ref PassThroughFields);
			
				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}
			
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
			// The PassThrough element is appended even when it holds no fields.
			XmlElement xmlPassThrough = xmlDoc_.CreateElement("PassThrough");
				
				if (PassThroughFields != null)
				{
					SavePassThroughFieldsToXml(xmlDoc_, xmlPassThrough, "Field", PassThroughFields);
				}

				xmlSection_.AppendChild(xmlPassThrough);
			
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Loads from the "PassThrough" section, reading "Field" entries, in the same shape
				// that SaveToDSN writes.
				LoadPassThroughFieldsFromDSN(connection_, table_, setup_, "PassThrough", "Field", ref PassThroughFields);

				return base.LoadFromDSN(connection_, table_, setup_);			
			}
			
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				if (PassThroughFields != null)
				{
					SavePassThroughFieldsToDSN(connection_, table_, setup_, "PassThrough", "Field", PassThroughFields);
				}

				return base.SaveToDSN(connection_, table_, setup_);			
			}

			public bool PreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
			{
				// PassThroughFields has to be non-null here, because its Length sizes the mapping
				// table.
				OutputMappings = new int[4, PassThroughFields.Length];

				// Input columns are mapped first, and the mapped fields are then used to fill
				// OutputMappings.
				MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref PassThroughFields);
				MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, PassThroughFields, ref OutputMappings);

				return true;
			}

			public bool WSPreExecute(EVCSettings settings_, IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_, int nThreads_)
			{
				OutputMappings = new int[4, PassThroughFields.Length];

				MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref PassThroughFields);
				MapPassThroughFieldsFromMetaData(componentMetaData_, bufferManager_, PassThroughFields, ref OutputMappings);

				// One list is made per thread, so the thread_ index later passed to WSProcessInput
				// has to lie in 0 to nThreads_-1.
				WSBuffer = new ArrayList[nThreads_];

				for (int i = 0 ; i < nThreads_ ; i++)
				{
					WSBuffer[i] = new ArrayList();
				}

				return true;
			}
			
			public bool ProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_)
			{
				return true;
			}

			public bool WSProcessInput(IDTSComponentMetaData100 componentMetaData_, int inputID_, PipelineBuffer buffer_, int thread_)
			{
				// Each call captures the current buffer row, limited to the pass-through fields,
				// and appends it to this thread's list. The lists only grow here.
				WSBuffer[thread_].Add(new PassThroughRow(buffer_, PassThroughFields));
				
				return true;
			}
		}
	}
}
