/*
 * Plain data classes for a nested description of output fields: two string-to-string dictionaries,
 * then groups that each carry a name, display label, description and a list of fields with a name,
 * description and integer size.
 */
using System.Web.Script.Serialization;
using System.Collections.Generic;


namespace QuadeVik
{
    public class JsonOutputFields
    {
        public Dictionary<string, string> DefaultsFields { get; set; }
        public Dictionary<string, string> CompatibleFields { get; set; }
        public List<GroupList> Groups { get; set; }
    }


    public class GroupList
    {
        public string grpName { get; set; }
        public string grpDisplayLabel { get; set; }
        public string grpDescription { get; set; }
        public List<FieldList> fldList { get; set; }
    }

    public class FieldList
    {
        public string fldName { get; set; }
        public string fldDescription { get; set; }
        public int fldSize { get; set; }
    }


}
