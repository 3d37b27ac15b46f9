/*
 * Connects the cleanser component to the SSIS designer. Initialize stores the component metadata
 * and service provider, and Edit later opens a modal CleanserForm on that metadata and the package
 * connections. Initialize must run before Edit, because Edit passes the stored metadata to the
 * form; New, Delete and Help do nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using TalriRex;

namespace SolmeZo
{
    class CleanserUI : Microsoft.SqlServer.Dts.Pipeline.Design.IDtsComponentUI
    {
        
        public void Initialize(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_,
                                System.IServiceProvider serviceProvider_)
        {
            ComponentMetaData = componentMetaData_;
            ServiceProvider = serviceProvider_;
        }

        public void New(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }

        public void Delete(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }

        /// <summary>
        /// Returns true only when the form closes with OK. Any other dialog result gives false, and
        /// so does an exception, which is shown to the user in a message box.
        /// </summary>
        public bool Edit(System.Windows.Forms.IWin32Window parentWindow_, Microsoft.SqlServer.Dts.Runtime.Variables variables_, Microsoft.SqlServer.Dts.Runtime.Connections connections_)
        {
            try
            {
                CleanserForm UIhost = new CleanserForm(ComponentMetaData, connections_);
                if (UIhost.ShowDialog(parentWindow_) == DialogResult.OK)
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
                QuadeVik.MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", exp.Message), "Unexpected Error");
            }

            return false;
        }

        public void Help(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }

        private Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 ComponentMetaData;
        private IServiceProvider ServiceProvider;

    }
}
