/*
 * Holds the component's filter settings: four slots, each with a filter type, a prebuilt filter
 * string and a custom filter string, plus the output column that carries the result code. The
 * settings are read from and written to component metadata, XML and a DSN table. Slot i is stored
 * under the 1-based keys FilterType{i+1}, PreBuiltFilter{i+1} and CustomFilter{i+1}. Every load
 * passes the current value as the default, so missing keys leave values unchanged. IsInputField
 * and IsOutputField let other objects' Validate detect a column that the filter also uses.
 */
using System.Data.OleDb;
using System.Xml;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System;
using QuadeVik;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class Filtering : MDSSISDataStore
        {
            private EVCData Parent = null;       // Parent object
            /// <summary>
            /// The three arrays are parallel; index ii in each describes the same filter slot, and
            /// all three have length 4.
            /// </summary>
            public eFilterTypes[] FilterTypes = new eFilterTypes[4];
            public string[] PreBuiltFilters = new string[4];
            public string[] CustomFilters = new string[4];
            public OutputField[] OutputFields = new OutputField[System.Enum.GetValues(typeof(eOutputFields)).Length];
            /// <summary>
            /// One row per output pin, with one column per output field, holding the buffer index
            /// each field is written to.
            /// </summary>
            private Int32[,] OutputMappings = new Int32[4, System.Enum.GetValues(typeof(eOutputFields)).Length];
            private EVCSettings Settings = new EVCSettings();
            private string ResultCode = ""; 
            private QuadeVik.MDBinaryEvaluator[] Evaluators = new QuadeVik.MDBinaryEvaluator[4];
            /// <summary>
            /// Sets every slot to NoFilter with empty strings, so a slot that no load source
            /// mentions is inactive.
            /// </summary>
            public Filtering(EVCData parent_)
            {
                Parent = parent_;
                // Filter test output column holds a string of length 100
                OutputFields[(int)eOutputFields.ResultCode] = new OutputField(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_STR, 100);
                // Start with no filter set
                for (Int32 ii = 0; ii < FilterTypes.Length; ++ii)
                    FilterTypes[ii] = eFilterTypes.NoFilter;
                for (Int32 ii = 0; ii < PreBuiltFilters.Length; ++ii)
                    PreBuiltFilters[ii] = "";
                for (Int32 ii = 0; ii < CustomFilters.Length; ++ii)
                    CustomFilters[ii] = "";
            }
            // Based on interface not functionality
            public void ChangeCharacterFieldType(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_)
            {
                // Only the output fields take on the new character type; there are no input fields
                // to change.
                ChangeFieldTypes(OutputFields, dataType_);
            }
            // Based on interface not functionality
            public void ChangeNumericFieldType(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dataType_)
            {
            }
            /// <summary>
            /// The filter has no input columns, so no name ever matches and usage_ is set to empty.
            /// </summary>
            public bool IsInputField(string field_, out String usage_)
            {
                usage_ = "";
                return false;
            }
            /// <summary>
            /// Delegates to the base lookup over this object's output fields; usage_ receives the
            /// matching field's name.
            /// </summary>
            public bool IsOutputField(string field_, out String usage_)
            {
                return IsOutputField(field_, OutputFields, typeof(eOutputFields), out usage_);
            }
            public override bool LoadFromMetaData(IDTSComponentMetaData100 componentMetaData_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 customProps = componentMetaData_.CustomPropertyCollection;
                LoadOutputFieldsFromMetaData(componentMetaData_, propertyFields_, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                // The unnumbered keys are read into slot 0 first. The numbered loop below then
                // uses that value as the default for FilterType1, so a numbered property overrides
                // it, and the unnumbered one applies only when the numbered one is absent.
                FilterTypes[0] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(customProps, "FilterType", typeof(eFilterTypes), (int)FilterTypes[0]);
                PreBuiltFilters[0] = GetStringPropertyFromMetaData(customProps, "PreBuiltFilter", PreBuiltFilters[0]);
                CustomFilters[0] = GetStringPropertyFromMetaData(customProps, "CustomFilter", CustomFilters[0]);

                // The ii + 1 makes keys 1-based: slot 0 maps to FilterType1 and slot 3 to
                // FilterType4.
                for (Int32 ii = 0; ii < FilterTypes.Length; ++ii)
                    FilterTypes[ii] = (eFilterTypes)GetEnumeratedPropertyFromMetaData(customProps, String.Format("FilterType{0}", ii + 1), typeof(eFilterTypes), (int)FilterTypes[ii]);
                for (Int32 ii = 0; ii < PreBuiltFilters.Length; ++ii)
                    PreBuiltFilters[ii] = GetStringPropertyFromMetaData(customProps, String.Format("PreBuiltFilter{0}", ii + 1), PreBuiltFilters[ii]);
                for (Int32 ii = 0; ii < CustomFilters.Length; ++ii)
                    CustomFilters[ii] = GetStringPropertyFromMetaData(customProps, String.Format("CustomFilter{0}", ii + 1), CustomFilters[ii]);


                return base.LoadFromMetaData(componentMetaData_, propertyFields_);
            }

            public override bool SaveToMetaData(IDTSComponentMetaData100 componentMetaData_, IDTSDesigntimeComponent100 designtimeComponent_, PropertyField[] propertyFields_)
            {
                IDTSCustomPropertyCollection100 customProps = componentMetaData_.CustomPropertyCollection;
                // Output columns are saved with code page 1252. Only numbered keys are written, so
                // the unnumbered keys that LoadFromMetaData reads are never written back.
                SaveOutputFieldsToMetaData(componentMetaData_, designtimeComponent_, OutputFields, propertyFields_, Enum.GetNames(typeof(eOutputFields)), 1252);
                for (Int32 ii = 0; ii < FilterTypes.Length; ++ii)
                    SetCustomProperty(customProps, String.Format("FilterType{0}", ii + 1), FilterTypes[ii].ToString());
                for (Int32 ii = 0; ii < PreBuiltFilters.Length; ++ii)
                    SetCustomProperty(customProps, String.Format("PreBuiltFilter{0}", ii + 1), PreBuiltFilters[ii]);
                for (Int32 ii = 0; ii < CustomFilters.Length; ++ii)
                    SetCustomProperty(customProps, String.Format("CustomFilter{0}", ii + 1), CustomFilters[ii]);
                return base.SaveToMetaData(componentMetaData_, designtimeComponent_, propertyFields_);
            }

            public override bool LoadFromXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // Takes the first "Filtering" element anywhere in the document, not within
                // xmlSection_, and matches the element name that SaveToXml writes from the class
                // name.
                XmlElement xmlNode = (XmlElement)xmlDoc_.GetElementsByTagName("Filtering")[0];
                LoadOutputFieldsFromXml(xmlNode, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                for (Int32 ii = 0; ii < FilterTypes.Length; ++ii)
                    FilterTypes[ii] = (eFilterTypes)GetEnumerationFromXml(xmlNode, String.Format("FilterType{0}", ii + 1), typeof(eFilterTypes), (int)FilterTypes[ii]);
                for (Int32 ii = 0; ii < PreBuiltFilters.Length; ++ii)
                    PreBuiltFilters[ii] = GetStringFromXml(xmlNode, String.Format("PreBuiltFilter{0}", ii + 1), PreBuiltFilters[ii]);
                for (Int32 ii = 0; ii < CustomFilters.Length; ++ii)
                    CustomFilters[ii] = GetStringFromXml(xmlNode, String.Format("CustomFilter{0}", ii + 1), CustomFilters[ii]);

                return base.LoadFromXml(xmlDoc_, xmlSection_);
            }

            public override bool SaveToXml(XmlDocument xmlDoc_, XmlElement xmlSection_)
            {
                // The element is named after the runtime type, which is what LoadFromXml looks up
                // as "Filtering".
                XmlElement xmlFiltering = xmlDoc_.CreateElement(this.GetType().Name);
                SaveOutputFieldsToXml(xmlDoc_, xmlFiltering, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                // Filter types are saved by enum name; GetEnumerationFromXml reads them back as
                // that enum.
                for (Int32 ii = 0; ii < FilterTypes.Length; ++ii)
                    SetStringInXml(xmlDoc_, xmlFiltering, String.Format("FilterType{0}", ii + 1), FilterTypes[ii].ToString());
                for (Int32 ii = 0; ii < PreBuiltFilters.Length; ++ii)
                    SetStringInXml(xmlDoc_, xmlFiltering, String.Format("PreBuiltFilter{0}", ii + 1), PreBuiltFilters[ii]);
                for (Int32 ii = 0; ii < CustomFilters.Length; ++ii)
                    SetStringInXml(xmlDoc_, xmlFiltering, String.Format("CustomFilter{0}", ii + 1), CustomFilters[ii]);

                // The element is attached before the base class saves, as in the Email object.
                xmlSection_.AppendChild(xmlFiltering);
                return base.SaveToXml(xmlDoc_, xmlSection_);
            }

            public override bool LoadFromDSN(OleDbConnection connection_, String table_, String setup_)
            {
                // Uses the type name as the DSN section and the same 1-based keys as the XML and
                // metadata forms.
                LoadOutputFieldsFromDSN(connection_, table_, setup_, this.GetType().Name, OutputFields, Enum.GetNames(typeof(eOutputFields)));
                for (Int32 ii = 0; ii < FilterTypes.Length; ++ii)
                    FilterTypes[ii] = (eFilterTypes)GetEnumerationFromDSN(connection_, table_, setup_, this.GetType().Name, String.Format("FilterType{0}", ii + 1), typeof(eFilterTypes), (int)FilterTypes[ii]);
                for (Int32 ii = 0; ii < PreBuiltFilters.Length; ++ii)
                    PreBuiltFilters[ii] = GetStringFromDSN(connection_, table_, setup_, this.GetType().Name, String.Format("PreBuiltFilter{0}", ii + 1), PreBuiltFilters[ii]);
                for (Int32 ii = 0; ii < CustomFilters.Length; ++ii)
                    CustomFilters[ii] = GetStringFromDSN(connection_, table_, setup_, this.GetType().Name, String.Format("CustomFilter{0}", ii + 1), CustomFilters[ii]);

                return base.LoadFromDSN(connection_, table_, setup_);   // load base class stuff
            }
        }
    }
}
