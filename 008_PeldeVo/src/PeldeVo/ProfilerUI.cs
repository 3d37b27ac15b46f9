/*
 * Connects the component to the SSIS designer's editor. Initialize stores the component metadata,
 * and Edit opens a modal ProfilerForm over it and reports whether the user confirmed; New, Delete
 * and Help do nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using QuadeVik;

namespace PeldeVo
{
    internal class ProfilerUI : IDtsComponentUI
    {
        IDTSComponentMetaData100 metaData;

        #region IDtsComponentUI Members

        public void Initialize(IDTSComponentMetaData100 dtsComponentMetadata, System.IServiceProvider serviceProvider)
        {
            metaData = dtsComponentMetadata;
        }

        public void New(IWin32Window parentWindow)
        {
        }

        public void Delete(IWin32Window parentWindow)
        {
        }
        
        /// <summary>
        /// Returns true only when the dialog closes with OK. Any exception while building or
        /// showing the form is shown in a message box and reported as false.
        /// </summary>
        public bool Edit(System.Windows.Forms.IWin32Window parentWindow, Microsoft.SqlServer.Dts.Runtime.Variables var, Microsoft.SqlServer.Dts.Runtime.Connections cons)
        {
            try
            {
                ProfilerForm pf = new ProfilerForm(metaData, cons);

                DialogResult result = pf.ShowDialog(parentWindow);

                return (result == DialogResult.OK);
            }
            catch (Exception e)
            {
                MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", e.Message), "Unexpected Error");
            }
            return false;
        }

        public void Help(IWin32Window parentWindow)
        {
        }

        #endregion
    }
}
