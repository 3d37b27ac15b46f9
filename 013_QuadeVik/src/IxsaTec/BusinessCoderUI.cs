using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

using QuadeVik;

namespace IxsaTec
{
    /// <summary>
    /// Designer entry point for the component (UITypeName): only Edit does work, opening
    /// BusinessCoderForm over the stored metadata.
    /// </summary>
    class BusinessCoderUI : IDtsComponentUI
    {
        /// <summary>
        /// Both fields are set only by Initialize, so Edit depends on Initialize having run first.
        /// </summary>
        private IDTSComponentMetaData100 m_componentMetaData;
        private IServiceProvider m_serviceProvider;

        public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
        {
            m_componentMetaData = componentMetaData_;
            m_serviceProvider = serviceProvider_;
        }

        public void New(IWin32Window parentWindow_)
        {
        }

        public void Delete(IWin32Window parentWindow_)
        {
        }

        /// <summary>
        /// Returns true only when the form closes with OK. Cancel, any other result, or an
        /// exception (reported in a message box, not rethrown) all return false.
        /// </summary>
        public bool Edit(IWin32Window parentWindow_, Variables variables_, Connections connections_)
        {
            try
            {
                BusinessCoderForm frm = new BusinessCoderForm(m_componentMetaData, connections_);
                if (frm.ShowDialog(parentWindow_) == DialogResult.OK)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                MDMessageBox.Show("Error in configuration control: \"" + e.Message + "\"", "Unexpected Error");
            }

            return false;
        }

        public void Help(IWin32Window parentWindow_)
        {
        }
    }
}
