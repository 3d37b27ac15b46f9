/*
 * Acts as the design-time editor for the component. Initialize stores the metadata and service
 * provider, and Edit later opens FuzzyMatchingForm on that stored metadata and the given
 * connections, so Initialize must run first. New, Delete and Help do nothing.
 */
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using System;
using System.Windows.Forms;

namespace DorriRex
{
    class FuzzyMatchingUI : IDtsComponentUI
    {
        IDTSComponentMetaData100 ComponentMetaData;
        IServiceProvider ServiceProvider;
        public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
        {
            ComponentMetaData = componentMetaData_;
            ServiceProvider = serviceProvider_;
        }
        public void New(IWin32Window parentWindow_) { }
        public void Delete(IWin32Window parentWindow_) { }
        /// <summary>
        /// Returns true only when the dialog closes with OK. Any other result returns false, and so
        /// does any exception raised while building or showing the form; its message goes to a
        /// message box instead of propagating.
        /// </summary>
        public bool Edit(IWin32Window parentWindow_, Variables variables_, Connections connections_)
        {
            try
            {
                FuzzyMatchingForm frm = new FuzzyMatchingForm(ComponentMetaData, connections_);
                DialogResult dr = frm.ShowDialog(parentWindow_);
                if (dr == DialogResult.OK)
                {
                    return true;
                }
            }
            catch (Exception EX)
            {
                QuadeVik.MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", EX.Message), "Unexpected Error");
            }
            return false;
        }
        public void Help(IWin32Window parentWindow_) { }
    }
}
