using System;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace QuadeVik 
{
    /// <summary>
    /// This keeps track of the fields for the components
    /// </summary>
    public struct FieldColumns
    {
        /// <summary>
        /// Name of the field
        /// </summary>
        public string FieldName;

        /// <summary>
        /// Type of output it is
        /// </summary>
        public DataType DataType;

        /// <summary>
        /// Pre-set size, only for char and wchar types
        /// </summary>
        public int Size;

        /// <summary>
        /// Values are stored as given. Nothing checks Size against DataType, though only char and
        /// wchar types use it.
        /// </summary>
        public FieldColumns(string fieldName_, DataType dataType_, int size_)
        {
            FieldName = fieldName_;
            DataType = dataType_;
            Size = size_;
        }
    }
}
