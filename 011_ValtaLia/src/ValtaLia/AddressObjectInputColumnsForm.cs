/*
 * Lets the user map three extra address inputs (suite, urbanization, plus 4) to upstream columns
 * of a pipeline component. The constructor stores the metadata, data and settings, builds the
 * controls, then fills each combo from the first input's virtual columns and preselects the
 * mapping stored in Data.Address.InputFields. OK writes the selections back into the same slots
 * and closes. Cancel closes without writing them. A caller can hand in an error with SetError, and
 * on activation the matching combo gets focus and a balloon once. HasControlId tells a caller
 * whether a control id belongs to this dialog.
 */
using ValtaLia;
using System;
using System.Windows.Forms;
using QuadeVik;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Diagnostics;

namespace ValtaLia
{
    public partial class AddressObjectInputColumnsForm : MDSSISForm
    {
        //=============================================================
        IDTSComponentMetaData100 ComponentMetaData;
        EVCData Data;
        EVCSettings Settings;
        MDSSISDataStore.ErrorInfo Error = null;
        FieldInfo[] AddressInfoObjects;
        //=============================================================
        public AddressObjectInputColumnsForm(
            IDTSComponentMetaData100 componentMetaData_, ref EVCData data_, EVCSettings settings_)
        {
            ComponentMetaData = componentMetaData_;
            Data = data_;
            Settings = settings_;

            // Must run before InitializeControls, since the combo box fields are null until
            // created here.
            InitializeComponent();

            // Only the first input's virtual columns are offered as choices.
            IDTSVirtualInputColumnCollection100 vInputCollection =
                ComponentMetaData.InputCollection[0].GetVirtualInput().VirtualInputColumnCollection;

            InitializeControls(vInputCollection);
        }
        //=============================================================
        void ConfigForCommunity()
        {
            cmdOk.Enabled = false;
            Text += " ( Community Edition )";
        }
        //=============================================================
        void InitializeControls(IDTSVirtualInputColumnCollection100 virtualColumns_)
        {
            // Index order (0 suite, 1 urbanization, 2 plus 4) is relied on by cmdOk_Click and the
            // Activated handler.
            AddressInfoObjects = new FieldInfo[3];
            AddressInfoObjects[0] = new FieldInfo(cbSuite, EVCData.AddressObject.eInputFields.AInSuite.ToString());
            AddressInfoObjects[1] = new FieldInfo(cbUrbanization, EVCData.AddressObject.eInputFields.AInUrbanization.ToString());
            AddressInfoObjects[2] = new FieldInfo(cbPlus4, EVCData.AddressObject.eInputFields.AInPlus4.ToString());
            InitializeFieldObjects(this.AddressInfoObjects, virtualColumns_);
            // after doing above
            cbSuite.AddSpecialField("[None]", false);
            cbUrbanization.AddSpecialField("[None]", false);
            cbPlus4.AddSpecialField("[None]", false);
            // Each slot is indexed by the enum value cast to int, so the enum order and the
            // InputFields array must agree.
            SetFieldControlData(AddressInfoObjects[0], Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInSuite]);
            SetFieldControlData(AddressInfoObjects[1], Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInUrbanization]);
            SetFieldControlData(AddressInfoObjects[2], Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInPlus4]);
            // With OK disabled, the current mappings can be viewed but never written back by
            // cmdOk_Click.
            if (Settings.IsCommunityMode())
                ConfigForCommunity();
        }
        //=============================================================
        void cmdOk_Click(object sender, EventArgs e)
        {
            // Each combo's selection is written by ref straight into its InputFields slot, using
            // the same index pairing as InitializeControls.
            GetFieldControlData(AddressInfoObjects[0],
                ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInSuite]);
            GetFieldControlData(AddressInfoObjects[1],
                ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInUrbanization]);
            GetFieldControlData(AddressInfoObjects[2],
                ref Data.Address.InputFields[(int)EVCData.AddressObject.eInputFields.AInPlus4]);
            // Setting DialogResult closes a modally shown form and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }
        //=============================================================
        void AddressObjectInputColumnsForm_Activated(object sender, EventArgs e)
        {
            // Activated can fire many times, so Error is cleared afterwards to show the balloon
            // only once.
            if (Error != null)
            {
                for (int i = 0; i < AddressInfoObjects.Length; i++)
                {
                    // If no entry matches the error's control, no balloon appears, yet Error is
                    // still cleared.
                    if (AddressInfoObjects[i].Control == Error.Control)
                    {
                        AddressInfoObjects[i].Field.Focus();
                        AddressInfoObjects[i].Field.ShowBalloon(Error.ShortMessage, Error.LongMessage);
                        break;
                    }
                }
                Error = null;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        //=============================================================
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            Process.Start(MDHelpUrlsLoc.ContactVerifyAddressAdditionalInputHtm);
        }
        //=============================================================   
        public void SetError(MDSSISDataStore.ErrorInfo error_)
        {
            Error = error_;
        }
        //=============================================================
        public static bool HasControlId(string control_)
        {
            // Same three ids as InitializeControls. For example, "AInSuite" returns true, while
            // any other string, compared case-sensitively, returns false.
            string[] controls =
            {
                EVCData.AddressObject.eInputFields.AInSuite.ToString(),
                EVCData.AddressObject.eInputFields.AInUrbanization.ToString(),
                EVCData.AddressObject.eInputFields.AInPlus4.ToString()
            };
            foreach (string c in controls)
            {
                if (c == control_)
                    return true;
            }
            return false;
        }
    }
}
