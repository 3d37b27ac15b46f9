/*
 * Connects the SSIS designer to the MatchUP editor. The designer hands over component metadata and
 * a service provider through Initialize. Edit later passes both, together with the connections, to
 * a modal MatchUPForm. New, Delete and Help do nothing.
 */
namespace ZensaNo
{
    using System;
    using System.Windows.Forms;
    using Microsoft.SqlServer.Dts.Design;
    using Microsoft.SqlServer.Dts.Pipeline.Design;
    using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
    using Microsoft.SqlServer.Dts.Runtime;
    using QuadeVik;

    class MatchUPUI : IDtsComponentUI
    {
        private IDTSComponentMetaData100 ComponentMetaData;
        private IServiceProvider ServiceProvider;

        /// <summary>
        /// Must be called before Edit, which uses both stored values.
        /// </summary>
        public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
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
        /// Returns true only when the form closes with OK. Any other result returns false, and so
        /// does an exception while building or showing the form, which is first shown in a message
        /// box.
        /// </summary>
        public bool Edit(System.Windows.Forms.IWin32Window parentWindow_, Variables variables_, Connections connections_)
        {
            try
            {
                MatchUPForm f = new MatchUPForm(ComponentMetaData, connections_, ServiceProvider);

                DialogResult res = f.ShowDialog(parentWindow_);
                if (res == DialogResult.OK)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"", ex.Message), "Unexpected Error");
            }

            return false;
        }
        public void Help(System.Windows.Forms.IWin32Window parentWindow_)
        {
        }
    }
}
