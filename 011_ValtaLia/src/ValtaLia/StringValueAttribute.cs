using System;

namespace ValtaLia
{
    /// <summary>
    /// Text attached to an enum value (the phone object's field enums carry their column names).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public string Value;

        /// <summary>
        /// Allowed only on fields, which includes enum members.
        /// </summary>
        public StringValueAttribute(string value_)
        {
            Value = value_;
        }
    }
}
