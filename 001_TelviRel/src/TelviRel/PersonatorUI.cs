using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;

namespace TelviRel
{
    /// <summary>
    /// Design-time entry point that opens the Personator editor.
    /// </summary>
    class PersonatorUI : IDtsComponentUI
    {
        private IDTSComponentMetaData100 ComponentMetaData;
        private IServiceProvider ServiceProvider;

        /// <summary>
        /// Edit hands ComponentMetaData to the form, so Initialize must run before Edit.
        /// </summary>
        public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
        {
            ComponentMetaData = componentMetaData_;
            ServiceProvider = serviceProvider_;
        }

        /// <summary>
        /// New, Delete and Help do nothing, so adding or removing the component runs no design-time
        /// step here.
        /// </summary>
        public void New(IWin32Window parentWindow_) { }

        public void Delete(IWin32Window parentWindow_) { }

        /// <summary>
        /// Returns true only when the editor closes with OK; a cancel or any exception returns false.
        /// </summary>
        public bool Edit(IWin32Window parentWindow_, Variables variables_, Connections connections_)
        {
            try
            {
                PersonatorForm form = new PersonatorForm(ComponentMetaData, connections_);
                if (form.ShowDialog(parentWindow_) == DialogResult.OK)
                    return true;
            }
            catch (Exception ex)
            {
                // Only the message is shown, without the stack or inner exceptions. Edit then
                // returns false, the same as a cancel.
                MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", ex.Message), "Unexpected Error");
            }
            return false;
        }

        public void Help(IWin32Window parentWindow_) { }
    }
}
