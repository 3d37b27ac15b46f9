using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Services;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace DorbeTec
{
    public class GlobalPersonatorUI : IDtsComponentUI
    {
        IDTSComponentMetaData100 ComponentMetaData;
        IServiceProvider ServiceProvider;
        public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
        {
            ComponentMetaData = componentMetaData_;
            ServiceProvider = serviceProvider_;
        }

        public void New(IWin32Window parentWindow_)
        {
        }

        public void Delete(IWin32Window parentWindow_)
        {
        }

        public void Help(IWin32Window parentWindow_)
        {
        }

        /// <summary>
        /// Returns true only when the form closes with OK. Cancel or an error returns false.
        /// </summary>
        public bool Edit(IWin32Window parentWindow_, Microsoft.SqlServer.Dts.Runtime.Variables variables_, Microsoft.SqlServer.Dts.Runtime.Connections connections_)
        {
            try
            {
                GlobalPersonatorForm ECForm = new GlobalPersonatorForm(ComponentMetaData, connections_);
                if (ECForm.ShowDialog(parentWindow_) == DialogResult.OK)
                {
                    return true;
                }
            }
            catch (Exception err)
            {
                // The string.Format call has only one placeholder, so the extra "Unexpected Error"
                // argument is never shown.
                MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", err.Message, "Unexpected Error"));
            }

            return false;
        }
    }
}

// A second copy of the delegate that the shared library builds: kept out of the build.
#if DEACTIVATEEVENTHANDLER_SECOND_COPY
namespace QuadeVik
{
    public delegate void DeActivateEventHandler();
}
#endif
