using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// Design-time entry point: keeps the service provider from Initialize for the editor, which
    /// reads the License package variable through it.
    /// </summary>
    class SmartMoverUI : IDtsComponentUI
    {
        private IDTSComponentMetaData100 ComponentMetaData;
        /// <summary>
        /// Both are kept from Initialize, which has to run before Edit.
        /// </summary>
        private IServiceProvider ServiceProvider;

        public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
        {
            ComponentMetaData = componentMetaData_;
            ServiceProvider = serviceProvider_;
        }

        /// <summary>
        /// New and Delete do nothing.
        /// </summary>
        public void New(IWin32Window parentWindow_) { }

        public void Delete(IWin32Window parentWindow_) { }

        /// <summary>
        /// True only when the editor closes with OK.
        /// </summary>
        public bool Edit(IWin32Window parentWindow_, Variables variables_, Connections connections_)
        {
            try
            {
                // A new form is built for every edit.
                SmartMoverForm form = new SmartMoverForm(ComponentMetaData, connections_, ServiceProvider);
                return form.ShowDialog(parentWindow_) == DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception from building or showing the form is shown in a message box, and
                // Edit then returns false, as it does for Cancel.
                MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", ex.Message), "Unexpected Error");
            }
            return false;
        }

        public void Help(IWin32Window parentWindow_) { }
    }
}
