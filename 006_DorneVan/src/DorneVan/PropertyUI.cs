/*
 * Links a data-flow component to its editing dialog in the Integration Services designer.
 * Initialize stores the component metadata and service provider, and Edit later opens a
 * PropertyForm over that metadata and the package connections. Edit reports true only when the
 * dialog closes with OK, and returns false for any other result or after an error. New, Delete and
 * Help do nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Security.Permissions;

using QuadeVik;

namespace DorneVan
{
    class PropertyUI : Microsoft.SqlServer.Dts.Pipeline.Design.IDtsComponentUI
    {
        #region IDtsComponentUI
        //-------------------------
        private Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 m_componentMetaData;
        private IServiceProvider m_serviceProvider;

        //-------------------------
        public void Initialize(Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSComponentMetaData100 componentMetaData_, System.IServiceProvider serviceProvider_)
        {
            // Edit depends on this: it passes the stored metadata to PropertyForm, so Initialize
            // has to run before Edit or the form receives null.
            m_componentMetaData = componentMetaData_;
            m_serviceProvider = serviceProvider_;
        }


        //-------------------------
        public void New(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }

        //-------------------------
        public void Delete(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }

        //-------------------------
        public bool Edit(System.Windows.Forms.IWin32Window parentWindow_,
                         Microsoft.SqlServer.Dts.Runtime.Variables variables_,
                         Microsoft.SqlServer.Dts.Runtime.Connections connections_)
        {
            try
            {
                PropertyForm frm = new PropertyForm(m_componentMetaData, connections_);
                DialogResult dr = frm.ShowDialog(parentWindow_);
                // NOTE: If the form returns DialogResult.OK, then PropertyForm.UpdateMetadata()
                // has been called to commit the form's data to the dataflow component's
                // metadata without error...
                if (dr == DialogResult.OK)
                {
                    return true;
                }
            }
            catch(Exception e)
            {
                // An exception from building or showing the form is shown to the user and not
                // rethrown, so Edit falls through and returns false.
                MDMessageBox.Show("Error in configuration control: \"" + e.Message + "\"", "Unexpected Error");
            }

            // Reached on Cancel or any other dialog result as well as after an error, so false
            // signals that nothing was committed.
            return false;
        }

        //-------------------------
        public void Help(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }
        #endregion
    }
}
