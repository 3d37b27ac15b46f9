/*
 * Connects the name fields of a data-flow component to pipeline columns, and carries their column
 * settings between component metadata, XML and a database setup table. InputFields ties input
 * usage names to column names. OutputFields holds one slot per eOutputFields value, filled at
 * design time by LoadOutputFields and the load methods. PreExecute must run before rows arrive,
 * because it builds FieldPos and OutputMappings. ProcessInput then uses them to read name columns
 * into a record, and ProcessOutput uses them to copy result parts back into output buffers. All
 * row and validation work is skipped when the parent's ProcessName flag is off.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;

using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Design;

using QuadeVik;

namespace TalraZo
{
    public partial class GlobalVerifyData : MDSSISDataStore
    { 
        public class NameObject : MDSSISDataStore
        {
            /// <summary>
            /// The member names are the keys of InputFields and the setting names in XML and the
            /// DSN table; ProcessInput strips the "NIn" prefix from every one except NInCountry.
            /// </summary>
            public enum eInputFields { NInFullName, NInCompany, NInCountry };
            /// <summary>
            /// Values run 0 to 16 in declaration order and index OutputFields and the second
            /// dimension of OutputMappings directly, so reordering shifts every stored slot; the
            /// members ending in 2 repeat the eight name parts that follow NOutCompany.
            /// </summary>
            public enum eOutputFields { NOutCompany, NOutNamePrefix, NOutNameFirst, NOutNameMiddle, NOutNameLast, NOutNameSuffix, NOutGender, NOutNameNickName, NOutNameProfTitle, NOutNamePrefix2, NOutNameFirst2, NOutNameMiddle2, NOutNameLast2, NOutNameSuffix2, NOutGender2, NOutNameNickName2, NOutNameProfTitle2 };

            /// <summary>
            /// Blank is pinned to 5 while the first four take 0 to 3, so no member has the value 4.
            /// </summary>
            public enum eSalutationTypes { Formal, Informal, FirstLast, Slug, Blank = 5 };
            /// <summary>
            /// Each name is "sz" plus an eOutputFields name and gives that column's starting width;
            /// the constructor pairs them by stripping "sz", so every output member needs a
            /// matching entry here.
            /// </summary>
            private enum eOutputFieldSize { szNOutCompany = 128, szNOutNamePrefix = 20, szNOutNameFirst = 35, szNOutNameMiddle = 20, szNOutNameLast = 35, szNOutNameSuffix = 20, szNOutGender = 1, szNOutNameNickName = 35, szNOutNameProfTitle = 35, 
                                            szNOutNamePrefix2 = 20, szNOutNameFirst2 = 35, szNOutNameMiddle2 = 20, szNOutNameLast2 = 35, szNOutNameSuffix2 = 20, szNOutGender2 = 1, szNOutNameNickName2 = 35, szNOutNameProfTitle2 = 35 };
            //NameObject Gender Consts
            public enum eGenderAggressions { Aggressive = 1, Neutral = 2, Conservative = 3 };
            public enum eGenderPopulations { Male = 1, Mixed = 2, Female = 3 };
            //NameObject
            public Dictionary<string, string> InputFields;
            /// <summary>
            /// One slot per eOutputFields value, holding column name, data type and size.
            /// </summary>
            public OutputField[] OutputFields;
            /// <summary>
            /// Names of the eOutputFields members mapped to real columns; saving and row output
            /// walk only these, while OutputFields keeps a slot for every member.
            /// </summary>
            public List<string> SelectedOutputList;
            /// <summary>
            /// Built in PreExecute and read in ProcessInput to turn a usage name into a buffer
            /// column position.
            /// </summary>
            private Dictionary<string, int> FieldPos;
            /// <summary>
            /// The first index is the output pin passed to ProcessOutput, so pins 0 to 4 fit;
            /// PreExecute refills it by reference.
            /// </summary>
            private int[,] OutputMappings;//should map the enum order of eOutputFields to the corresponding position in the output buffer array
            /// <summary>
            /// Supplies the ProcessName switch checked before any row work and the OutputDataType
            /// used when saving metadata.
            /// </summary>
            private GlobalVerifyData Parent;
            public bool FirstNameCorrection;

            public NameObject(GlobalVerifyData parent_) : base()
            {
                InitializeLocalizedResources(typeof(TalriRex.Resources.GlobalVerifyLoc));
                Parent = parent_;
                InputFields = new Dictionary<string, string>();

                // Turns eOutputFieldSize into name-to-width pairs, e.g. "szNOutNameFirst" becomes
                // key "NOutNameFirst" with width 35.
                Dictionary<string, int> sizeLookup = new Dictionary<string, int>();
                foreach (string s in Enum.GetNames(typeof(eOutputFieldSize)))
                {
                    string key = s.Replace("sz", "");
                    sizeLookup.Add(key, (int)Enum.Parse(typeof(eOutputFieldSize), s));
                }

                // eOutputFields has 17 members, giving 17 slots and a 5 by 17 mapping table.
                int iEnum = Enum.GetNames(typeof(eOutputFields)).Length;
                OutputFields = new OutputField[iEnum];
                OutputMappings = new int[5, iEnum];

                for (int i = 0; i < iEnum; i++)
                {
                    // Lookup by value i works because eOutputFields sets no explicit values, so
                    // its names fill 0 to 16 in order; a member without a size entry makes the
                    // dictionary lookup throw.
                    string crtField = Enum.GetName(typeof(eOutputFields), i);
                    int size = sizeLookup[crtField];

                    // Every slot starts as a non-Unicode string of its listed width, e.g.
                    // NOutGender at 1 and NOutCompany at 128, until loaded column settings replace
                    // it.
                    OutputFields[i] = new OutputField(DataType.DT_STR, size);
                }
            }
            public void ChangeCharacterFieldType(DataType dataType_)
            {
                ChangeFieldTypes(OutputFields, dataType_);
            }
            /// <summary>
            /// Reverse lookup from a column name to the usage it fills, compared without regard to
            /// case; e.g. column "fullname" mapped under NInFullName yields usage_ "NInFullName".
            /// The first match in dictionary order wins, and usage_ is empty when nothing matches.
            /// </summary>
            public bool IsInputField(string field_, out string usage_)
            {
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> pair in InputFields)
                    {
                        if (string.Compare(pair.Value, field_, true) == 0)
                        {
                            usage_ = pair.Key;
                            return true;
                        }
                    }
                }

                usage_ = "";
                return false;
            }
            public bool IsOutputField(string field_, out string usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }
            /// <summary>
            /// fldName must exactly match an eOutputFields member name, since Enum.Parse here is
            /// case-sensitive and throws on an unknown name. The slot takes the column's name, type
            /// and length, and each call appends fldName to SelectedOutputList, so repeated calls
            /// add duplicates.
            /// </summary>
            public bool LoadOutputFields(IDTSOutputColumn100 outCol, string fldName)
            {
                int iPos = (int)Enum.Parse(typeof(eOutputFields), fldName);
                if (iPos < 0)
                {
                    return false;
                }
                else
                {
                    OutputFields[iPos].FieldName = outCol.Name;
                    OutputFields[iPos].DataType = outCol.DataType;
                    OutputFields[iPos].Size = outCol.Length;
                    // The list holds full names such as "NOutNameLast", as the form stores them.
                    SelectedOutputList.Add(fldName);
                    return true;
                }
            }
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }
            /// <summary>
            /// Output columns reach the metadata only when at least one was selected; all slots are
            /// then passed with their enum names, the parent's OutputDataType and code page 65001,
            /// which is UTF-8.
            /// </summary>
            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                //OUTPUT FIELDS
                if (SelectedOutputList.Count > 0)
                {
                    string[] eOutputFieldsNames = Enum.GetNames(typeof(eOutputFields));
                    SaveOutputFieldsToMetaData(componentMetaData_, OutputFields, eOutputFieldsNames, Parent.OutputDataType, 65001);
                }

                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }
            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Searches the whole document for the first NameObject element instead of looking
                // inside xmlSection_.
                XmlElement fname = (XmlElement)xmlDoc_.GetElementsByTagName("NameObject")[0];

                //INPUT FIELDS
                InputFields.Clear();
                // Blank settings are left out, so an unmapped input stays absent from InputFields;
                // ProcessInput relies on this to supply a default country.
                foreach (string s in Enum.GetNames(typeof(eInputFields)))
                {
                    string sField = GetStringFromXml(fname, s, "");
                    if (sField != "")
                    {
                        InputFields.Add(s, sField);
                    }
                }

                //OUTPUT FIELDS
                string[] eOutputFieldsNames = Enum.GetNames(typeof(eOutputFields));
                // Reads every eOutputFields name, while SaveToXml writes only the selected ones.
                LoadOutputFieldsFromXml(fname, OutputFields, eOutputFieldsNames);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }
            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Built fresh and appended to xmlSection_ only after all settings are written into
                // it.
                XmlElement fname = xmlDoc_.CreateElement("NameObject");

                //INPUT FIELDS
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> pair in InputFields)
                    {
                        SetStringInXml(xmlDoc_, fname, pair.Key, pair.Value);
                    }
                }

                //OUTPUT FIELDS
                if (SelectedOutputList.Count > 0)
                {
                    foreach (string s in SelectedOutputList)
                    {
                        int iPos = (int)Enum.Parse(typeof(eOutputFields), s);
                        // Each selected output is stored as "column,type,size", e.g.
                        // "LastName,DT_STR,35" under NOutNameLast.
                        SetStringInXml(xmlDoc_, fname, s, string.Format("{0},{1},{2}", OutputFields[iPos].FieldName, OutputFields[iPos].DataType.ToString(), OutputFields[iPos].Size));
                    }
                }

                xmlSection_.AppendChild(fname);

                return base.SaveToXml(xmlDoc_, xmlSection_);
            }
            public override bool LoadFromDSN(OleDbConnection connection_, string table_, string setup_)
            {
                //INPUT FIELDS
                InputFields.Clear();
                foreach (string s in Enum.GetNames(typeof(eInputFields)))
                {
                    // As in the XML load, values come from the "NameObject" group of the setup
                    // row, and blanks are dropped.
                    string sField = GetStringFromDSN(connection_, table_, setup_, "NameObject", s, "");
                    if (sField != "")
                    {
                        InputFields.Add(s, sField);
                    }
                }

                //OUTPUT FIELDS
                string[] eOutputFieldsNames = Enum.GetNames(typeof(eOutputFields));
                LoadOutputFieldsFromDSN(connection_, table_, setup_, "NameObject", OutputFields, eOutputFieldsNames);

                return base.LoadFromDSN(connection_, table_, setup_);
            }
            public override bool SaveToDSN(OleDbConnection connection_, string table_, string setup_)
            {
                //INPUT FIELDS
                if (InputFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> pair in InputFields)
                    {
                        SetStringInDSN(connection_, table_, setup_, "NameObject", pair.Key, pair.Value);
                    }
                }

                //OUTPUT FIELDS
                if (SelectedOutputList.Count > 0)
                {
                    foreach (string s in SelectedOutputList)
                    {
                        int iPos = (int)Enum.Parse(typeof(eOutputFields), s);
                        // Uses the same "column,type,size" text as SaveToXml, stored under the
                        // member name.
                        SetStringInDSN(connection_, table_, setup_, "NameObject", s, string.Format("{0},{1},{2}", OutputFields[iPos].FieldName, OutputFields[iPos].DataType.ToString(), OutputFields[iPos].Size));
                    }
                }

                return base.SaveToDSN(connection_, table_, setup_);
            }
            /// <summary>
            /// Must run before ProcessInput and ProcessOutput, which index FieldPos and
            /// OutputMappings; FieldPos is rebuilt on each call, so positions from an earlier run
            /// do not linger.
            /// </summary>
            public bool PreExecute(IDTSComponentMetaData100 componentMetaData_, IDTSBufferManager100 bufferManager_)
            {
                FieldPos = new Dictionary<string, int>();
                MapInputFieldsFromMetaData(componentMetaData_, bufferManager_, ref FieldPos);
                MapOutputFieldsFromMetaData(componentMetaData_, bufferManager_, OutputFields, ref OutputMappings);
                return true;
            }
            public bool ProcessInput(PipelineBuffer buffer_, ref List<RecField> record)
            {
                // When name processing is off, record is left untouched and false tells the caller
                // that nothing was added.
                if (!Parent.ProcessName)
                {
                    return false;
                }
                else
                {
                    // Guarantees a country in every record: with no country column mapped, "USA"
                    // is added under NInCountry.
                    if (!InputFields.ContainsKey("NInCountry"))
                    {
                        record.Add(new RecField("NInCountry", "USA"));
                    }
                    foreach (KeyValuePair<string, string> p in InputFields)
                    {
                        // FieldPos must hold every key of InputFields, because a missing key makes
                        // the dictionary indexer throw.
                        int iPos = FieldPos[p.Key];
                        string sData = GetStringFromBuffer(buffer_, iPos);
                        // Country keeps its full "NIn" name and becomes "USA" when blank; every
                        // other field loses the prefix, e.g. NInFullName becomes "FullName".
                        if (p.Key.Equals("NInCountry"))
                        {
                            if (string.IsNullOrEmpty(sData))
                            {
                                record.Add(new RecField(p.Key, "USA"));
                            }
                            else
                            {
                                record.Add(new RecField(p.Key, sData));
                            }
                        }
                        else
                        {
                            record.Add(new RecField(p.Key.Replace("NIn", ""), sData));
                        }
                    }
                    return true;
                }
            }
            public bool ProcessOutput(int outPin_, PipelineBuffer outBuffer_, OutputRecord record)
            {
                if (!Parent.ProcessName)
                {
                    return false;
                }
                else
                {
                    // Only selected outputs are written; e.g. "NOutNameLast" parses to 4, takes
                    // its value from the record field named exactly "NOutNameLast", and lands in
                    // column OutputMappings[outPin_, 4].
                    foreach (string s in SelectedOutputList)
                    {
                        // Entries in SelectedOutputList are the full names used for the enum
                        // lookup and the match on the result record.
                        string field = s;
                        int iPos = (int)Enum.Parse(typeof(eOutputFields), field);
                        RecField rf = record.OutputFields.Find((item) => { return item.Field.Equals(field); });
                        // A part missing from the result record leaves its output column unset.
                        if (rf != null)
                        {
                            SetStringInBuffer(outBuffer_, OutputMappings[outPin_, iPos], OutputFields[iPos], rf.Value);
                        }
                    }
                    return true;
                }
            }
            public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, GlobalVerifySettings settings_)
            {
                // Stays null when nothing is found or name processing is off, so callers get null
                // rather than an empty array; AppendErrorInfo returns the grown array.
                ErrorInfo[] errors = null;

                if (!Parent.ProcessName)
                {
                    return errors;
                }

                //verify that at least one output column has been selected
                if (SelectedOutputList.Count == 0)
                {
                    // Having no output selected is only a warning and does not block the
                    // component.
                    errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Warning, GetLocalizedString("vldNameError"), "Name", string.Format(GetLocalizedString("vldOutputWarning"), "Name"), GetLocalizedString("vldOutputWarningt")));
                }

                DataType DT;

                //input field type validation
                foreach (KeyValuePair<string, string> pair in InputFields)
                {
                    if (FieldDataType(pair.Key, metaData_.InputCollection[0].InputColumnCollection, out DT))
                    {
                        // Only the text types DT_NTEXT, DT_STR, DT_WSTR and DT_TEXT pass; any
                        // other type on a mapped input is an error that names the usage key.
                        if (DT != DataType.DT_NTEXT && DT != DataType.DT_STR && DT != DataType.DT_WSTR && DT != DataType.DT_TEXT && DT != DataType.DT_WSTR)
                        {
                            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldNameError"), pair.Key, string.Format(GetLocalizedString("vldInputDTError"), pair.Key, DT.ToString()), GetLocalizedString("vldInputDTErrort")));
                        }
                    }
                }

                //output field type validation
                for (int i = 0; i < OutputFields.Length; i++)
                {
                    // Checks every slot by column name, not just the selected ones; the error
                    // reports the enum name at the same index, e.g. index 4 reports
                    // "NOutNameLast".
                    if (FieldDataType(OutputFields[i].FieldName, metaData_.OutputCollection[0].OutputColumnCollection, out DT))
                    {
                        if (DT != DataType.DT_NTEXT && DT != DataType.DT_STR && DT != DataType.DT_WSTR && DT != DataType.DT_TEXT && DT != DataType.DT_WSTR)
                        {
                            errors = AppendErrorInfo(errors, new ErrorInfo(eErrorType.Error, GetLocalizedString("vldNameError"), Enum.GetNames(typeof(eOutputFields))[i], string.Format(GetLocalizedString("vldOutputError2"), OutputFields[i].FieldName, DT.ToString()), GetLocalizedString("vldOutputError2t")));
                        }
                    }
                }

                return errors;
            }
        }

        public partial class AddressObject : MDSSISDataStore
        {
            /// <summary>
            /// Members take implicit values in declaration order, from 0 for OutFormattedAddress up
            /// to 55 for OutCensusKey.
            /// </summary>
            public enum eOutputFields {  OutFormattedAddress,
                                         OutOrganization,
                                         OutAddressLine1,
                                         OutAddressLine2,
                                         OutAddressLine3,
                                         OutAddressLine4,
                                         OutAddressLine5,
                                         OutAddressLine6,
                                         OutAddressLine7,
                                         OutAddressLine8,
                                         OutSubPremises,
                                         OutDoubleDependentLocality,
                                         OutDependentLocality,
                                         OutLocality,
                                         OutSubAdministrativeArea,
                                         OutAdministrativeArea,
                                         OutPostalCode,
                                         OutSubNationalArea,
                                         OutCountryName,
                                         OutCountryISO3166_1_Alpha2,
                                         OutCountryISO3166_1_Alpha3,
                                         OutCountryISO3166_1_Numeric,
                                         OutCountrySubdivisionCode,
                                         OutAddressType,
                                         OutAddressKey,
                                         OutBuilding,
                                         OutPremisesType,
                                         OutPremisesNumber,
                                         OutSubPremisesType,
                                         OutSubPremisesNumber,
                                         OutThoroughfare,
                                         OutThoroughfarePreDirection,
                                         OutThoroughfareLeadingType,
                                         OutThoroughfareName,
                                         OutThoroughfareTrailingType,
                                         OutThoroughfarePostDirection,
                                         OutDependentThoroughfare,
                                         OutDependentThoroughfarePreDirection,
                                         OutDependentThoroughfareLeadingType,
                                         OutDependentThoroughfareName,
                                         OutDependentThoroughfareTrailingType,
                                         OutDependentThoroughfarePostDirection,
                                         OutPostBox,
                                         OutLatitude,
                                         OutLongitude,
                                         OutNorviraAddressKey,
                                         OutNorviraAddressKeyBase,
                                         OutDeliveryIndicator,
                                         OutDeliveryPointSuffix,
                                         OutPostalCodeType,
                                         OutPostOfficeLocation,
                                         OutSubPremiseLevel,
                                         OutSubBuilding,
                                         OutUTC,
                                         OutDST,
                                         OutCensusKey };
        }
    }
}
