/*
 * Maps the Input tab's field combo boxes to the component's input settings and validates them.
 * InitializeInputControls wraps each combo on the tab in a FieldInfo. SetInputControlData copies
 * the saved Data.Personator.InputFields into those combos. GetInputControlData rebuilds that
 * dictionary from the combos and sets Data.InputFieldStatus through ApplyInputFieldRules. A combo
 * counts as chosen only when its text is non-empty and does not start with '[', so placeholder
 * entries such as "[None]" are ignored everywhere, and duplicate selections get inputWarning
 * errors whose controls are tracked in CtrlWithFlag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuadeVik;

namespace TelviRel
{
    public partial class PersonatorForm : MDSSISForm
    {
        #region Global vars for Input

        #endregion

        /// <summary>
        /// CreateInputObjects must run first, because InitializeFieldObjects fills the InputObjects
        /// array it allocates. The "[None]" entry added to every combo afterwards is a placeholder
        /// that the bracket checks elsewhere treat as no selection.
        /// </summary>
        private void InitializeInputControls(List<FieldColumns> FieldList )
        {
            this.CreateInputObjects();
            this.InitializeFieldObjects(this.InputObjects, FieldList);
            for (int i = 0; i < InputObjects.Length; i++)
            {
                InputObjects[i].Field.AddSpecialField("[None]", false);
            }
        }

        /// <summary>
        /// Gets input Control objects from Input Tab and store them in a list
        /// </summary>
        private void CreateInputObjects()
        {
            List<Control> inputCtrls = new List<Control>();
            GetTabPageCtrls(this.tpInput, ref inputCtrls);

            this.InputObjects = new FieldInfo[inputCtrls.Count];
            int i = 0;
            string controlName = null;
            // The foreach casts every control collected from tpInput to MDFieldComboBox. The array
            // was sized from the same list, so each slot gets one combo in collection order.
            foreach (MDFieldComboBox cbInput in inputCtrls)
            {
                // Replace drops every "cb" in the name, not just the prefix. For example
                // "cbInFirstName" becomes "InFirstName", which is the key used in InputFields and
                // SetInputSelected and for the localized tip strings (the key, and the key plus
                // "1").
                controlName = cbInput.Name.Replace("cb", "");
                this.InputObjects[i++] = new FieldInfo(cbInput, controlName);
                this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(cbInput, GetLocalizedString(controlName), GetLocalizedString(controlName+"1")));
            }
            this.BalloonTipsList.Add(new MDForm.ControlBalloonInfo(this.chkInFreeForm, GetLocalizedString("InFreeForm"), GetLocalizedString("bnInFreeForm")));
        }

        /// <summary>
        /// Free form and the discrete fields exclude each other: checking the box enables only
        /// cbInFreeForm, and unchecking disables it and enables every other combo again. The sender
        /// is not used, which lets SetInputControlData call this with nulls to resync the controls.
        /// </summary>
        private void chkInFreeForm_CheckedChanged(object sender, EventArgs e)
        {
            List<Control> inputCtrls = new List<Control>();
            GetTabPageCtrls(this.tpInput, ref inputCtrls);

            this.cbInFreeForm.Enabled = chkInFreeForm.Checked;
            // While enabled, the current selection is kept; once disabled, the combo is reset to
            // its last item, which needs the list to hold at least one item.
            this.cbInFreeForm.SelectedItem = cbInFreeForm.Enabled ? cbInFreeForm.SelectedItem : cbInFreeForm.Items[cbInFreeForm.Items.Count-1];

            this.Data.EnableFreeForm = chkInFreeForm.Checked;
            foreach (MDFieldComboBox cb in inputCtrls)
            {
                if (!cb.Name.Equals("cbInFreeForm"))
                {
                    cb.Enabled = !chkInFreeForm.Checked;
                }
            }
        }

        /// <summary>
        /// Each InputObject takes the value of the InputFields entry whose key equals its Control
        /// name, and the scan stops at that match. Combos with no entry keep their current text.
        /// </summary>
        private void SetInputControlData()
        {
            this.chkInFreeForm.Checked = this.Data.EnableFreeForm;
            string val = null, input1 = null, input2 = null;//ApplyRule6
            for (int i = 0; i < this.InputObjects.Length; i++)
            {
                foreach (KeyValuePair<string, string> kvp in this.Data.Personator.InputFields)
                {
                    if (kvp.Key.Equals(this.InputObjects[i].Control))
                    {
                        InputObjects[i].Field.Text = kvp.Value;
                        // Duplicates are checked as each value is written, so a combo is compared
                        // against whatever text the other combos hold at that moment.
                        if (IsDupInputs(InputObjects[i].Field, out val, out input1, out input2))
                        {
                            this.inputWarning.SetError(InputObjects[i].Field, string.Format(GetLocalizedString("vldInputRule6"), val, input1, input2));
                            CtrlWithFlag.Add(InputObjects[i].Field);
                        }
                        break;
                    }
                }
            }
            // Setting Checked to the value it already holds raises no CheckedChanged event, so the
            // handler is called directly to apply the enabled states. The two lines after it must
            // follow, because the handler re-enables every combo when free form is off.
            this.chkInFreeForm_CheckedChanged(null, null);
            this.cbInSocialSecurity.Enabled = !Settings.OptsUseCredits;
            this.cbInIPAddress.Enabled = !Settings.OptsUseCredits; 
        }

        /// <summary>
        /// Rebuilds InputFields from scratch and records which kinds of field were chosen in the
        /// presence flags reset below, which ApplyInputFieldRules reads afterwards.
        /// </summary>
        private void GetInputControlData()
        {
            bool oneSelectedField = false;
            this.InFirstName = this.InLastName = this.InCompanyName = this.InFullName = false;
            this.InAddress1 = this.InAddress2 = this.InCity = this.InState = this.InZipCode = this.InCountry = false;

            string controlName = null;
            string inputValue = null;
            bool enabled = false;
            this.Data.Personator.InputFields.Clear(); // because the InputFields may changed when rebuilding Output Columns.
            this.Data.EnableFreeForm = chkInFreeForm.Checked;
            
            for (int i = 0; i < this.InputObjects.Length; i++)
            {
                controlName = this.InputObjects[i].Control;
                inputValue = this.InputObjects[i].Field.Text;
                // Disabled combos are skipped even when they hold a value. In free form only
                // cbInFreeForm is enabled; outside it cbInFreeForm is disabled; and the social
                // security and IP combos are disabled when Settings.OptsUseCredits is set.
                enabled = this.InputObjects[i].Field.Enabled;

                if (inputValue != "" && inputValue[0] != '[') // input from user
                {
                    if (enabled)
                    {
                        this.Data.Personator.InputFields.Add(controlName, inputValue);
                        this.SetInputSelected(controlName);
                        oneSelectedField = true;
                    }
                }
            }
            // oneSelectedField stays false when every combo is empty, a placeholder or disabled,
            // which produces the NoneSelected status.
            this.ApplyInputFieldRules(oneSelectedField);
        }

        /// <summary>
        /// Validate Input fields when each selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbInput_DropDownClosed(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            string controlName = ctrl.Name.Replace("cb", "");
            string dupVal = null, input1 = null, input2 = null;//ApplyRule6

            inputWarning.SetError(ctrl, "");
            if (ctrl.Text != "" && ctrl.Text[0] != '[') // input from user
            {
                if (IsDupInputs(ctrl, out dupVal, out input1, out input2))
                {
                    inputWarning.SetError(ctrl, string.Format(GetLocalizedString("vldInputRule6"), dupVal, input1, input2));
                    CtrlWithFlag.Add(ctrl);
                }
                if (!Data.Personator.InputFields.ContainsKey(controlName))
                {
                    Data.Personator.InputFields.Add(controlName, ctrl.Text);
                }
                else
                {
                    Data.Personator.InputFields[controlName] = ctrl.Text;
                }
            }
            else if (Data.Personator.InputFields.ContainsKey(controlName))
            {
                Data.Personator.InputFields.Remove(controlName);
            }

            // Must run after InputFields is updated above, because it counts matches in that
            // dictionary.
            this.ClearOrphanCtrlsWithFlag();//only works for 'Rule 6'
        }

        /// <summary>
        /// Removes the warning from a flagged control once its text appears exactly once among the
        /// InputFields values; a count of zero or more than one leaves the flag. The loop breaks
        /// after the first removal because changing CtrlWithFlag during the foreach would make the
        /// enumerator throw, so at most one control is cleared per call.
        /// </summary>
        private void ClearOrphanCtrlsWithFlag()
        {
            if (CtrlWithFlag.Count > 0)
            {
                int Count = 0;
                foreach (Control ctrl in CtrlWithFlag)
                {
                    Count = 0;
                    foreach (KeyValuePair<string, string> kvp in this.Data.Personator.InputFields)
                    {
                        if (ctrl.Text.Equals(kvp.Value))
                        {
                            Count++;
                        }
                    }
                    if (Count == 1) //there is only the text in an non-nore text control. 
                    {
                        inputWarning.SetError(ctrl, "");
                        CtrlWithFlag.Remove(ctrl);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when two entries share a value. Both out names have "In" removed: input2
        /// comes from the repeating entry and input1 from the first entry with that value. For
        /// example, {InFirstName:"Name", InLastName:"Name"} gives val "Name", input1 "FirstName"
        /// and input2 "LastName". The scan does not stop, so with several repeats the last one
        /// found, in dictionary enumeration order, fills the outs. An empty dictionary returns
        /// false with all outs null.
        /// </summary>
        public static bool GetDupInput(Dictionary<string, string> SeletedInputFields, out string val, out string input1, out string input2)
        {
            bool Dup = false;
            val = null;
            input1 = null;
            input2 = null;
            List<string> selectedValues = new List<string>();
            foreach (KeyValuePair<string, string> kv in SeletedInputFields)
            {
                if (!selectedValues.Contains(kv.Value))
                {
                    selectedValues.Add(kv.Value);
                }
                else
                {
                    input2 = kv.Key.Replace("In", "");
                    val = kv.Value;
                    Dup = true;
                    foreach (KeyValuePair<string, string> kv2 in SeletedInputFields)
                    {
                        if (kv.Value.Equals(kv2.Value))
                        {
                            input1 = kv2.Key.Replace("In", ""); ;
                            break;
                        }
                    }
                }
            }
            return Dup;
        }

        /// <summary>
        /// Gathers every combo with a real selection, keyed by control name without "cb". Fewer
        /// than two selections, or free form being on, gives false with the out values left null.
        /// </summary>
        private bool IsDupInputs(Control ctrl, out string dupVal, out string input1, out string input2)
        {
            List<Control> ctrls = new List<Control>();
            bool Dup = false;
            dupVal = null;
            input1 = null;
            input2 = null;
            Dictionary<string, string> dicSelectedInput = new Dictionary<string, string>();
            int i;
            for (i = 0; i < this.InputObjects.Length; i++)
            {
                if (this.InputObjects[i].Field.Text != "" && this.InputObjects[i].Field.Text[0] != '[')
                {
                    dicSelectedInput.Add(this.InputObjects[i].Field.Name.Replace("cb", ""), this.InputObjects[i].Field.Text);
                    ctrls.Add(this.InputObjects[i].Field);
                }
            }
            
            if (ctrls.Count <= 1 || Data.EnableFreeForm) //disable checking 'Rule 6' int FreeForm 
            {
                return Dup;
            }

            Dup = PersonatorForm.GetDupInput(dicSelectedInput, out dupVal, out input1, out input2);            
            if (ctrl == null)
            {
                return Dup;
            }

            string val;
            // For a given combo the form-wide result is narrowed. If the combo holds a selection
            // whose value differs from the duplicated value GetDupInput reported, it is not a
            // duplicate, and any stale warning on it is removed. A combo with no selection, or a
            // null ctrl, keeps the form-wide result.
            if (dicSelectedInput.TryGetValue(ctrl.Name.Replace("cb", ""), out val))
            {
                if (!val.Equals(dupVal))
                {
                    Dup = false;
                    if (CtrlWithFlag.Contains(ctrl))
                    {
                        this.inputWarning.SetError(ctrl, "");
                        CtrlWithFlag.Remove(ctrl);
                    }
                }
            }
            
            return Dup;
        }

        private void ApplyInputFieldRules(bool selectedField)
        {
            string val, input1, input2;
            bool Dup = IsDupInputs(null, out val, out input1, out input2);

            if (!selectedField)
            {
                this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.NoneSelected;
                return;                
            }
            
            // At least one Input Field selected by User

            this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.Selected;

            if (!Data.EnableFreeForm)
            {
                if (Dup) // Rule 6
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.Warning;
                    return;
                }                
                else if (this.InLastName && !this.InFirstName) // Missing First Name
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.MissingFirstName;
                    return;                                       
                }
                else if (!this.InLastName && this.InFirstName) // Missing Last Name
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.MissingLastName;
                    return;
                }
                else if (this.InState && !InCity) // Missing City
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.MissingCity;
                    return;
                }
                else if (!this.InState && this.InCity) // Missing State
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.MissingState;
                    return;
                }
                else if ((InState && InCity) || InZipCode || InCountry) // Missing Address1 or Address 2
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.MissingAddress;
                    if(InAddress1 || InAddress2)
                    {
                        this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.Selected;
                    }
                    return;
                }
                else if (InAddress1 || InAddress2) // Missing one of (State + City, OR Zipcode, OR Country)
                {
                    this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.MissingFullAddress;
                    if ((InState && InCity) || InZipCode)
                    {
                        this.Data.InputFieldStatus = PersonatorData.eInputFieldStatus.Selected;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Only the listed names set a flag. Other chosen fields, such as social security or IP
        /// address, still count as a selection in GetInputControlData but feed none of the rules.
        /// </summary>
        private void SetInputSelected(string name)
        {
            switch (name)
            {
                case "InFirstName": 
                    this.InFirstName = true;
                    break;
                case "InLastName": 
                    this.InLastName = true;
                    break;
                case "InAddressLine1": 
                    this.InAddress1 = true;
                    break;
                case "InAddressLine2": 
                    this.InAddress2 = true;
                    break;
                case "InCity": 
                    this.InCity = true;
                    break;
                case "InState": 
                    this.InState = true;
                    break;
                case "InPostalCode": 
                    this.InZipCode = true;
                    break;
                case "InCompanyName": 
                    this.InCompanyName = true;
                    break;
                case "InFullName": 
                    this.InFullName = true;
                    break;
                case "InCountry": 
                    this.InCountry = true;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The name and address group-box errors get a right-middle balloon on the box. Any other
        /// control name is matched to a combo after removing "cb". If nothing matches, only the tab
        /// switch happens.
        /// </summary>
        private void SetInputError(MDSSISDataStore.ErrorInfo error_)
        {
            this.tcTabControl.SelectedIndex = this.tcTabControl.TabPages.IndexOf(tpInput);
            //Input Rule 1 highlight
            if (error_.Control == "gbInNameFields")
            {
                this.gbInNameFields.Focus();
                this.SetBalloolAlign(MDBalloonTip.eBalloonAlignment.RightMiddle);
                ShowBalloon(this.gbInNameFields, error_.ShortMessage, error_.LongMessage);
                return;
            }

            //Input Rule 2 highlight
            if (error_.Control == "gbInAddressFields")
            {
                this.gbInAddressFields.Focus();
                this.SetBalloolAlign(MDBalloonTip.eBalloonAlignment.RightMiddle);
                ShowBalloon(this.gbInAddressFields, error_.ShortMessage, error_.LongMessage);
                return;
            }
            for (int i = 0; i < this.InputObjects.Length; i++)
            {
                if(InputObjects[i].Control == error_.Control.Replace("cb",""))
                {
                    this.InputObjects[i].Field.Focus();
                    this.InputObjects[i].Field.ShowBalloon(error_.ShortMessage, error_.LongMessage);
                    return; 
                }
            }         
        }
    }
}
