// The class RecField, moved here from 013_QuadeVik/src/IxsaTec/Settings.cs so that 012 and 013 build
// the one copy (012's callers use it and 012 has none).
namespace QuadeVik
{
    /// <summary>
    /// Holds a field name and its value exactly as given, null included.
    /// </summary>
    public class RecField
    {
        public string Field;
        public string Value;
        public RecField(string fld, string val)
        {
            Field = fld;
            Value = val;
        }
    }
}
