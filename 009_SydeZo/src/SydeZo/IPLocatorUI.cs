/*
 * Connects the designer to the component's editor. Initialize keeps the component metadata, and
 * each Edit call then opens an IPLocatorForm on it modally and reports whether the user confirmed.
 */
using System;
using System.Windows.Forms;
using System.Web;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Design;  // for exception stuff
using QuadeVik;
using System.Xml.Serialization;


namespace SydeZo
{
  class IPLocatorUI : IDtsComponentUI
  {
    private IDTSComponentMetaData100 ComponentMetaData;
    private IServiceProvider ServiceProvider;

    /// <summary>
    /// Must run before Edit, which reads the stored metadata.
    /// </summary>
    public void Initialize(
      IDTSComponentMetaData100 componentMetaData_,
      IServiceProvider serviceProvider_)
    {
      ComponentMetaData = componentMetaData_;
      ServiceProvider = serviceProvider_;
    }

    public void New(IWin32Window parentWindow_) { }// do nothing

    public void Delete(IWin32Window parentWindow_) { }// do nothing

    /// <summary>
    /// Returns true only when the dialog closes with OK. Cancel, any other result, or an exception
    /// while building or showing the form gives false, and the exception's message is shown in a
    /// message box.
    /// </summary>
    public bool Edit(
      IWin32Window parentWindow_,
      Variables variables_,
      Connections connections_)
    {
      try
      {
        IPLocatorForm form = new IPLocatorForm(ComponentMetaData, connections_);

        // open form modally
        DialogResult result = form.ShowDialog(parentWindow_);

        // check dialog result for ok/cancel
        if (result == DialogResult.OK)
          return true;
      }
      catch (Exception ex)
      {
        MDMessageBox.Show(string.Format("Error in configuration control: \"{0}\"",
          ex.Message), "Unexpected Error");
      }
      return false;
    }
    public void Help(IWin32Window parentWindow_) { }// do nothing
  }
}
