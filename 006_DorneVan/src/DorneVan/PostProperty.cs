/*
 * Holds plain data with no behavior: PostProperty carries batch header values and an array of
 * PostPropertyRecords, each one input record of address and parcel fields, while RecField pairs a
 * field name with its value. Every member is a string, so no value is parsed or checked here.
 */
using System.IO.Compression;
using DorneVan;

namespace DorneVan
{
    // Post object used to send input as a JSON string
    public class PostProperty
    {
        public string TransmissionReference { get; set; }
        public string CustomerId { get; set; }
        public string Columns { get; set; }
        /// <summary>
        /// A string set on its own, apart from Records; nothing here keeps it equal to
        /// Records.Length.
        /// </summary>
        public string TotalRecords { get; set; }
        public PostPropertyRecords[] Records { get; set; }
    }
    public class PostPropertyRecords
    {
        public string RecordID { get; set; }
        public string AddressKey { get; set; }
        public string FIPS { get; set; }
        public string APN { get; set; }
        public string Account { get; set; }
        public string MAK { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string FreeForm { get; set; }
    }
    // Wrapper for additional info during output mapping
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
