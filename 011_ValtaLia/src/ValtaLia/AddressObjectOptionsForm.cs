using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaLia
{
	/// <summary>
	/// Options of the address object: countries, diacritics, standardization, the DPV, LACSLink,
	/// SuiteLink, AddressPlus and RBDI add-ons, preferred city names and the CASS (PS Form 3553)
	/// and SOA form fields. OK writes them into the caller's EVCData.
	/// </summary>
	public class AddressObjectOptionsForm : QuadeVik.MDSSISForm
	{
		private EVCData Data;
		private EVCSettings Settings;

		private ComboBox cbCountry, cbDiacriticMode, cbStandardizationType;
		private CheckBox bnDPV, bnLACSLink, bnSuiteLink, bnAddressPlus, bnRBDI, bnPreferredCityNames, bnCASSSaveToFile, bnSOASaveToFile;
		private TextBox edCASSProcessorName, edCASSListName, edCASSName, edCASSCompany, edCASSAddress, edCASSCity, edCASSState, edCASSZip, edCASSFileName;
		private TextBox edSOAProcessorName, edSOAAddress, edSOACity, edSOAProvince, edSOAPostalCode, edSOAFileName;
		private Button cmdOk, cmdCancel;

		public AddressObjectOptionsForm(ref EVCData data_, EVCSettings settings_)
		{
			Data = data_;
			Settings = settings_;
			InitializeComponent();
			InitializeControls();
		}

		/// <summary>
		/// The items are the enum names in declaration order. SelectedIndex is therefore cast
		/// straight to and from the enum, which holds only while the enum values run 0, 1, 2 …
		/// without gaps.
		/// </summary>
		private ComboBox AddCombo(string label_, string name_, Type enum_, int x_, ref int y_)
		{
			// The label sits 3 px lower than the control so that its text lines up with the text
			// in the box.
			Controls.Add(new Label { Text = label_, Location = new Point(x_, y_ + 3), Size = new Size(110, 20) });
			ComboBox box = new ComboBox { Name = name_, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x_ + 115, y_), Size = new Size(140, 21) };
			box.Items.AddRange(Enum.GetNames(enum_));
			Controls.Add(box);
			y_ += 27;
			return box;
		}

		private CheckBox AddCheck(string text_, string name_, int x_, ref int y_)
		{
			CheckBox box = new CheckBox { Name = name_, Text = text_, Location = new Point(x_, y_), Size = new Size(255, 20) };
			Controls.Add(box);
			y_ += 24;
			return box;
		}

		private TextBox AddText(string label_, string name_, int x_, ref int y_)
		{
			Controls.Add(new Label { Text = label_, Location = new Point(x_, y_ + 3), Size = new Size(110, 20) });
			TextBox box = new TextBox { Name = name_, Location = new Point(x_ + 115, y_), Size = new Size(140, 20) };
			Controls.Add(box);
			y_ += 25;
			return box;
		}

		private void InitializeComponent()
		{
			int y = 12, y2 = 12;
			SuspendLayout();
			Text = "Address Object Options";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			cbCountry = AddCombo("Countries:", "cbCountry", typeof(EVCData.AddressObject.eCountries), 12, ref y);
			cbDiacriticMode = AddCombo("Diacritics:", "cbDiacriticMode", typeof(EVCData.AddressObject.eDiacriticModes), 12, ref y);
			cbStandardizationType = AddCombo("Standardization:", "cbStandardizationType", typeof(EVCData.AddressObject.eStandardizationType), 12, ref y);
			bnDPV = AddCheck("DPV", "bnDPV", 12, ref y);
			bnLACSLink = AddCheck("LACSLink", "bnLACSLink", 12, ref y);
			bnSuiteLink = AddCheck("SuiteLink", "bnSuiteLink", 12, ref y);
			bnAddressPlus = AddCheck("AddressPlus", "bnAddressPlus", 12, ref y);
			bnRBDI = AddCheck("Residential / business indicator (RBDI)", "bnRBDI", 12, ref y);
			bnPreferredCityNames = AddCheck("USPS preferred city names", "bnPreferredCityNames", 12, ref y);
			y += 6;
			bnSOASaveToFile = AddCheck("Save the SOA form (Canada)", "bnSOASaveToFile", 12, ref y);
			edSOAProcessorName = AddText("Processor:", "edSOAProcessorName", 12, ref y);
			edSOAAddress = AddText("Address:", "edSOAAddress", 12, ref y);
			edSOACity = AddText("City:", "edSOACity", 12, ref y);
			edSOAProvince = AddText("Province:", "edSOAProvince", 12, ref y);
			edSOAPostalCode = AddText("Postal code:", "edSOAPostalCode", 12, ref y);
			edSOAFileName = AddText("File name:", "edSOAFileName", 12, ref y);

			bnCASSSaveToFile = AddCheck("Save the CASS form (PS 3553)", "bnCASSSaveToFile", 290, ref y2);
			edCASSProcessorName = AddText("Processor:", "edCASSProcessorName", 290, ref y2);
			edCASSListName = AddText("List name:", "edCASSListName", 290, ref y2);
			edCASSName = AddText("Name:", "edCASSName", 290, ref y2);
			edCASSCompany = AddText("Company:", "edCASSCompany", 290, ref y2);
			edCASSAddress = AddText("Address:", "edCASSAddress", 290, ref y2);
			edCASSCity = AddText("City:", "edCASSCity", 290, ref y2);
			edCASSState = AddText("State:", "edCASSState", 290, ref y2);
			edCASSZip = AddText("ZIP:", "edCASSZip", 290, ref y2);
			edCASSFileName = AddText("File name:", "edCASSFileName", 290, ref y2);

			y = Math.Max(y, y2) + 8;
			cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(405, y), Size = new Size(75, 23) };
			cmdCancel = new Button { Name = "cmdCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(486, y), Size = new Size(75, 23) };
			cmdOk.Click += new EventHandler(cmdOk_Click);
			Controls.AddRange(new Control[] { cmdOk, cmdCancel });
			AcceptButton = cmdOk;
			CancelButton = cmdCancel;
			ClientSize = new Size(573, y + 35);
			ResumeLayout(false);
		}

		/// <summary>
		/// Setting SelectedIndex to a stored value beyond the combo's items throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void InitializeControls()
		{
			EVCData.AddressObject a = Data.Address;
			cbCountry.SelectedIndex = (int)a.Country;
			cbDiacriticMode.SelectedIndex = (int)a.DiacriticMode;
			cbStandardizationType.SelectedIndex = (int)a.StandardizationType;
			bnDPV.Checked = a.DPV;
			bnLACSLink.Checked = a.LACSLink;
			bnSuiteLink.Checked = a.SuiteLink;
			bnAddressPlus.Checked = a.AddressPlus;
			bnRBDI.Checked = a.RBDI;
			bnPreferredCityNames.Checked = a.PreferredCityNames;
			bnCASSSaveToFile.Checked = a.CASSForm.SaveToFile;
			edCASSProcessorName.Text = a.CASSForm.ProcessorName;
			edCASSListName.Text = a.CASSForm.ListName;
			edCASSName.Text = a.CASSForm.Name;
			edCASSCompany.Text = a.CASSForm.Company;
			edCASSAddress.Text = a.CASSForm.Address;
			edCASSCity.Text = a.CASSForm.City;
			edCASSState.Text = a.CASSForm.State;
			edCASSZip.Text = a.CASSForm.Zip;
			edCASSFileName.Text = a.CASSForm.FileName;
			bnSOASaveToFile.Checked = a.SOAForm.SaveToFile;
			edSOAProcessorName.Text = a.SOAForm.ProcessorName;
			edSOAAddress.Text = a.SOAForm.Address;
			edSOACity.Text = a.SOAForm.City;
			edSOAProvince.Text = a.SOAForm.Province;
			edSOAPostalCode.Text = a.SOAForm.PostalCode;
			edSOAFileName.Text = a.SOAForm.FileName;

			// Canada and RBDI need their licences; the local add-ons only apply to the local engines.
			bnRBDI.Enabled = Settings.ProcessingMode != EVCSettings.eProcessingMode.Dlls || (Settings.LicensedProducts & EVCSettings.eLicenses.RBDI) != 0;
			// In community mode, OK is disabled so the options can be viewed but not stored.
			// Cancel still closes the form.
			if (Settings.IsCommunityMode())
			{
				Text += " ( Community Edition )";
				cmdOk.Enabled = false;
			}
		}

		/// <summary>
		/// DialogResult is set last, so the dialog closes only after every field has been copied.
		/// </summary>
		private void cmdOk_Click(object sender_, EventArgs e_)
		{
			EVCData.AddressObject a = Data.Address;
			a.Country = (EVCData.AddressObject.eCountries)cbCountry.SelectedIndex;
			a.DiacriticMode = (EVCData.AddressObject.eDiacriticModes)cbDiacriticMode.SelectedIndex;
			a.StandardizationType = (EVCData.AddressObject.eStandardizationType)cbStandardizationType.SelectedIndex;
			a.DPV = bnDPV.Checked;
			a.LACSLink = bnLACSLink.Checked;
			a.SuiteLink = bnSuiteLink.Checked;
			a.AddressPlus = bnAddressPlus.Checked;
			// When the RBDI box is disabled the user cannot change it, so writing it back keeps
			// the value that was loaded.
			a.RBDI = bnRBDI.Checked;
			a.PreferredCityNames = bnPreferredCityNames.Checked;
			a.CASSForm.SaveToFile = bnCASSSaveToFile.Checked;
			a.CASSForm.ProcessorName = edCASSProcessorName.Text;
			a.CASSForm.ListName = edCASSListName.Text;
			a.CASSForm.Name = edCASSName.Text;
			a.CASSForm.Company = edCASSCompany.Text;
			a.CASSForm.Address = edCASSAddress.Text;
			a.CASSForm.City = edCASSCity.Text;
			a.CASSForm.State = edCASSState.Text;
			a.CASSForm.Zip = edCASSZip.Text;
			a.CASSForm.FileName = edCASSFileName.Text;
			a.SOAForm.SaveToFile = bnSOASaveToFile.Checked;
			a.SOAForm.ProcessorName = edSOAProcessorName.Text;
			a.SOAForm.Address = edSOAAddress.Text;
			a.SOAForm.City = edSOACity.Text;
			a.SOAForm.Province = edSOAProvince.Text;
			a.SOAForm.PostalCode = edSOAPostalCode.Text;
			a.SOAForm.FileName = edSOAFileName.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
