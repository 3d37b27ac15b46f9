/*
 * Dialog that asks for a filter name and checks it against the filters passed in at construction.
 * Callers can preset the text with SetFilterName and read it back with GetFilterName after the
 * dialog closes. On OK, a name that clashes with an existing one prompts Yes/No/Cancel. Yes
 * accepts the name, meaning replace, No keeps the dialog open for another name, and Cancel closes
 * it cancelled.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace QuadeVik
{
  public partial class MDFilterNameForm : MDSSISForm
  {
    /// <summary>
    /// A null value here skips the duplicate check entirely.
    /// </summary>
    private MDSSISSettings.Filter[] ExistingFilters;
    #region Construction
    public MDFilterNameForm(MDSSISSettings.Filter[] existingFilters_)
    {
      ExistingFilters = existingFilters_;
      InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
      InitializeComponent();
    }

    public MDFilterNameForm(List<MDSSISSettings.Filter> existingFilters_)
    {
      // The list is copied to an array here, so filters added to the list later are not seen by
      // the check.
      ExistingFilters = existingFilters_.ToArray();
      InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
      InitializeComponent();
    }
    #endregion

    public void SetFilterName(string name_)
    {
      edFilterName.Text = name_;
    }

    public string GetFilterName()
    {
      return edFilterName.Text;
    }

    #region Events
    private void cmdOk_Click(object sender_, EventArgs e_)
    {
      if (ExistingFilters != null)
      {
        // Search the name.
        int i;
        // The search is linear and case-sensitive, and only the typed text is trimmed. Existing
        // "Zip" matches a typed " Zip " but not "zip".
        for (i = 0; i < ExistingFilters.Length; ++i)
        {
          // Check if the name matches.
          if (String.Compare(ExistingFilters[i].Name, edFilterName.Text.Trim()) == 0)
          {
            break;
          }
        }

        // If we found a match.
        if (i < ExistingFilters.Length)
        {
          // Ask if the user wants to replace the old filter.
          DialogResult res = MDMessageBox.Show(string.Format(GetLocalizedString("expBuilder3"), edFilterName.Text.Trim()), GetLocalizedString("expBuilder3t"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

          // All 3.
          if (res == DialogResult.Cancel)
          {
            // Set the result.
            DialogResult = DialogResult.Cancel;
            return;
          }
          else if (res == DialogResult.No)
          {
            // Just return.  The user wants to enter another name.
            return;
          }
        }
      }
      // Reached when there is no list, no clash, or the user answered Yes to replace.
      DialogResult = DialogResult.OK;
    }

    private void cmdCancel_Click(object sender_, EventArgs e_)
    {
      DialogResult = DialogResult.Cancel;
    }
    #endregion // Events
  }
}
