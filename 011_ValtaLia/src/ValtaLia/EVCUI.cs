using System;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using System.Windows.Forms;
using QuadeVik;

namespace ValtaLia
{
    /// <summary>
    /// Designer-side host for the component's editor. The designer calls Initialize before Edit, so
    /// the fields must be set before any dialog opens.
    /// </summary>
    class EVCUI : IDtsComponentUI
    {
        /// <summary>
        /// The IDTSComponentMetaData100 that is associated with this user interface.
        /// </summary>
        IDTSComponentMetaData100 ComponentMetaData;

        /// <summary>
        /// The IServiceProvider that is used to supply DTS services to this component. 
        /// A reference to the service provider is required so that the user interface can
        /// get access to services such as the IDtsConnectionService or IDtsComponentEvents.
        /// </summary>
        IServiceProvider ServiceProvider;

        /// <summary>
        /// This method is called to initialize the component's user interface (UI). The UI
        /// is created when the developer right-clicks on the component in the designer and
        /// chooses Edit.
        /// </summary>
        /// <param name="componentMetaData_"> 
        /// The IDTSComponentMetaData100 interface of the metadata that is being displayed and 
        /// edited. 
        /// </param>
        /// <param name="serviceProvider_">
        /// A reference to the service provider that is used to supply DTS services to this component.
        /// </param>
        public void Initialize(IDTSComponentMetaData100 componentMetaData_, System.IServiceProvider serviceProvider_)
        {
            //Get a reference to the ComponentMetaData managed by this UI and the serviceprovider.
            ComponentMetaData = componentMetaData_;
            // Stored only as references. Edit hands ComponentMetaData to the form, so calling Edit
            // before Initialize would pass null.
            ServiceProvider = serviceProvider_;
        }

        /// <summary>
        /// Left empty. Adding the component needs no setup beyond Initialize.
        /// </summary>
        public void New(IWin32Window parentWindow_)
        {
        }

        /// <summary>
        /// This method is called when the UI is deleted.
        /// </summary>
        public void Delete(IWin32Window parentWindow_)
        {
        }

        /// <summary>
        /// This method is called after the developer clicks "OK".  It determines 
        /// whether the information in the UI is valid and saves any settings that 
        /// were changed in the UI to the component's metadata.
        /// </summary>
        /// <param name="parentWindow_">
        /// The host window (the parent) for the user interface. 
        /// This parent window takes care of freeing the designer resources on dismiss.
        /// </param>
        /// <param name="variables_">
        /// A collection of variables from the package.
        /// </param>
        /// <param name="connections_">
        /// A collection of connections from the package.
        /// </param>
        public bool Edit(IWin32Window parentWindow_, Variables variables_, Connections connections_)
        {
            // Any exception from building or showing the form is reported in a message box and
            // swallowed. The designer then sees a cancelled edit instead of a crash.
            try
            {
                //Build a new EVCForm and get the user's reponse.
                EVCForm evcForm = new EVCForm(ComponentMetaData, connections_, variables_);
                // Only an OK result reports a change. Closing by Cancel, the close box or any
                // other result falls through to false.
                if (evcForm.ShowDialog(parentWindow_) == System.Windows.Forms.DialogResult.OK)
                {
                    //Output component Metadata is modified and Package is dirty if the dilaogform's results are OK.
                    return true;
                }
            }
            catch (System.Exception e)
            {
                //Catch all unhandled exceptions.
                MDMessageBox.Show(String.Format("Error in configuration control: \"{0}\"", e.Message), "Unexpected Error");
            }
            // Reached on any non-OK result and after a caught exception. The host then treats the
            // metadata as unchanged.
            return false;
        }

        /// <summary>
        /// Left empty, so choosing Help in the designer does nothing.
        /// </summary>
        public void Help(IWin32Window parentWindow_)
        {
        }
    }
}
