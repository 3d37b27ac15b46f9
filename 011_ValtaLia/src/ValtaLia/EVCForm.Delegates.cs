/*
 * Declares part of EVCForm: a static settings object and four delegate signatures for setting a
 * combo box's text or a selected index.
 */
using System;
using System.CodeDom.Compiler;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;

using QuadeVik;

namespace ValtaLia
{
    public partial class EVCForm : MDSSISForm
    {
        /// <summary>
        /// Static, so every EVCForm shares this one EVCSettings instance, created once at class
        /// initialisation.
        /// </summary>
        private static EVCSettings Settings = new EVCSettings();
        private delegate void SetTextDelegate(ComboBox cb, string text);
        private delegate void SetCBSelectedIndexDelegate(ComboBox cb, int index);
        private delegate void SetMDTextDelegate(MDFieldComboBox cb, String text);
        private delegate void SetSelectedIndexDelegate(int index);
    }
}
