/*
 * Supports duplicate matching and pass-through of columns for the MatchUP data store. DupeRecord
 * objects sort by a tab-separated rank string, using survivorship settings taken from their
 * MatchUPObject. MapField entries round-trip as "field,type" text, and static tables hold
 * confidence scores and deductions. PassThrough keeps its chosen input columns out of the matching
 * process by writing each row to a temporary binary file, returning the byte offset, and later
 * reading that offset back into output buffers. Calls must follow the order PreExecute,
 * ProcessInput per row, ProcessOutput per row sent, then PostExecute, because only PreExecute
 * opens the file and resolves column positions. PassThrough and Filtering both load and save their
 * settings as component metadata, XML and DSN rows.
 */
namespace ZensaNo
{
    public partial class MatchUPData
    {
        public partial class MatchUPObject : QuadeVik.MDSSISDataStore
        {
            /// <summary>
            /// PassThrough.PreExecute sizes the rows of OutputMappings from
            /// OutSurvivorshipDiagnostic, the last member, plus one (5 as listed). Adding a member
            /// after it without changing that expression leaves the size unchanged.
            /// </summary>
            public enum eOutputFields
            {
                OutResultCodes,
                OutDupeGroup,
                OutDupeCount,
                OutMatchcodeKey,
                OutSurvivorshipDiagnostic
            }
            public enum eLookupBehavior
            {
                Suppress,
                Intersect
            }
            /// <summary>
            /// Each member's integer value is used as an index into GRAlgorithmEnabled in
            /// DupeRecord.CompareTo, so reordering or inserting members changes which enabled flag
            /// belongs to which algorithm.
            /// </summary>
            public enum eGRAlgorithm
            {
                LastUpdated,
                MostComplete,
                QualityScore,
                CustomExpression
            }
            /// <summary>
            /// Applied to the LastUpdated rank part: Ascending keeps the raw text comparison, and
            /// Descending negates it so the higher value sorts first.
            /// </summary>
            public enum eGRSortOrder
            {
                Ascending,
                Descending
            }
            public enum eGRQualityRules
            {
                Data,
                Address,
                Name,
                Phone,
                Email,
                GeoCode
            }
            public enum eRecordType
            {
                Source,
                Lookup
            }
            /// <summary>
            /// One candidate row in a duplicate group, sorted by Rank. Rank holds one tab-separated
            /// part per enabled algorithm, in GRAlgorithmOrder order, and Key, Offset and
            /// Combinations are carried along for the caller.
            /// </summary>
            public class DupeRecord : System.IComparable
            {
                /// <summary>
                /// Bit flags, so one record can hold several states at once; for example HasDupe |
                /// Suppressor is 0x28, and None (0) means no flag is set.
                /// </summary>
                [System.Flags]
                public enum eStatus
                {
                    None = 0x0,
                    Suppressed = 0x1,
                    Intersected = 0x2,
                    Unique = 0x4,
                    HasDupe = 0x8,
                    IsDupe = 0x10,
                    Suppressor = 0x20,
                    Intersector = 0x40,
                    SurvivorContributor = 0x80
                }
                public string Key;
                public QuadeVik.mdReadWrite.MatchcodeCombination Combinations;
                public long Offset;
                public eRecordType RecordType;
                public eStatus Status;
                /// <summary>
                /// Declared as object, but CompareTo casts any non-null Rank to string, so a rank
                /// of another type makes comparison throw InvalidCastException.
                /// </summary>
                public object Rank;
                private eGRAlgorithm[] GRAlgorithmOrder;
                private bool[] GRAlgorithmEnabled;
                private eGRSortOrder GRLastUpdatedOrder;
                private QuadeVik.MDExpressionBuilderForm.eOrder GRCustomOrder;
                private object typeGRCustomExpression;
                public string OutputDiagnostic = "";
                /// <summary>
                /// Takes the parent's survivorship settings as they stand at construction, so
                /// CompareTo can order records without a reference back to the parent.
                /// </summary>
                public DupeRecord(MatchUPObject parent_, string key_, QuadeVik.mdReadWrite.MatchcodeCombination combinations_, object rank_, long offset_, eRecordType recordType_)
                {
                    GRAlgorithmOrder = parent_.GRAlgorithmOrder;
                    GRAlgorithmEnabled = parent_.GRAlgorithmEnabled;
                    GRLastUpdatedOrder = parent_.GRLastUpdatedOrder;
                    GRCustomOrder = parent_.GRCustomOrder;
                    typeGRCustomExpression = parent_.typeGRCustomExpression;
                    this.Key = key_;
                    this.Combinations = combinations_;
                    this.Rank = rank_;
                    this.Offset = offset_;
                    this.RecordType = recordType_;
                }
                /// <summary>
                /// The first enabled algorithm whose rank parts differ decides the order, and later
                /// parts act only as tie-breakers. Returns 0 only when every enabled part matches.
                /// In an ascending sort a positive result places this record after the other.
                /// </summary>
                public int CompareTo(object obj)
                {
                    // A null argument counts as smaller than any record, so this record sorts
                    // after it.
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        object Compare = ((DupeRecord)obj).Rank;
                        // A record without a Rank sorts after one that has a Rank; when both are
                        // null this still returns 1, not 0.
                        if (this.Rank == null)
                        {
                            return 1;
                        }
                        else if (Compare == null)
                        {
                            return -1;
                        }
                        else
                        {
                            // Each enabled algorithm consumes the next part, so both rank strings
                            // need at least as many tab-separated parts as there are enabled
                            // algorithms, or the indexing below throws.
                            string[] thisParts = ((string)this.Rank).Split('\t');
                            string[] comparisonParts = ((string)Compare).Split('\t');
                            int idx = 0;
                            // Walks the algorithms in priority order, and idx advances only for
                            // enabled ones. Example: order [QualityScore, LastUpdated,
                            // MostComplete] with only QualityScore and MostComplete enabled reads
                            // part 0 for QualityScore and part 1 for MostComplete.
                            for (int algoIdx = 0; algoIdx < GRAlgorithmOrder.Length; algoIdx++)
                            {
                                if (GRAlgorithmEnabled[(int)GRAlgorithmOrder[algoIdx]])
                                {
                                    // Plain string comparison, so numbers compare as text: "10"
                                    // against "9" gives a negative result because '1' sorts before
                                    // '9'. Only the CustomExpression case parses the parts again
                                    // as numbers.
                                    int result = thisParts[idx].CompareTo(comparisonParts[idx]);
                                    idx++;
                                    if (result != 0)
                                    {
                                        // Turns the raw text comparison into a sort direction for
                                        // the algorithm that found the difference.
                                        switch (GRAlgorithmOrder[algoIdx])
                                        {
                                            case eGRAlgorithm.LastUpdated:
                                                // Ascending returns the text result unchanged, so
                                                // the lower value comes first; otherwise it is
                                                // negated and the higher value comes first.
                                                if (GRLastUpdatedOrder == eGRSortOrder.Ascending) return result;
                                                else return -result;
                                            case eGRAlgorithm.MostComplete:
                                            // Both always negate. With parts "7" and "9", the text
                                            // comparison is negative, negation makes it positive,
                                            // and the "9" record sorts ahead.
                                            case eGRAlgorithm.QualityScore:
                                                return -result;
                                            case eGRAlgorithm.CustomExpression:
                                                // typeGRCustomExpression is used only for its
                                                // runtime type, which chooses how the two parts are
                                                // parsed before the sign is taken. Any other type
                                                // keeps the string result.
                                                if (typeGRCustomExpression.GetType() == typeof(long))
                                                {
                                                    // Parsing avoids text order: parts "10" and "9" give
                                                    // 10 - 9 = 1, so result becomes 1 where the string
                                                    // comparison was negative. Any difference that is
                                                    // not above zero maps to -1.
                                                    long expResult = (long.Parse(thisParts[idx - 1]) - long.Parse(comparisonParts[idx - 1]));
                                                    result = (expResult > 0) ? 1 : -1;
                                                }
                                                else if (typeGRCustomExpression.GetType() == typeof(ulong))
                                                {
                                                    long expResult = (long)(ulong.Parse(thisParts[idx - 1]) - ulong.Parse(comparisonParts[idx - 1]));
                                                    result = (expResult > 0) ? 1 : -1;
                                                }
                                                else if (typeGRCustomExpression.GetType() == typeof(double))
                                                {
                                                    double expResult = (double.Parse(thisParts[idx - 1]) - double.Parse(comparisonParts[idx - 1]));
                                                    result = (expResult > 0) ? 1 : -1;
                                                }
                                                else if (typeGRCustomExpression.GetType() == typeof(decimal))
                                                {
                                                    decimal expResult = decimal.Parse(thisParts[idx - 1]) - decimal.Parse(comparisonParts[idx - 1]);
                                                    result = (expResult > 0) ? 1 : -1;
                                                }
                                                else if (typeGRCustomExpression.GetType() == typeof(bool))
                                                {
                                                    // For bool the text result is kept but reversed:
                                                    // "True" against "False" compares positive, becomes
                                                    // negative, and with Ascending order the True record
                                                    // sorts first.
                                                    result = -result;
                                                }
                                                // The configured custom order is applied last, after
                                                // any parsing by type.
                                                if (GRCustomOrder == QuadeVik.MDExpressionBuilderForm.eOrder.Ascending) return result;
                                                else return -result;
                                        }
                                    }
                                }
                            }
                            // Reached when every enabled part is equal or no algorithm is enabled,
                            // so the two records tie.
                            return 0;
                        }
                    }
                }
            }
            private struct ConfidenceScore
            {
                public string ResultCode;
                public double Score;
                public bool UseDeductions;
                public ConfidenceScore(string resultCode, double score, bool useDeductions)
                {
                    ResultCode = resultCode;
                    Score = score;
                    UseDeductions = useDeductions;
                }
            }
            private struct ConfidenceDeduction
            {
                public string ResultCode;
                public double Deduction;
                public ConfidenceDeduction(string resultCode, double deduction)
                {
                    ResultCode = resultCode;
                    Deduction = deduction;
                }
            }
            /// <summary>
            /// Pairs an input column name with a matchcode data type. Pos starts at -1 until it is
            /// set elsewhere.
            /// </summary>
            public class MapField
            {
                public string InputField = "";
                public QuadeVik.mdMatchcode.MatchcodeMapping DataType = QuadeVik.mdMatchcode.MatchcodeMapping.General;
                public int Pos = -1;
                public MapField(string inputField_, QuadeVik.mdMatchcode.MatchcodeMapping dataType_)
                {
                    this.InputField = inputField_;
                    this.DataType = dataType_;
                }
                /// <summary>
                /// Reads the "InputField,DataType" form written by SaveString. InputField is
                /// assigned before the enum parse, so "City" without a comma keeps InputField
                /// "City" and DataType General once the index exception is swallowed. An unknown
                /// type name also leaves General, Enum.Parse here is case-sensitive, and parts
                /// after the second are ignored.
                /// </summary>
                public MapField(string value_)
                {
                    string[] parts = value_.Split(',');
                    try
                    {
                        this.InputField = parts[0];
                        this.DataType = (QuadeVik.mdMatchcode.MatchcodeMapping)System.Enum.Parse(typeof(QuadeVik.mdMatchcode.MatchcodeMapping), parts[1]);
                    }
                    catch (System.Exception)
                    {
                        // Do nothing
                    }
                }
                /// <summary>
                /// Writes the field name and enum name in the form the string constructor reads
                /// back. When the formatted text is exactly ",0" it returns an empty string
                /// instead.
                /// </summary>
                public string SaveString()
                {
                    string value = string.Format(@"{0},{1}", this.InputField, DataType.ToString());
                    return (value != ",0") ? value : "";
                }
            }
            /// <summary>
            /// Result codes with base scores, grouped into rows. This table and
            /// ConfidenceDeductions each have six rows, the same as the member count of
            /// eGRQualityRules, and the first row of each is empty.
            /// </summary>
            private static MatchUPData.MatchUPObject.ConfidenceScore[][] ConfidenceScores = new MatchUPData.MatchUPObject.ConfidenceScore[][] {
				new MatchUPData.MatchUPObject.ConfidenceScore[0],
				new MatchUPData.MatchUPObject.ConfidenceScore[] {
					new MatchUPData.MatchUPObject.ConfidenceScore("AV25",1.0, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("AV24",0.9, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("AV23",0.8, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("AV22",0.6, false),
					new MatchUPData.MatchUPObject.ConfidenceScore("AV21",0.5, false),
					new MatchUPData.MatchUPObject.ConfidenceScore("AS01",1.0, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("AS02",0.8, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("AE06",0.5, false),
					new MatchUPData.MatchUPObject.ConfidenceScore("AE02",0.0, false),
					new MatchUPData.MatchUPObject.ConfidenceScore("AE03",0.0, false),
					new MatchUPData.MatchUPObject.ConfidenceScore("AE05",0.0, false)
				},
				new MatchUPData.MatchUPObject.ConfidenceScore[] {
					new MatchUPData.MatchUPObject.ConfidenceScore("NS01",1.0, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("NS02",0.5, true)
				},
				new MatchUPData.MatchUPObject.ConfidenceScore[] {
					new MatchUPData.MatchUPObject.ConfidenceScore("PS22",1.0, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("PS01",0.9, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("PS21",0.8, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("PS02",0.5, true)
				},
				new MatchUPData.MatchUPObject.ConfidenceScore[] {
					new MatchUPData.MatchUPObject.ConfidenceScore("ES22",1.0, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("ES01",0.9, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("ES02",0.1, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("ES03",0.5, true)
				},
				new MatchUPData.MatchUPObject.ConfidenceScore[] {
					new MatchUPData.MatchUPObject.ConfidenceScore("GS05",1.0, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("GS06",0.9, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("GS01",0.8, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("GS02",0.7, true),
					new MatchUPData.MatchUPObject.ConfidenceScore("GS03",0.6, true)
				}
			};
            /// <summary>
            /// Adjustments keyed by result code. Most are negative, but the third row holds some
            /// positive values, so these can raise a score as well as lower it. The first, fourth
            /// and sixth rows are empty.
            /// </summary>
            private static MatchUPData.MatchUPObject.ConfidenceDeduction[][] ConfidenceDeductions = new MatchUPData.MatchUPObject.ConfidenceDeduction[][] {
				new MatchUPData.MatchUPObject.ConfidenceDeduction[0],
				new MatchUPData.MatchUPObject.ConfidenceDeduction[] {
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC01",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC02",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC03",-0.07),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC06",-0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC07",-0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC08",-0.25),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC09",-0.3),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC10",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC11",-0.02),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC12",-0.06),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AC13",-0.01),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AE14",-0.3),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AS14",-0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AS15",-0.07),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AS16",-0.6),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("AS17",-0.25)
				},
				new MatchUPData.MatchUPObject.ConfidenceDeduction[] {
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NS05",0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NS06",0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NS07",0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NS08",0.05),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NE01",-0.2),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NE03",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NE04",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NE05",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("NE06",-0.2)
				},
				new MatchUPData.MatchUPObject.ConfidenceDeduction[0],
				new MatchUPData.MatchUPObject.ConfidenceDeduction[] {
					new MatchUPData.MatchUPObject.ConfidenceDeduction("ES04",-0.3),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("ES10",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("ES11",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("ES12",-0.1),
					new MatchUPData.MatchUPObject.ConfidenceDeduction("ES13",-0.1)
				},
				new MatchUPData.MatchUPObject.ConfidenceDeduction[0]
			};
        }

        /// <summary>
        /// Moves the selected input columns past the matching step by storing each row in a
        /// temporary file. PassThroughName prefixes every persisted key and property name, and
        /// InputPinName selects the input that is read.
        /// </summary>
        public class PassThrough : QuadeVik.MDSSISDataStore
        {
            /// <summary>
            /// Rows are output indexes and columns follow PassThroughFields. Each cell holds the
            /// output buffer column for that field, or -1 when that output has no such column.
            /// </summary>
            private int[,] OutputMappings;
            private MatchUPData Parent;
            public QuadeVik.MDSSISDataStore.InputField[] PassThroughFields;
            /// <summary>
            /// One FileStream backs both StorageWriter and StorageReader, so an offset taken from
            /// the stream while writing is a valid position to seek to when reading.
            /// </summary>
            private System.IO.FileStream StorageFile;
            private System.IO.BinaryWriter StorageWriter;
            private System.IO.BinaryReader StorageReader;
            private string StorageFileName = "";
            private string PassThroughName = "";
            private string InputPinName = "";
            /// <summary>
            /// Replaced in PreExecute by the DeletePassThroughFiles setting; when it is false the
            /// temporary file stays on disk after PostExecute.
            /// </summary>
            private bool DeletePassThroughFile = true;
            public PassThrough(MatchUPData parent_, string name_, string inputPin_)
            {
                this.Parent = parent_;
                this.PassThroughName = name_;
                this.InputPinName = inputPin_;
            }
            public void ClearPassThroughFields()
            {
                this.PassThroughFields = null;
            }
            /// <summary>
            /// Grows the array by one and copies the old entries, so each add costs O(n). Names are
            /// not checked for repeats, so a field added twice is written and read twice per row.
            /// </summary>
            public void AddPassThroughField(string fieldName_)
            {
                int count = (this.PassThroughFields == null) ? 0 : this.PassThroughFields.Length;
                QuadeVik.MDSSISDataStore.InputField[] T = new QuadeVik.MDSSISDataStore.InputField[count + 1];
                if (count > 0)
                {
                    System.Array.Copy(this.PassThroughFields, T, count);
                }
                T[count] = new QuadeVik.MDSSISDataStore.InputField(fieldName_);
                this.PassThroughFields = T;
            }
            /// <summary>
            /// Exact, case-sensitive match on FieldName, unlike the trimmed, case-insensitive
            /// matching in PreExecute.
            /// </summary>
            public bool IsPassThroughField(string fieldName_)
            {
                if (this.PassThroughFields == null)
                {
                    return false;
                }
                for (int i = 0; i < this.PassThroughFields.Length; i++)
                {
                    if (this.PassThroughFields[i].FieldName == fieldName_)
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Rebuilds the field list from the input columns. A column counts when it carries a
            /// custom property named PassThroughName + "PassThrough" whose value is "true" in any
            /// letter case. If the named input is missing, the list stays null and the load still
            /// succeeds.
            /// </summary>
            public override bool LoadFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
            {
                int pin = this.FindPin(componentMetaData_);
                this.ClearPassThroughFields();
                if (pin == -1)
                {
                    return true;
                }
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100 column in componentMetaData_.InputCollection[pin].InputColumnCollection)
                {
                    if (QuadeVik.MDSSISDataStore.IsCustomProperty(column.CustomPropertyCollection, PassThroughName + "PassThrough"))
                    {
                        if (column.CustomPropertyCollection[PassThroughName + "PassThrough"].Value.ToString().ToUpper() == "TRUE")
                        {
                            AddPassThroughField(column.Name);
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Each field is marked read-only on the input and tagged with the pass-through
            /// property. Each output listed in pins_ then gets a tagged column, either an existing
            /// one found in propertyFields_ or a new one named after the field. Nothing is written
            /// when the input is missing or no fields are set.
            /// </summary>
            public bool SaveToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSDesigntimeComponent100 designtimeComponent_, int[] pins_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
            {
                int pin = FindPin(componentMetaData_), col;
                if (pin == -1 || PassThroughFields == null)
                {
                    return true;
                }
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInput100 inputPin = componentMetaData_.InputCollection[pin];
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInput100 vInput = inputPin.GetVirtualInput();
                for (int i = 0; i < PassThroughFields.Length; i++)
                {
                    SetUsageInInputColumns(designtimeComponent_, inputPin, vInput, PassThroughFields[i].FieldName, Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSUsageType.UT_READONLY);
                    SetPropertyInInputColumns(inputPin, PassThroughFields[i].FieldName, PassThroughName + "PassThrough", "True");
                    // Looked up once per field and reused for every output pin; -1 means no
                    // existing property field has that name.
                    col = FindPropertyField(propertyFields_, PassThroughFields[i].FieldName, false);
                    for (int j = 0; j < pins_.Length; j++)
                    {
                        // A -1 entry in pins_ marks an output that is absent, and it is skipped.
                        if (pins_[j] != -1)
                        {
                            Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutput100 outputPin = componentMetaData_.OutputCollection[pins_[j]];
                            if (col != -1)
                            {
                                SetPropertyInOutputColumns(outputPin, designtimeComponent_, propertyFields_[col].Position, this.PassThroughName + @"PassThrough", "True");
                                // Set before DeleteUnusedMetaDataColumns runs below, which
                                // receives this same propertyFields_ array.
                                propertyFields_[col].Used = true;
                            }
                            else
                            {
                                CreateNewOutputColumn(inputPin, outputPin, designtimeComponent_, outputPin.OutputColumnCollection.Count, PassThroughName + @"PassThrough", "True", PassThroughFields[i].FieldName, PassThroughFields[i].FieldName);
                            }
                        }
                    }
                }
                // Runs only after every field and pin has been processed, so all the Used flags
                // set above are in place.
                QuadeVik.MDSSISDataStore.DeleteUnusedMetaDataColumns(componentMetaData_, designtimeComponent_, pins_, propertyFields_);
                return true;
            }
            public override bool LoadFromXml(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement xmlSection_)
            {
                // Takes the first element with this name anywhere in the document, not one under
                // xmlSection_.
                System.Xml.XmlElement passThroughXml = (System.Xml.XmlElement)xmlDoc_.GetElementsByTagName(PassThroughName + "PassThrough")[0];
                LoadPassThroughFieldsFromXml(passThroughXml, "Field", ref PassThroughFields);
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }
            public override bool SaveToXml(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement xmlSection_)
            {
                // The element is appended even when there are no fields, leaving an empty element
                // to load back.
                System.Xml.XmlElement passThroughXml = xmlDoc_.CreateElement(PassThroughName + @"PassThrough");
                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToXml(xmlDoc_, passThroughXml, "Field", PassThroughFields);
                }
                xmlSection_.AppendChild(passThroughXml);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }
            public override bool LoadFromDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_)
            {
                LoadPassThroughFieldsFromDSN(connection_, table_, setup_, PassThroughName + "PassThrough", "Field", ref PassThroughFields);
                return base.LoadFromDSN(connection_, table_, setup_);
            }
            public override bool SaveToDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_)
            {
                // Unlike SaveToXml, nothing pass-through specific is written to the DSN when the
                // list is null.
                if (PassThroughFields != null)
                {
                    SavePassThroughFieldsToDSN(connection_, table_, setup_, PassThroughName + "PassThrough", "Field", PassThroughFields);
                }
                return base.SaveToDSN(connection_, table_, setup_);
            }
            /// <summary>
            /// Opens a new temporary file under settings_.WorkPath, with FileMode.Create truncating
            /// any file of that name. If opening fails it returns false before anything else is
            /// set. The file is opened even when there are no fields, so a true result always
            /// leaves a stream for PostExecute to close.
            /// </summary>
            public bool PreExecute(MatchUPSettings settings_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSBufferManager100 bufferManager_, int inputPin_)
            {
                this.StorageFileName = QuadeVik.MDSSISSettings.GetTempFileName(settings_.WorkPath, "mp");
                try
                {
                    this.StorageFile = new System.IO.FileStream(this.StorageFileName, System.IO.FileMode.Create);
                    this.StorageWriter = new System.IO.BinaryWriter(this.StorageFile);
                    this.StorageReader = new System.IO.BinaryReader(this.StorageFile);
                }
                catch (System.Exception)
                {
                    return false;
                }
                this.DeletePassThroughFile = settings_.DeletePassThroughFiles;
                bool fireAgain = true;
                // Reports the temporary file path through an information event, so its location is
                // visible while the package runs.
                componentMetaData_.FireInformation(0, componentMetaData_.Name, string.Format(@"PassThrough File: ""{0}""", this.StorageFileName), "", 0, ref fireAgain);
                // With no input pin or no fields the method stops here, once the file is open,
                // leaving positions and OutputMappings unset.
                if (inputPin_ == -1 || PassThroughFields == null)
                {
                    return true;
                }
                // Matches input columns to fields by trimmed name, ignoring case, and stores each
                // column's index in the input buffer. A field with no matching column keeps its
                // earlier Position.
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInputColumn100 column in componentMetaData_.InputCollection[inputPin_].InputColumnCollection)
                {
                    for (int i = 0; i < this.PassThroughFields.Length; i++)
                    {
                        if (string.Compare(this.PassThroughFields[i].FieldName.Trim(), column.Name, true) == 0)
                        {
                            this.PassThroughFields[i].Position = bufferManager_.FindColumnByLineageID(componentMetaData_.InputCollection[inputPin_].Buffer, column.LineageID);
                            break;
                        }
                    }
                }
                // Each output's row is first filled with -1. Then every output column whose name
                // matches a field (trimmed, case-insensitive) stores its buffer index. Outputs
                // whose Buffer is 0 keep all -1, so nothing is copied to them.
                this.OutputMappings = new int[(int)MatchUPData.MatchUPObject.eOutputFields.OutSurvivorshipDiagnostic + 1, this.PassThroughFields.Length];
                for (int i = 0; i < componentMetaData_.OutputCollection.Count; i++)
                {
                    for (int j = 0; j < this.PassThroughFields.Length; j++)
                    {
                        this.OutputMappings[i, j] = -1;
                    }
                    if (componentMetaData_.OutputCollection[i].Buffer != 0)
                    {
                        foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSOutputColumn100 column in componentMetaData_.OutputCollection[i].OutputColumnCollection)
                        {
                            for (int j = 0; j < this.PassThroughFields.Length; j++)
                            {
                                if (string.Compare(this.PassThroughFields[j].FieldName.Trim(), column.Name, true) == 0)
                                {
                                    this.OutputMappings[i, j] = bufferManager_.FindColumnByLineageID(componentMetaData_.OutputCollection[i].Buffer, column.LineageID);
                                    break;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Appends the current row's pass-through values to the file in PassThroughFields order
            /// and returns the stream position where they start; the caller keeps that offset with
            /// the row. With no fields it writes nothing and returns 0.
            /// </summary>
            public long ProcessInput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int inputId_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer inbuffer_)
            {
                if (PassThroughFields != null)
                {

                    long offset = this.StorageFile.Position;
                    for (int i = 0; i < this.PassThroughFields.Length; i++)
                    {
                        QuadeVik.MDSSISDataStore.PassThroughColumn passThroughColumn = new QuadeVik.MDSSISDataStore.PassThroughColumn(inbuffer_, this.PassThroughFields[i].Position);
                        passThroughColumn.Write(StorageWriter);
                    }
                    return offset;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// Seeks to an offset returned by ProcessInput and reads the fields back in the same
            /// order. Every value is read even when outPin_ does not map it, because skipping a
            /// read would leave the reader at the wrong place for the next field.
            /// </summary>
            public bool ProcessOutput(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, int outPin_, Microsoft.SqlServer.Dts.Pipeline.PipelineBuffer outBuffer_, long offset_)
            {
                if (PassThroughFields != null)
                {
                    QuadeVik.MDSSISDataStore.PassThroughColumn passThroughColumn = new QuadeVik.MDSSISDataStore.PassThroughColumn();
                    this.StorageFile.Position = offset_;
                    for (int i = 0; i < this.PassThroughFields.Length; i++)
                    {
                        passThroughColumn.Read(StorageReader);
                        if (this.OutputMappings[outPin_, i] >= 0)
                        {
                            this.PassThroughField(passThroughColumn, outBuffer_, this.OutputMappings[outPin_, i]);
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Closes the file, after which the reader and writer that wrap it can no longer be
            /// used, then deletes it if configured. A failed delete is ignored, so the method still
            /// returns true.
            /// </summary>
            public bool PostExecute(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
            {
                this.StorageFile.Close();
                if (this.DeletePassThroughFile)
                {
                    try
                    {
                        System.IO.File.Delete(this.StorageFileName);
                    }
                    catch
                    {
                    }
                }
                return true;
            }
            /// <summary>
            /// Returns the index of the input whose name equals InputPinName ignoring case, or -1
            /// when none does.
            /// </summary>
            private int FindPin(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_)
            {
                for (int i = 0; i < componentMetaData_.InputCollection.Count; i++)
                {
                    if (string.Compare(componentMetaData_.InputCollection[i].Name, this.InputPinName, true) == 0)
                    {
                        return i;
                    }
                }
                return -1;
            }
            public QuadeVik.MDSSISDataStore.ErrorInfo[] Validate(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 metaData_, MatchUPSettings settings_)
            {
                return base.Validate(metaData_);
            }
        }
        public partial class Filtering : QuadeVik.MDSSISDataStore
        {
            /// <summary>
            /// Five filter slots, each made of a type, a pre-built filter string and a custom
            /// filter string at the same index. Slot i is stored under keys ending in i + 1, so
            /// slot 0 uses FilterType1, PreBuiltFilter1 and CustomFilter1.
            /// </summary>
            private MatchUPData Parent;
            public eFilterTypes[] FilterTypes = new eFilterTypes[5];
            public string[] PreBuiltFilters = new string[5];
            public string[] CustomFilters = new string[5];
            private MatchUPSettings Settings = new MatchUPSettings();
            private QuadeVik.MDBinaryEvaluator[] Evaluators = new QuadeVik.MDBinaryEvaluator[5];
            /// <summary>
            /// Every slot starts as NoFilter with empty strings. The load methods pass current
            /// values as defaults, so any key missing from storage keeps these.
            /// </summary>
            public Filtering(MatchUPData parent_)
            {
                Parent = parent_;
                for (int i = 0; i < FilterTypes.Length; i++)
                {
                    FilterTypes[i] = eFilterTypes.NoFilter;
                }
                for (int i = 0; i < PreBuiltFilters.Length; i++)
                {
                    PreBuiltFilters[i] = "";
                }
                for (int i = 0; i < CustomFilters.Length; i++)
                {
                    CustomFilters[i] = "";
                }
            }
            /// <summary>
            /// Reads each slot from the component's custom properties, using the present value as
            /// the fallback when a property is absent.
            /// </summary>
            public override bool LoadFromMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
            {
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                for (int i = 0; i < this.FilterTypes.Length; i++)
                {
                    this.FilterTypes[i] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(properties, string.Format(@"FilterType{0}", i + 1), typeof(eFilterTypes), (int)this.FilterTypes[i]);
                }
                for (int i = 0; i < this.PreBuiltFilters.Length; i++)
                {
                    this.PreBuiltFilters[i] = GetStringPropertyFromMetaData(properties, string.Format(@"PreBuiltFilter{0}", i + 1), this.PreBuiltFilters[i]);
                }
                for (int i = 0; i < this.CustomFilters.Length; i++)
                {
                    this.CustomFilters[i] = GetStringPropertyFromMetaData(properties, string.Format(@"CustomFilter{0}", i + 1), this.CustomFilters[i]);
                }
                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }
            /// <summary>
            /// The filter type is stored as its enum name through ToString, and the two filter
            /// strings are stored as they are.
            /// </summary>
            public override bool SaveToMetaData(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSDesigntimeComponent100 designtimeComponent_, QuadeVik.MDSSISDataStore.PropertyField[] propertyFields_)
            {
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSCustomPropertyCollection100 properties = componentMetaData_.CustomPropertyCollection;
                for (int i = 0; i < this.FilterTypes.Length; i++)
                {
                    SetCustomProperty(properties, string.Format(@"FilterType{0}", i + 1), this.FilterTypes[i].ToString());
                }
                for (int i = 0; i < this.PreBuiltFilters.Length; i++)
                {
                    SetCustomProperty(properties, string.Format(@"PreBuiltFilter{0}", i + 1), this.PreBuiltFilters[i]);
                }
                for (int i = 0; i < this.CustomFilters.Length; i++)
                {
                    SetCustomProperty(properties, string.Format(@"CustomFilter{0}", i + 1), this.CustomFilters[i]);
                }
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }
            public override bool LoadFromXml(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement xmlSection_)
            {
                // Takes the first Filtering element anywhere in the document, not one inside
                // xmlSection_.
                System.Xml.XmlElement filteringXml = (System.Xml.XmlElement)xmlDoc_.GetElementsByTagName(@"Filtering")[0];
                for (int i = 0; i < this.FilterTypes.Length; i++)
                {
                    this.FilterTypes[i] = (eFilterTypes)GetEnumerationFromXml(filteringXml, string.Format(@"FilterType{0}", i + 1), typeof(eFilterTypes), (int)this.FilterTypes[i]);
                }
                for (int i = 0; i < this.PreBuiltFilters.Length; i++)
                {
                    this.PreBuiltFilters[i] = GetStringFromXml(filteringXml, string.Format(@"PreBuiltFilter{0}", i + 1), this.PreBuiltFilters[i]);
                }
                for (int i = 0; i < this.CustomFilters.Length; i++)
                {
                    this.CustomFilters[i] = GetStringFromXml(filteringXml, string.Format(@"CustomFilter{0}", i + 1), this.CustomFilters[i]);
                }
                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }
            public override bool SaveToXml(System.Xml.XmlDocument xmlDoc_, System.Xml.XmlElement xmlSection_)
            {
                // Builds a new Filtering element holding all fifteen values and attaches it to
                // xmlSection_ before the base class saves its own part.
                System.Xml.XmlElement filteringXml = xmlDoc_.CreateElement(@"Filtering");
                for (int i = 0; i < this.FilterTypes.Length; i++)
                {
                    SetStringInXml(xmlDoc_, filteringXml, string.Format(@"FilterType{0}", i + 1), this.FilterTypes[i].ToString());
                }
                for (int i = 0; i < this.PreBuiltFilters.Length; i++)
                {
                    SetStringInXml(xmlDoc_, filteringXml, string.Format(@"PreBuiltFilter{0}", i + 1), this.PreBuiltFilters[i]);
                }
                for (int i = 0; i < this.CustomFilters.Length; i++)
                {
                    SetStringInXml(xmlDoc_, filteringXml, string.Format(@"CustomFilter{0}", i + 1), this.CustomFilters[i]);
                }
                xmlSection_.AppendChild(filteringXml);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }
            public override bool LoadFromDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_)
            {
                // DSN values sit under the section "Filtering" with the same key names used for
                // metadata and XML, so all three forms share one naming scheme.
                for (int i = 0; i < this.FilterTypes.Length; i++)
                {
                    this.FilterTypes[i] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, "Filtering", string.Format(@"FilterType{0}", i + 1), typeof(eFilterTypes), (int)this.FilterTypes[i]);
                }
                for (int i = 0; i < this.PreBuiltFilters.Length; i++)
                {
                    this.PreBuiltFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format(@"PreBuiltFilter{0}", i + 1), this.PreBuiltFilters[i]);
                }
                for (int i = 0; i < this.CustomFilters.Length; i++)
                {
                    this.CustomFilters[i] = GetStringFromDSN(connection_, table_, setup_, "Filtering", string.Format(@"CustomFilter{0}", i + 1), this.CustomFilters[i]);
                }
                return base.LoadFromDSN(connection_, table_, setup_);
            }
            public override bool SaveToDSN(System.Data.OleDb.OleDbConnection connection_, string table_, string setup_)
            {
                for (int i = 0; i < this.FilterTypes.Length; i++)
                {
                    SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format(@"FilterType{0}", i + 1), this.FilterTypes[i].ToString());
                }
                for (int i = 0; i < this.PreBuiltFilters.Length; i++)
                {
                    SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format(@"PreBuiltFilter{0}", i + 1), this.PreBuiltFilters[i]);
                }
                for (int i = 0; i < this.CustomFilters.Length; i++)
                {
                    SetStringInDSN(connection_, table_, setup_, "Filtering", string.Format(@"CustomFilter{0}", i + 1), this.CustomFilters[i]);
                }
                return base.SaveToDSN(connection_, table_, setup_);
            }
        }
    }
}
