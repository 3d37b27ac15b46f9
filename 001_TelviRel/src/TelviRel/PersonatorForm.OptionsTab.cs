/*
 * Fills the Options tab's combo boxes with labelled values, shows the saved Data.ActOpts settings
 * in them and reads them back. Each combo item is an MDStringTagItem pairing display text with a
 * value. SetOptionsControlData selects items by value through MDStringTagItem.FindItem, so
 * InitializeOptionsControls must run first or there is nothing to find. GetOptionsControlData
 * writes every setting back to Data.ActOpts and appends a "Name:value;" pair for most of them to
 * ActOpts.ProcessOptions, which is then copied to Data.RequestOptions and Settings.ProcessOptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuadeVik;

namespace TelviRel
{
    public partial class PersonatorForm : MDSSISForm
    {
        #region Global vars for Options

        #endregion

        /// <summary>
        /// Items are found by value, not position, so the display order can differ from the
        /// numbering; the diacritics list, for instance, shows values 1, 2 and then 0.
        /// </summary>
        private void InitializeOptionsControls()
        {
            //Fill Name Order Hint combo box
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Definitely Full", 1));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Very Likely Full", 2));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Probably Full", 3));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Varying", 4));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Probably Inverse", 5));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Very Likely Inverse", 6));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Definitely Inverse", 7));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Mixed First Name", 8));
            this.cbOptNameHint.Items.Add(new MDStringTagItem("Mixed Last Name", 9));

            //fill Middle Name Logic combo box
            this.cbOptMiddleNameLogic.Items.Add(new MDStringTagItem("Parse Logic", 0));
            this.cbOptMiddleNameLogic.Items.Add(new MDStringTagItem("Hyphenated Last", 1));
            this.cbOptMiddleNameLogic.Items.Add(new MDStringTagItem("Middle Name", 2));

            //fill Gender Aggression combo box
            this.cbOptGenderAggression.Items.Add(new MDStringTagItem("Aggressive", 1));
            this.cbOptGenderAggression.Items.Add(new MDStringTagItem("Neutral", 2));
            this.cbOptGenderAggression.Items.Add(new MDStringTagItem("Conservative", 3));

            //fill Gender Population combo box
            this.cbOptGenderPopulation.Items.Add(new MDStringTagItem("Male", 1));
            this.cbOptGenderPopulation.Items.Add(new MDStringTagItem("Mixed", 2));
            this.cbOptGenderPopulation.Items.Add(new MDStringTagItem("Female", 3));

            //fill Salutation Format combo box
            this.cbOptSalutationFormat.Items.Add(new MDStringTagItem("Formal (\"Dear Mr. Smith\")", 0));
            this.cbOptSalutationFormat.Items.Add(new MDStringTagItem("Informal (\"Dear John\")", 1));
            this.cbOptSalutationFormat.Items.Add(new MDStringTagItem("First-Last (\"Dear John Smith\")", 2));

            //Fill Phone Format combo box
            this.cbOptPhoneFormat.Items.Add(new MDStringTagItem("(555) 555-0123", 0));
            this.cbOptPhoneFormat.Items.Add(new MDStringTagItem("(555) 555 0123", 1));
            this.cbOptPhoneFormat.Items.Add(new MDStringTagItem("555-555-0123", 2));
            this.cbOptPhoneFormat.Items.Add(new MDStringTagItem("555 555 0123", 3));
            this.cbOptPhoneFormat.Items.Add(new MDStringTagItem("555.555.0123", 4));
            this.cbOptPhoneFormat.Items.Add(new MDStringTagItem("5555550123", 5));

            //Fill Add Diacritics combo box
            this.cbOptDiacritics.Items.Add(new MDStringTagItem("Always add Diacritics (on)", 1));
            this.cbOptDiacritics.Items.Add(new MDStringTagItem("Always strip Diacritics (off)", 2));
            this.cbOptDiacritics.Items.Add(new MDStringTagItem("Add Diacritics if present in Input (auto)", 0));

            //Fill Data Centric Hint combo box
            this.cbOptCentricHint.Items.Add(new MDStringTagItem("Auto", (int)PersonatorData.ActionOpts.eCentricHints.Auto));
            // The Social Security entry is the second item added, index 1, which
            // cbOptCentricHint_SelectedIndexChanged and GetOptionsControlData test for directly.
            // Inserting an item before it would change that index.
            this.cbOptCentricHint.Items.Add(new MDStringTagItem("Social Security", (int)PersonatorData.ActionOpts.eCentricHints.SSN));
            this.cbOptCentricHint.Items.Add(new MDStringTagItem("Address", (int)PersonatorData.ActionOpts.eCentricHints.Address));
            this.cbOptCentricHint.Items.Add(new MDStringTagItem("Phone", (int)PersonatorData.ActionOpts.eCentricHints.Phone));
            this.cbOptCentricHint.Items.Add(new MDStringTagItem("Email", (int)PersonatorData.ActionOpts.eCentricHints.Email));
            this.cbOptCentricHint.Items.Add(new MDStringTagItem("Name", (int)PersonatorData.ActionOpts.eCentricHints.Name));

            this.OptionsBalloonTipsList();
        }

        /// <summary>
        /// Each combo's SelectedIndex is the position FindItem returns for the stored enum value
        /// cast to int.
        /// </summary>
        private void SetOptionsControlData()
        {
            chkOptSSNCascade.Checked                 = Data.ActOpts.SSNCascade;
            cbOptCentricHint.SelectedIndex           = MDStringTagItem.FindItem(cbOptCentricHint.Items, (int)Data.ActOpts.CentricHint);
            // The handler is called directly so that the SSN cascade box's enabled state matches
            // the centric hint just selected, whether or not the index change raised the event.
            this.cbOptCentricHint_SelectedIndexChanged(null, null);
            cbOptNameHint.SelectedIndex              = MDStringTagItem.FindItem(cbOptNameHint.Items, (int)Data.ActOpts.NameOrderHint);
            cbOptMiddleNameLogic.SelectedIndex       = MDStringTagItem.FindItem(cbOptMiddleNameLogic.Items, (int)Data.ActOpts.MiddleNameLogic);
            cbOptGenderAggression.SelectedIndex      = MDStringTagItem.FindItem(cbOptGenderAggression.Items, (int)Data.ActOpts.GenderAggression);
            cbOptGenderPopulation.SelectedIndex      = MDStringTagItem.FindItem(cbOptGenderPopulation.Items, (int)Data.ActOpts.GenderPopulation);
            cbOptSalutationFormat.SelectedIndex      = MDStringTagItem.FindItem(cbOptSalutationFormat.Items, (int)Data.ActOpts.SalutationFormat);
            cbOptDiacritics.SelectedIndex            = MDStringTagItem.FindItem(cbOptDiacritics.Items, (int)Data.ActOpts.Diacritics);
            cbOptPhoneFormat.SelectedIndex           = MDStringTagItem.FindItem(cbOptPhoneFormat.Items, (int)Data.ActOpts.PhoneFormat);
            chkOptAdvAddressCorrection.Checked       = Data.ActOpts.AdvAddressCorrection;
            chkOptStandardizeCompanyName.Checked     = Data.ActOpts.StandardizeCompanyName;
            chkOptPreferredCity.Checked              = Data.ActOpts.PreferredCity;
            chkOptCorrectFirstName.Checked           = Data.ActOpts.CorrectFirstName;
            chkOptCorrectSyntax.Checked              = Data.ActOpts.CorrectSyntax;
            chkOptDatabaseLookUp.Checked             = Data.ActOpts.DatabaseLookUp;
            chkOptStandardizeCasing.Checked          = Data.ActOpts.StandardizeCasing;
            chkOptUpdateDomain.Checked               = Data.ActOpts.UpdateDomain;

        }


        /// <summary>
        /// ProcessOptions is appended to with +=, so whatever it held on entry stays at the front.
        /// Check boxes add "on" or "off", for example "UsePreferredCity:on;". Enum settings add the
        /// member name from ToString, such as "Diacritics:" followed by the selected
        /// eDiacriticModes name.
        /// </summary>
        private void GetOptionsControlData()
        {
            Data.ActOpts.PreferredCity = this.chkOptPreferredCity.Checked;
            Data.ActOpts.ProcessOptions += string.Format("UsePreferredCity:{0};", chkOptPreferredCity.Checked ? "on" : "off");
            Data.ActOpts.AdvAddressCorrection = this.chkOptAdvAddressCorrection.Checked;
            Data.ActOpts.ProcessOptions += string.Format("AdvancedAddressCorrection:{0};", chkOptAdvAddressCorrection.Checked ? "on" : "off");
            Data.ActOpts.CorrectSyntax = this.chkOptCorrectSyntax.Checked;
            Data.ActOpts.ProcessOptions += string.Format("CorrectSyntax:{0};", chkOptCorrectSyntax.Checked ? "on" : "off");
            Data.ActOpts.UpdateDomain = this.chkOptUpdateDomain.Checked;
            Data.ActOpts.ProcessOptions += string.Format("UpdateDomain:{0};", chkOptUpdateDomain.Checked ? "on" : "off");
            Data.ActOpts.DatabaseLookUp = this.chkOptDatabaseLookUp.Checked;
            Data.ActOpts.ProcessOptions += string.Format("DatabaseLookup:{0};", chkOptDatabaseLookUp.Checked ? "on" : "off");
            Data.ActOpts.StandardizeCasing = this.chkOptStandardizeCasing.Checked;
            Data.ActOpts.ProcessOptions += string.Format("StandardizeCasing:{0};", chkOptStandardizeCasing.Checked ? "on" : "off");
            Data.ActOpts.CorrectFirstName = this.chkOptCorrectFirstName.Checked;
            Data.ActOpts.ProcessOptions += string.Format("CorrectFirstName:{0};", chkOptCorrectFirstName.Checked ? "on" : "off");
            Data.ActOpts.StandardizeCompanyName = this.chkOptStandardizeCompanyName.Checked;
            Data.ActOpts.ProcessOptions += string.Format("StandardizeCompany:{0};", chkOptStandardizeCompanyName.Checked ? "on" : "off");
            // Each cast reads the value of the selected MDStringTagItem, so every combo needs a
            // selection here; a null SelectedItem would make the member access throw.
            Data.ActOpts.Diacritics = (PersonatorData.ActionOpts.eDiacriticModes)(((MDStringTagItem)cbOptDiacritics.SelectedItem).Value);
            Data.ActOpts.ProcessOptions += string.Format("Diacritics:{0};", Data.ActOpts.Diacritics.ToString());
            Data.ActOpts.NameOrderHint = (PersonatorData.ActionOpts.eNameOrderHints)(((MDStringTagItem)cbOptNameHint.SelectedItem).Value);
            Data.ActOpts.ProcessOptions += string.Format("NameHint:{0};", Data.ActOpts.NameOrderHint.ToString());
            Data.ActOpts.MiddleNameLogic = (PersonatorData.ActionOpts.eMiddleNameLogic)(((MDStringTagItem)cbOptMiddleNameLogic.SelectedItem).Value);
            Data.ActOpts.ProcessOptions += string.Format("MiddleNameLogic:{0};", Data.ActOpts.MiddleNameLogic.ToString());
            Data.ActOpts.GenderAggression = (PersonatorData.ActionOpts.eGenderAggressions)(((MDStringTagItem)cbOptGenderAggression.SelectedItem).Value);
            Data.ActOpts.ProcessOptions += string.Format("GenderAggression:{0};", Data.ActOpts.GenderAggression.ToString());
            Data.ActOpts.GenderPopulation = (PersonatorData.ActionOpts.eGenderPopulations)(((MDStringTagItem)cbOptGenderPopulation.SelectedItem).Value);
            Data.ActOpts.ProcessOptions += string.Format("GenderPopulation:{0};", Data.ActOpts.GenderPopulation.ToString());
            Data.ActOpts.SalutationFormat = (PersonatorData.ActionOpts.eSalutationTypes)(((MDStringTagItem)cbOptSalutationFormat.SelectedItem).Value);
            Data.ActOpts.ProcessOptions += string.Format("SalutationFormat:{0};", Data.ActOpts.SalutationFormat.ToString());
            Data.ActOpts.PhoneFormat = (PersonatorData.ActionOpts.ePhoneFormats)(((MDStringTagItem)cbOptPhoneFormat.SelectedItem).Value);
            
            Data.ActOpts.CentricHint = (PersonatorData.ActionOpts.eCentricHints)((MDStringTagItem)cbOptCentricHint.SelectedItem).Value;
            cbOptCentricHint.SelectedIndex = MDStringTagItem.FindItem(cbOptCentricHint.Items, (int)Data.ActOpts.CentricHint);
            Data.ActOpts.ProcessOptions += string.Format("CentricHint:{0};", this.Data.ActOpts.CentricHint.ToString());

            // SSNCascade is always saved in ActOpts, but its pair goes into ProcessOptions only
            // when the Social Security hint at index 1 is selected.
            Data.ActOpts.SSNCascade = chkOptSSNCascade.Checked;
            if (cbOptCentricHint.SelectedIndex == 1) // Social Security
            {
                Data.ActOpts.ProcessOptions += string.Format("SSNCascade:{0};", this.chkOptSSNCascade.Checked ? "on" : "off");
            }

            // The chained assignment gives Data.RequestOptions and Settings.ProcessOptions the
            // same finished string.
            this.Data.RequestOptions = this.Settings.ProcessOptions = this.Data.ActOpts.ProcessOptions;
        }

        /// <summary>
        /// The SSN cascade check box is usable only with the Social Security hint at index 1. Any
        /// other choice, or no selection at index -1, disables it.
        /// </summary>
        private void cbOptCentricHint_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.chkOptSSNCascade.Enabled = false;
            if (cbOptCentricHint.SelectedIndex == 1) // Social Security
            {
                chkOptSSNCascade.Enabled = true;
            }
        }

        /// <summary>
        /// Registers a balloon tip for each control collected from the Options tab. The key is the
        /// control name with its type prefix replaced, so "chkOptSSNCascade" becomes
        /// "optSSNCascade" and "cbOptNameHint" becomes "optNameHint"; the second text uses the key
        /// plus "1".
        /// </summary>
        private void OptionsBalloonTipsList()
        {
            string ctlname = null;
            List<Control> ctls = new List<Control>();
            GetTabPageCtrls(this.tpOptions, ref ctls);
            foreach (Control ctl in ctls)
            {
                // Only radio buttons, check boxes and MDFieldComboBox controls derive a key from
                // their own name.
                if (ctl is RadioButton) 
                {
                    ctlname = ctl.Name.Replace("rbO", "o");
                }
                if (ctl is CheckBox) 
                {
                    ctlname = ctl.Name.Replace("chkO", "o");
                }
                if (ctl is MDFieldComboBox) 
                {
                    ctlname = ctl.Name.Replace("cbO", "o");
                }
                BalloonTipsList.Add(new MDForm.ControlBalloonInfo(ctl, GetLocalizedString(ctlname), GetLocalizedString(ctlname + "1")));
            }
        }
    }
}
