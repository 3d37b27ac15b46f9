using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace TalraZo
{
	/// <summary>
	/// Contains settings for the Email processing object
	/// </summary>
	public partial class GlobalVerifyData : QuadeVik.MDSSISDataStore
	{
		#region member "EmailObject"

		public partial class EmailObject : QuadeVik.MDSSISDataStore
		{
			/// <summary>
			/// Indexed list of input fields
			/// </summary>
			public enum eInputFields
			{
                /// <summary>
                /// Names here are the keys of InputFields and of the stored XML/DSN entries.
                /// ProcessInput strips the "EIn" prefix, so EInEmail becomes the record field
                /// "Email".
                /// </summary>
                EInEmail,
			}

            /// <summary>
            /// Indexed list of output fields
            /// </summary>
            public enum eOutputFields
            {
                /// <summary>
                /// The member order is the index into OutputFields and the second dimension of
                /// OutputMappings. The names are also the keys written to metadata, XML and DSN, so
                /// renaming or reordering changes how stored settings load.
                /// </summary>
                EOutEmailAddress,
                EOutMailboxName,
                EOutDomainName,
                EOutTopLevelDomain,
                EOutTopLevelDomainName,
                EOutDateChecked,
                EOutDeliverabilityConfidenceScore,
                EOutDomainAgeEstimated,
                EOutDomainExpirationDate,
                EOutDomainCreatedDate,
                EOutDomainUpdatedDate,
                EOutDomainEmail,
                EOutDomainOrganization,
                EOutDomainAddress1,
                EOutDomainLocality,
                EOutDomainAdministrativeArea,
                EOutDomainPostalCode,
                EOutDomainCountry,
                EOutDomainCountryCode,
                EOutDomainAvailability,
                EOutDomainPrivateProxy,
                EOutDomainTypeIndicator,
                EOutDomainAuthenticationStatus,
                EOutBreachCount,
                EOutPrivacyFlag,
                EOutMXServer,
                EOutEmailAgeEstimated
            }

            // output field sizes.
            private enum eOutputFieldSize
            {
                /// <summary>
                /// Output column widths, named after eOutputFields with an "sz" prefix.
                /// </summary>
                szEOutDomainName = 50,
                szEOutEmailAddress = 75,
                szEOutMailboxName = 25,
                szEOutTopLevelDomain = 10,
                szEOutTopLevelDomainName = 50,
                szEOutDateChecked = 50,
                szEOutDeliverabilityConfidenceScore = 75,
                szEOutDomainAgeEstimated = 75,
                szEOutDomainExpirationDate = 75,
                szEOutDomainCreatedDate = 75,
                szEOutDomainUpdatedDate = 75,
                szEOutDomainEmail = 75,
                szEOutDomainOrganization = 75,
                szEOutDomainAddress1 = 75,
                szEOutDomainLocality = 75,
                szEOutDomainAdministrativeArea = 75,
                szEOutDomainPostalCode = 75,
                szEOutDomainCountry = 75,
                szEOutDomainCountryCode = 75,
                szEOutDomainAvailability = 75,
                szEOutDomainPrivateProxy = 75,
                szEOutDomainTypeIndicator = 75,
                szEOutDomainAuthenticationStatus = 75,
                szEOutBreachCount = 75,
                szEOutPrivacyFlag = 75,
                szEOutMXServer = 75,
                szEOutEmailAgeEstimated = 75,
            }

			/// <summary>
			/// Loads an OutputField field with data
			/// </summary>
			/// <param name="outCol">SSIS output object</param>
			/// <param name="fldName">Field Name</param>
			/// <returns>True on success</returns>
			public bool LoadOutputFields(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutputColumn100 outCol, string fldName)
			{
				// fldName must be a full eOutputFields name with the "EOut" prefix. Its numeric
				// value is the slot in OutputFields and the field column of OutputMappings.
				int i = (int)Enum.Parse(typeof(eOutputFields), fldName);
				// Enum.Parse throws on an unknown name, so a bad fldName ends in an exception
				// rather than in the false return.
				if (i >= 0)
				{
					OutputFields[i].FieldName = outCol.Name;
					OutputFields[i].DataType = outCol.DataType;
					OutputFields[i].Size = outCol.Length;
					// The selected list holds the full names, as the form and the XML load store them.
					SelectedOutputList.Add(fldName);
					return true;
				}

				return false;
			}

			/// <summary>
			/// Loads setting from VST metadata
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="propertyFields_">Collection of PropertyField objects</param>
			/// <returns>True on success</returns>
			public override bool LoadFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, TalraZo.GlobalVerifyData.EmailObject.PropertyField[] propertyFields_)
			{
				// Passes straight through, so the property fields are handled entirely by the base
				// class.
				return base.LoadFromMetaData(componentMetaData_, propertyFields_);
			}

			/// <summary>
			/// Saves settings to VST metadata
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="designtimeComponent_">VST design time component</param>
			/// <param name="propertyFields_">Collection of PropertyField objects</param>
			/// <returns>True on success</returns>
			public override bool SaveToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSDesigntimeComponent100 designtimeComponent_, TalraZo.GlobalVerifyData.EmailObject.PropertyField[] propertyFields_)
			{
				if (SelectedOutputList.Count > 0)
				{
					// Output columns are written only when at least one output is selected. 65001
					// is the UTF-8 code page passed with the output data type.
					SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, Enum.GetNames(typeof(eOutputFields)), Parent.OutputDataType, 65001);
				}
				return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
			}

			/// <summary>
			/// Loads setting from Xml
			/// </summary>
			/// <param name="xmlDoc_">Xml doc</param>
			/// <param name="xmlSection_">Xml section element</param>
			/// <returns>True on success</returns>
			public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// This takes the first EmailObject element in the whole document, not one under
				// xmlSection_.
				XmlElement element = (XmlElement)xmlDoc_.GetElementsByTagName("EmailObject")[0];

				// Cleared first because Dictionary.Add throws on a key that is already present
				// when settings are loaded again.
				InputFields.Clear();
				foreach (var s in Enum.GetNames(typeof(eInputFields)))
				{
					// An empty value means the input is unmapped, so it is left out of
					// InputFields.
					string value = GetStringFromXml(element, s, "");
					if (value != "")
					{
						InputFields.Add(s, value);
					}
				}

				// The base loader is given the full eOutputFields names. Unlike the address
				// object, no old-name translation is applied to e-mail fields.
				LoadOutputFieldsFromXml(element, OutputFields, Enum.GetNames(typeof(eOutputFields)));

				return base.LoadFromXml(xmlDoc_, xmlSection_);
			}

			/// <summary>
			/// Save setting to Xml
			/// </summary>
			/// <param name="xmlDoc_">Xml doc</param>
			/// <param name="xmlSection_">Xml section element</param>
			/// <returns>True on success</returns>
			public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
			{
				// A new EmailObject element is created on each save and appended to xmlSection_.
				XmlElement nameSpace = xmlDoc_.CreateElement("EmailObject");
				if (InputFields.Count > 0)
				{
					foreach (KeyValuePair<string, string> inp in InputFields)
					{
						SetStringInXml(xmlDoc_, nameSpace, inp.Key, inp.Value);
					}
				}

				if (SelectedOutputList.Count > 0)
				{
					foreach (var fldName in SelectedOutputList)
					{
						// get index of field enum
						int i = (int)Enum.Parse(typeof(eOutputFields), fldName);
						// Each output is stored as "column,type,size", for example "MX,DT_STR,75".
						SetStringInXml(xmlDoc_, nameSpace, fldName, String.Format("{0},{1},{2}", OutputFields[i].FieldName, OutputFields[i].DataType.ToString(), OutputFields[i].Size));
					}
				}

				// A new element is appended on every save, and nothing here removes an earlier
				// one.
				xmlSection_.AppendChild(nameSpace);
				return base.SaveToXml(xmlDoc_, xmlSection_);
			}

			/// <summary>
			/// Loads setting from DSN file
			/// </summary>
			/// <param name="connection_">OleDB connection</param>
			/// <param name="table_">DSN table</param>
			/// <param name="setup_">true for setup</param>
			/// <returns>True on success</returns>
			public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Cleared for the same reason as in LoadFromXml, since a repeated Add of a key
				// would throw.
				InputFields.Clear();
				foreach (var s in Enum.GetNames(typeof(eInputFields)))
				{
					string value = GetStringFromDSN(connection_, table_, setup_, "EmailObject", s, "");
					if (value != "")
					{
						InputFields.Add(s, value);
					}
				}

				// Outputs are read under the full eOutputFields names, the same keys SaveToDSN
				// writes.
				LoadOutputFieldsFromDSN(connection_, table_, setup_, "EmailObject", OutputFields, Enum.GetNames(typeof(eOutputFields)));

				return base.LoadFromDSN(connection_, table_, setup_);
			}

			/// <summary>
			/// Saves setting to DSN file
			/// </summary>
			/// <param name="connection_">OleDB connection</param>
			/// <param name="table_">DSN table</param>
			/// <param name="setup_">true for setup</param>
			/// <returns>True on success</returns>
			public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
			{
				// Only mapped inputs are written. An unmapped input leaves no entry, which
				// LoadFromDSN reads back as the empty default and skips.
				if (InputFields.Count > 0)
				{
					foreach (var inp in InputFields)
					{
						SetStringInDSN(connection_, table_, setup_, "EmailObject", inp.Key, inp.Value);
					}
				}

				if (SelectedOutputList.Count > 0)
				{
					foreach (var fldName in SelectedOutputList)
					{
						// get index of field enum
						int i = (int)Enum.Parse(typeof(eOutputFields), fldName);
						// Uses the same "column,type,size" text as SaveToXml, so both stores hold
						// identical values.
						SetStringInDSN(connection_, table_, setup_, "EmailObject", fldName, String.Format("{0},{1},{2}", OutputFields[i].FieldName, OutputFields[i].DataType.ToString(), OutputFields[i].Size));
					}
				}
				
				return base.SaveToDSN(connection_, table_, setup_);
			}

			/// <summary>
			/// Executed before the SSIS meta data is processed
			/// </summary>
			/// <param name="componentMetaData_">VST metadata</param>
			/// <param name="bufferManager_">VST buffer manager</param>
			/// <returns>Currently no errors are returned</returns>
			public bool PreExecute(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager_)
			{
				// The position map is rebuilt on every run so that buffer positions from an
				// earlier run are not reused.
				FieldPos = new Dictionary<string, int>();
				MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref FieldPos);
				// Runs after the input map is built. This call passes no extras fields, so only
				// eOutputFields slots are mapped.
				MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);				

				return true;
			}
			
			/// <summary>
			/// Adds one RecField per mapped input to record, with the prefix stripped. It returns
			/// false and leaves record unchanged when e-mail processing is off. PreExecute must run
			/// first, or the FieldPos lookup throws KeyNotFoundException.
			/// </summary>
			public bool ProcessInput( Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer buffer_, ref List<RecField> record)
			{
				if (!Parent.ProcessEmail)
				{
					return false;
				}

				foreach (var inp in InputFields)
				{
					int pos = FieldPos[inp.Key];
					record.Add(new RecField(inp.Key.Replace("EIn", ""), GetStringFromBuffer(buffer_, pos)));
				}
				return true;
			}

			/// <summary>
			/// Returns false when e-mail processing is off. Otherwise it returns true, even when no
			/// selected field was found in record.
			/// </summary>
			public bool ProcessOutput(int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_, OutputRecord record)
			{
				if (!Parent.ProcessEmail)
				{
					return false;
				}

				
				foreach (var s in SelectedOutputList)
				{
					// The list holds the full name, used for both the enum lookup and the RecField match.
					string fldName = s;
					int fldNum = (int)Enum.Parse(typeof(eOutputFields), fldName);

                    // Names must match exactly, case included, for example "EOutMXServer".
                    RecField recField = record.OutputFields.Find(item => item.Field.Equals(fldName));
                    // A selected output with no matching result field leaves its buffer column
                    // unchanged.
                    if (recField != null)
                    {
                        // OutputMappings is indexed [output pin, field number] and gives the
                        // column id in outBuffer_.
                        SetStringInBuffer(outBuffer_, OutputMappings[outPin_, fldNum], OutputFields[fldNum], recField.Value);
                    }
                }

				return true;
			}

			/// <summary>
			/// Validate against user errors. The user will not see the problem until runtime.
			/// </summary>
			/// <returns>An array of error messages</returns>
			public new ErrorInfo[] Validate(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
			{
				// null means no problems were found. Callers receive null, not an empty array.
				ErrorInfo[] errors = null;

				if (!Parent.ProcessEmail)
				{
					return errors;
				}

				// Having no selected outputs is only a warning. The run can still proceed.
				if (SelectedOutputList.Count == 0)
				{
					errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldEmailError"), "Email", String.Format(GetLocalizedString("vldOutputWarning"), "Email"), GetLocalizedString("vldOutputWarningt")));
				}

				// make sure input fields are of type DT_STR or DT_WSTR
				Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType;
				foreach(var inp in InputFields)
				{
					// Only inputs whose column is found are checked. The four accepted types are
					// DT_STR, DT_WSTR, DT_TEXT and DT_NTEXT.
					if (FieldDataType(inp.Key, metaData_.InputCollection[0].InputColumnCollection, out dataType) &&
						dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR && dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR &&
						dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT && dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT)
					{
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldEmailError"), inp.Key, String.Format(GetLocalizedString("vldInputDTError"), inp.Key, dataType.ToString()), GetLocalizedString("vldInputDTErrort")));
					}
				}
				
				// make sure output fields are of type  DT_STR or DT_WSTR

				for (int i = 0; i < OutputFields.Length; i++)
				{
					// check type
					if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out dataType) &&
						dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR && dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_WSTR &&
						dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_NTEXT && dataType != Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_TEXT)
					{
						// This reports the enum name at index i, which lines up because
						// OutputFields follows eOutputFields order.
						errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldEmailError"), Enum.GetNames(typeof(eOutputFields))[i], String.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, dataType.ToString()), GetLocalizedString("vldOutputError2t")));
					}
				}

				return errors;
			}

		}
        #endregion
	}
}
