/*
 * Holds a column's name, SSIS wrapper data type and size, all set in one step by the constructor.
 */
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik
{
    public struct FieldColumns
    {
        public string FieldName;
        public DataType DataType;
        public int Size;
        public FieldColumns(string fieldName_, DataType dataType_, int size_)
        {
            FieldName = fieldName_;
            DataType = dataType_;
            Size = size_;
        }
    }
}
