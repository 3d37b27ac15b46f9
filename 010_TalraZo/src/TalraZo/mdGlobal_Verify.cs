/*
 * Defines the per-record structures. An InputRecord carries its fields, and the OutputRecord
 * filled from it carries the same Id, the output fields, extra output rows and a result-code
 * string.
 */
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using TalraZo;
using PhoneObject = TalraZo.GlobalVerifyData.PhoneObject;
using EmailObject = TalraZo.GlobalVerifyData.EmailObject;
using AddressObject = TalraZo.GlobalVerifyData.AddressObject;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace TalraZo
{
    #region Global Structures

    public struct InputRecord
    {
        public int Id;
        public List<RecField> InputFields;
        public bool onPremiseRecd;
        public string ExtrasOutputId;
    }

    public struct OutputRecord
    {
        public int Id;
        public string ExtrasOutputId;
        public List<RecField> OutputFields;
        public List<List<RecField>> ExtrasOutputFields;
        /// <summary>
        /// GlobalOnPremiseAddr stores the engine's resultCodes output here.
        /// </summary>
        public string Results;
    }

    #endregion Global Structures
}
