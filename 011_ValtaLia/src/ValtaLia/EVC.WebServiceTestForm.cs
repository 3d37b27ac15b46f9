/*
 * Shows a read-only report of a configuration test: the executing assembly's file version and
 * build number, then a response text and version for each of six web services. The caller fills a
 * ConfigurationTest and passes it to the constructor with an EVCSettings object. The constructor
 * builds the designer layout first and only then copies values into the text boxes. The Close
 * button ends the dialog with an OK result, and the Help button opens a help location.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;
using System.Web.Services;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime;
using RunTimeWrapper = Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace ValtaLia
{
  public partial class WebServiceTestForm : QuadeVik.MDSSISForm
  {
    /// <summary>
    /// Both are set once in the constructor. ConfigTest is read only by InitializeControls, which
    /// copies its strings into the text boxes.
    /// </summary>
    ConfigurationTest ConfigTest;
    EVCSettings Settings;

    private System.Windows.Forms.GroupBox gbNameParser;
    private System.Windows.Forms.TextBox edNameParserVersion;
    private System.Windows.Forms.Label stNameParserVersion;
    private System.Windows.Forms.TextBox edNameParser;
    private System.Windows.Forms.Label stNameParser;
    private System.Windows.Forms.GroupBox gbComponent;
    private System.Windows.Forms.TextBox edVersion;
    private System.Windows.Forms.Label stVersion;
    private System.Windows.Forms.TextBox edBuildNo;
    private System.Windows.Forms.Label stBuildNo;
    private System.Windows.Forms.GroupBox gbAddressVerifier;
    private System.Windows.Forms.TextBox edAddressVerifierVersion;
    private System.Windows.Forms.Label stAddressVerifierVersion;
    private System.Windows.Forms.TextBox edAddressVerifier;
    private System.Windows.Forms.Label stAddressVerifier;
    private System.Windows.Forms.GroupBox gbDeliveryIndicator;
    private System.Windows.Forms.TextBox edDeliveryIndicatorVersion;
    private System.Windows.Forms.Label stDeliveryIndicatorVersion;
    private System.Windows.Forms.TextBox edDeliveryIndicator;
    private System.Windows.Forms.Label stDeliveryIndicator;
    private System.Windows.Forms.GroupBox gbGeoCoder;
    private System.Windows.Forms.TextBox edGeoCoderVersion;
    private System.Windows.Forms.Label stGeoCoderVersion;
    private System.Windows.Forms.TextBox edGeoCoder;
    private System.Windows.Forms.Label stGeoCoder;
    private System.Windows.Forms.GroupBox gbPhoneVerifier;
    private System.Windows.Forms.TextBox edPhoneVerifierVersion;
    private System.Windows.Forms.Label stPhoneVerifierVersion;
    private System.Windows.Forms.TextBox edPhoneVerifier;
    private System.Windows.Forms.Label stPhoneVerifier;
    private System.Windows.Forms.GroupBox gbEmailVerifier;
    private System.Windows.Forms.TextBox edEmailVerifierVersion;
    private System.Windows.Forms.Label stEmailVerifierVersion;
    private System.Windows.Forms.TextBox edEmailVerifier;
    private System.Windows.Forms.Label stEmailVerifier;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Button cmdHelp;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// InitializeComponent must run before InitializeControls. Until it runs, every text box field
    /// is null, and the copy step would throw.
    /// </summary>
    public WebServiceTestForm(ConfigurationTest configTest_, EVCSettings settings_) {
      ConfigTest = configTest_;
      Settings = settings_;
      InitializeComponent();
      InitializeControls();
    }
    #region Layout and Data
    private void InitializeControls() {
      // GetCustomAttribute returns null when the attribute is absent, so the assembly must carry
      // an AssemblyFileVersionAttribute or this line throws.
      edVersion.Text = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
      Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false);
      // Indexing [0] needs at least one AssemblyBuildNumber attribute on the executing assembly.
      // With none, the empty array makes this throw.
      edBuildNo.Text = ((AssemblyBuildNumber) Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyBuildNumber), false)[0]).BuildNumber;

      // Each result string is copied as it stands. A field the caller never set keeps its initial
      // empty string and shows as an empty box.
      edNameParser.Text = ConfigTest.NameParser;
      edNameParserVersion.Text = ConfigTest.NameParserVersion;
      edAddressVerifier.Text = ConfigTest.AddressVerifier;
      edAddressVerifierVersion.Text = ConfigTest.AddressVerifierVersion;
      edDeliveryIndicator.Text = ConfigTest.DeliveryIndicator;
      edDeliveryIndicatorVersion.Text = ConfigTest.DeliveryIndicatorVersion;
      edGeoCoder.Text = ConfigTest.GeoCoder;
      edGeoCoderVersion.Text = ConfigTest.GeoCoderVersion;
      edPhoneVerifier.Text = ConfigTest.PhoneVerifier;
      edPhoneVerifierVersion.Text = ConfigTest.PhoneVerifierVersion;
      edEmailVerifier.Text = ConfigTest.EmailVerifier;
      edEmailVerifierVersion.Text = ConfigTest.EmailVerifierVersion;
    }
    #endregion
    #region Ok and Cancel
    /// <summary>
    /// Setting DialogResult on a form shown with ShowDialog closes it and returns this value to the
    /// caller.
    /// </summary>
    private void cmdOk_Click(object sender, System.EventArgs e) {
      DialogResult = DialogResult.OK;
    }
    #endregion
    #region Help
    private void cmdHelp_Click(object sender, System.EventArgs e)
    {
      // Process.Start hands the string from MDHelpUrlsLoc.ContactVerifyHtm to the operating
      // system, which opens it with the associated program.
      Process.Start(MDHelpUrlsLoc.ContactVerifyHtm);
    }
    #endregion
    #region Dispose
    /// <summary>
    /// Disposes the designer components container when it exists, then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Inner Classes
    /// <summary>
    /// Plain holder for test results, one response and one version string per service. Every field
    /// starts as an empty string, so the form shows blanks rather than failing for results the
    /// caller left unset.
    /// </summary>
    public class ConfigurationTest {
      public string NameParser = "";
      public string NameParserVersion = "";
      public string AddressVerifier = "";
      public string AddressVerifierVersion = "";
      public string DeliveryIndicator = "";
      public string DeliveryIndicatorVersion = "";
      public string GeoCoder = "";
      public string GeoCoderVersion = "";
      public string PhoneVerifier = "";
      public string PhoneVerifierVersion = "";
      public string EmailVerifier = "";
      public string EmailVerifierVersion = "";
    }
    #endregion
  }
}
