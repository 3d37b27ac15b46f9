/*
 * ProfilerSettings keeps the profiler's settings in an XML file under the common application data
 * folder. It also works out a license mode from a license string taken from that file or from the
 * MD_LICENSE environment variable. Load reads the Profiler element through helper loaders and then
 * reads regular expressions from a separate Lookup & Replace config. Save builds a new Profiler
 * document from the current fields, overwrites the file and then rewrites that second config.
 * ProfilerFieldInfo holds the options for one column and turns its three booleans into a flags
 * string.
 */
using System;
using System.Xml;
using System.IO;

using Microsoft.SqlServer.Dts.Runtime;
using Wrapper = Microsoft.SqlServer.Dts.Runtime.Wrapper;

using System.Drawing;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.ComponentModel;
using QuadeVik;

namespace PeldeVo {
  public class ProfilerSettings : QuadeVik.MDSSISSettings {
    public string ConfigFilePath;   //path to configuration file sources
    private string ConfigFile;      //path to configuration file for profiler

    /// <summary>
    /// LoadLicense treats only NoErrors and NoErrorsDemo as usable results; every other value
    /// leaves LicenseMode at NoLicense.
    /// </summary>
    public enum eLicenseTest { NoErrors = 0, NoErrorsDemo, DllsMissing, LicenseMissing, LicenseExpired, NotEnterprise }
    /// <summary>
    /// Each member's integer value indexes WindowPositions, so the values must run from 0 without
    /// gaps; the names are passed to the window-position load and save helpers.
    /// </summary>
    public enum eForms { Profiler=0, ProfilerAdvanced, AdvancedConfiguration, CommunityEditionForm, RegExBuilder, ConfigurationTest, DSNSource, Errors, About }
    public enum eLicenseMode {  NoLicense = 0, DemoLicense, FullLicense };

    public string PDFFile = "";
    public string License = "";

    public ProfilerSettings.eLicenseMode LicenseMode;

    public string DataPath = "";
    public string customerId = "";

    public bool DisableTips;
    public DateTime LicenseExpiration = new DateTime();

    /// <summary>
    /// The array is sized from the eForms member count, so adding a form adds a slot; each slot
    /// holds an empty rectangle until Load fills it.
    /// </summary>
    private Rectangle[] WindowPositions = new Rectangle[Enum.GetValues(typeof(eForms)).Length];

    /// <summary>
    /// The constructor only builds the two paths and does no file I/O, so every field keeps its
    /// default until Load is called.
    /// </summary>
    public ProfilerSettings () {
      ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norvira DATA\\Profiler");
      ConfigFile = Path.Combine(ConfigFilePath, "Profiler.SSIS.Config");
    }

    public void SetWindowPos(Form window_, eForms form_) {
      base.SetWindowPos(window_, WindowPositions[(int)form_]);
    }

    public void SaveWindowPos(Form window_, eForms form_) {
      // The array element is passed by ref so the base helper can write the window's bounds
      // straight into that form's slot, which Save later writes out.
      SaveWindowPos(window_, ref WindowPositions[(int)form_]);
    }

    /// <summary>
    /// Returns false if the config file is missing or has no Profiler element. Fields then keep
    /// their prior values, but the shared regular expressions are still loaded so that a later
    /// Save keeps them.
    /// </summary>
    public bool Load() {
      XmlDocument xmlDoc = new XmlDocument();

      try {
        xmlDoc.Load(ConfigFile);

        XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("Profiler")[0];

        LoadLicense(section);
        LoadDataPath(section);

        LoadFileLocations(section);

        LoadWindowPositions(ref WindowPositions, Enum.GetNames(typeof(eForms)), section);

        LoadRecentlyUsedCfgFiles(section);
        LoadRecentlyUsedDSNSources(section);

        DisableTips = GetXmlProperty(section, "DisableBalloonTips", DisableTips);

        // When no PDF path is configured, it is derived from the parent of DataPath; for example,
        // "C:\MD\Data\" loses its trailing slash, is cut at its last separator to "C:\MD", and
        // gives "C:\MD/Profiler/ProfilerRef.pdf".
        if (PDFFile == "") {
          try {
            string s = DataPath;
            if (StripLastFolder(ref s)) {
              PDFFile = s + "/Profiler/ProfilerRef.pdf";
            }
          } catch (Exception) { }
        }
      } catch (Exception) {
        LoadRegularExpressions();
        return false;
      }

      LoadRegularExpressions();

      return true;
    }

    public bool Save() {
      XmlDocument xmlDoc = new XmlDocument();
      XmlElement section;

      try {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigFile);
        section = (XmlElement)doc.GetElementsByTagName("Profiler")[0];
      } catch {
      }

      try {
        // The Profiler element is built fresh from the fields, so anything in the existing file
        // that these Save helpers do not write is lost when the file is overwritten.
        section = (XmlElement)xmlDoc.CreateElement("Profiler");

        SaveLicense(xmlDoc, section);
        SaveDataPath(xmlDoc, section);

        SaveFileLocations(xmlDoc, section);

        SaveWindowPositions(WindowPositions, Enum.GetNames(typeof(eForms)), xmlDoc, section);

        SaveRecentlyUsedCfgFiles(xmlDoc, section);
        SaveRecentlyUsedDSNSources(xmlDoc, section);

        xmlDoc.AppendChild(section);

        // The folder is created on first save; without this, xmlDoc.Save would throw and Save
        // would return false.
        if (!Directory.Exists(ConfigFilePath)) {
          Directory.CreateDirectory(ConfigFilePath);
        }

        xmlDoc.Save(ConfigFile);
      } catch (Exception) {
        return false;
      }

      // Save returns true only if both files were written; when the profiler file fails, the
      // regular expressions file is not touched.
      return SaveRegularExpressions();
    }

    private bool LoadLicense(XmlElement section_) {
      eLicenseTest licTest;
      string licString = "", envCustomerId = "";
      DateTime dtLicEx;
      dtLicEx = new DateTime();
      // The mode is reset first, so it stays NoLicense unless the final test result below is
      // NoErrors or NoErrorsDemo.
      LicenseMode = eLicenseMode.NoLicense;

      License = GetXmlProperty(section_, "License", License);
      licTest = TestLicense(License);
      if (licTest == eLicenseTest.NoErrors || licTest == eLicenseTest.NoErrorsDemo) {
        GetLicenseDetails(License, ref LicenseExpiration, ref customerId);
      }

      // This defaults to LicenseMissing so that an exception while reading or testing MD_LICENSE
      // leaves the config license in place.
      eLicenseTest envLicenseTest = eLicenseTest.LicenseMissing;
      try {
        licString = Environment.GetEnvironmentVariable("MD_LICENSE");
        envLicenseTest = TestLicense(licString);
        GetLicenseDetails(licString, ref dtLicEx, ref envCustomerId);
      } catch (Exception) { }
      // The environment license wins when the config license is not full and the environment one
      // is full, or whenever the environment one is a demo. For example, config NoErrorsDemo with
      // environment NoErrors switches to full, and config NoErrors with environment NoErrorsDemo
      // switches to demo.
      if (((licTest != eLicenseTest.NoErrors) && (envLicenseTest == eLicenseTest.NoErrors)) || (envLicenseTest == eLicenseTest.NoErrorsDemo)) {
        licTest = envLicenseTest;
        License = licString;
        LicenseExpiration = dtLicEx;
        customerId = envCustomerId;
      }

      if (licTest == eLicenseTest.NoErrors) {
        LicenseMode = eLicenseMode.FullLicense;
      } else if (licTest == eLicenseTest.NoErrorsDemo) {
        LicenseMode = eLicenseMode.DemoLicense;
      }

      DisableTips = GetXmlProperty(section_, "DisableBalloonTips", DisableTips);
      return true;
    }

    private bool SaveLicense(XmlDocument xmlDoc_, XmlElement section_) {
      SetXmlProperty(xmlDoc_, section_, "License", License);
      return true;
    }

    /// <summary>
    /// The configured DataPath is kept unless that folder is missing and MD_DATA_PATH names an
    /// existing one; Directory.Exists returns false for null, so an unset variable changes nothing.
    /// </summary>
    private bool LoadDataPath(XmlElement section_) {
      string envDataPath = "";

      try {
        DataPath = GetXmlProperty(section_, "DataPath", DataPath);
      } catch { }

      try {
        envDataPath = Environment.GetEnvironmentVariable("MD_DATA_PATH");
      } catch (Exception) { }

      if (!Directory.Exists(DataPath) && Directory.Exists(envDataPath)) {
        DataPath = envDataPath;
      }
      return true;
    }

    private bool SaveDataPath(XmlDocument xmlDoc_, XmlElement section_) {
      SetXmlProperty(xmlDoc_, section_, "DataPath", DataPath);
      return true;
    }

    /// <summary>
    /// Any exception returns false and leaves PDFFile at its previous value; Load ignores the
    /// result.
    /// </summary>
    private bool LoadFileLocations(XmlElement section_) {
      try {
        XmlElement keySection = (XmlElement)section_.GetElementsByTagName("FileLocations")[0];

        PDFFile = GetXmlProperty(keySection, "PDFFile", PDFFile);
      } catch (Exception) {
        return false;
      }

      return true;
    }

    private bool SaveFileLocations(XmlDocument xmlDoc_, XmlElement section_) {
      try {
        XmlElement keySection = (XmlElement)xmlDoc_.CreateElement("FileLocations");

        SetXmlProperty(xmlDoc_, keySection, "PDFFile", PDFFile);

        section_.AppendChild(keySection);
      } catch (Exception) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// The regular expressions live in the Lookup &amp; Replace component's config file, so both
    /// components read the same set; a missing file or element returns false.
    /// </summary>
    private bool LoadRegularExpressions() {
      XmlDocument xmlDoc = new XmlDocument();

      try {
        xmlDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\Lookup & Replace/LookupReplace.SSIS.Config");

        XmlElement section = (XmlElement)xmlDoc.GetElementsByTagName("LookupReplace")[0];

        LoadRegularExpressions(section);

      } catch (Exception) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Only the RegularExpression and GlobalSettings elements of an existing LookupReplace section
    /// are replaced; its other children are kept.
    /// </summary>
    private bool SaveRegularExpressions() {
      XmlDocument xmlDoc = new XmlDocument();
      XmlElement section = null;

      try {
        //load the xml document to check if an element is already present for this particular component.
        //if so, we'll then edit that. Otherwise, we'll add a new element.
        xmlDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\Lookup & Replace/LookupReplace.SSIS.Config");
        section = (XmlElement)xmlDoc.GetElementsByTagName("LookupReplace")[0];
        XmlNodeList xmlNodes = section.GetElementsByTagName("RegularExpression");
        // GetElementsByTagName returns a live list that shrinks as nodes are removed, so the loop
        // runs backwards to avoid skipping entries.
        for (int i = xmlNodes.Count - 1; i >= 0; i--) {
          section.RemoveChild(xmlNodes[i]);
        }
        xmlNodes = section.GetElementsByTagName("GlobalSettings");
        for (int i = xmlNodes.Count - 1; i >= 0; i--) {
          section.RemoveChild(xmlNodes[i]);
        }
      } catch { }
      // A missing or unreadable file leaves section null, and a new root element is created so the
      // expressions are still written.
      if (section == null) {  //if the xml file was not found
        section = (XmlElement)xmlDoc.CreateElement("LookupReplace");
      }
      SaveRegularExpressions(xmlDoc, section);

      xmlDoc.AppendChild(section);

      try {
        if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\Lookup & Replace")) {
          Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\Lookup & Replace");
        }

        xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Norvira DATA\\Lookup & Replace/LookupReplace.SSIS.Config");
      } catch (Exception) {
        return false;
      }
      return true;
    }

    #region License Test
    /// <summary>
    /// The license must pass product P31 with option O2 or O*, or else it is treated as an invalid
    /// product. Product P38 is tested separately and only decides the demo case.
    /// </summary>
    public eLicenseTest TestLicense(string license_) {
      try {

        //testing the license
        QuadeVik.mdLicense.eTestResults testResults;
        QuadeVik.mdLicense.eTestResults testResults2;

        QuadeVik.mdLicense MDLicense = new mdLicense();

        MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");

        testResults = MDLicense.TestLicense("P31");
        if (testResults == mdLicense.eTestResults.NoError && !MDLicense.GetProductOptions().Contains("O2") && !MDLicense.GetProductOptions().Contains("O*")) {
          testResults = mdLicense.eTestResults.InvalidProduct;
        }

        MDLicense.ClearProperties();
        MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");
        testResults2 = MDLicense.TestLicense("P38");
        // The library object is disposed before the results are mapped; any exception from the
        // license calls maps to DllsMissing.
        MDLicense.Dispose();

        if ((testResults & (mdLicense.eTestResults.InvalidLicense | mdLicense.eTestResults.InvalidProduct)) != 0) {
          return eLicenseTest.LicenseMissing;
        } else if ((testResults & mdLicense.eTestResults.LicenseExpired) != 0) {
          return eLicenseTest.LicenseExpired;
        } else if ((testResults & mdLicense.eTestResults.InvalidProduct) != 0) {
          return eLicenseTest.NotEnterprise;
        } else if (testResults != mdLicense.eTestResults.NoError) {
          if (testResults2 == mdLicense.eTestResults.NoError || string.IsNullOrEmpty(license_)) {
            return eLicenseTest.NoErrorsDemo;
          }
        }
      } catch (Exception) {
        return eLicenseTest.DllsMissing;
      }

      return eLicenseTest.NoErrors;
    }

    /// <summary>
    /// The expiration and customer id are written even when the P31 test fails, and the return
    /// value only reports that test. The expiration is updated only when the library gives a
    /// non-empty date, which DateTime.Parse reads in the current culture.
    /// </summary>
    public bool GetLicenseDetails(string license_, ref DateTime expiration_, ref string customerId_) {
      bool valid = false;
      try {

        //testing the license
        QuadeVik.mdLicense MDLicense = new mdLicense();

        MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");

        valid = MDLicense.TestLicense("P31") == mdLicense.eTestResults.NoError;

        if (MDLicense.GetLicenseExpirationDate() != "") {
          expiration_ = DateTime.Parse(MDLicense.GetLicenseExpirationDate());
        }

        customerId_ = MDLicense.GetSerialNumber();

        MDLicense.Dispose();
      } catch (Exception) {
        return false;
      }

      return valid;
    }

    /// <summary>
    /// The "P*" test result is ignored and serves only as the call before the serial number is
    /// read; any exception returns an empty string.
    /// </summary>
    public string GetCustomerId(string license_ ) {
      string customerId = "";

      try {
        QuadeVik.mdLicense MDLicense = new mdLicense();
        MDLicense.SetLicense(license_, "NOVALUE", "NOVALUE");

        MDLicense.TestLicense("P*");

        customerId = MDLicense.GetSerialNumber();

        MDLicense.Dispose();
      } catch { }
      return customerId;
    }
    #endregion

    //removes the hanging slash and removes the last folder from the path and modifies instance.  If it fails for any reason, no changes are made
    private bool StripLastFolder(ref string folder_) {
      // The empty check stops the index below from going out of range on a zero-length string.
      if (folder_ == "") {
        return false;
      }

      //removes a hanging slash at the end
      if (folder_[folder_.Length - 1] == '\\' || folder_[folder_.Length - 1] == '/') {
        folder_ = folder_.Substring(0, folder_.Length - 1);
      }

      // Math.Max takes whichever separator comes last, so mixed paths such as "C:\a/b" are cut to
      // "C:\a".
      int nLoc = Math.Max(folder_.LastIndexOf('\\'), folder_.LastIndexOf('/'));
      if (nLoc >= 0) {
        folder_ = folder_.Substring(0, nLoc);
        return true;
      }
      return false;
    }
  }

  #region ProfilerFieldInfo
  /// <summary>
  /// Holds one column's profiling options; length and bound values are kept as given, with no range
  /// checks here.
  /// </summary>
  public class ProfilerFieldInfo {
    public string columnName = "";
    /// <summary>
    /// DT_NULL marks a column whose data type has not been set yet.
    /// </summary>
    public Wrapper.DataType dataType = Wrapper.DataType.DT_NULL;
    public bool profile, passThrough, results;
    public int length, precision, scale;
    public string maxLength, maxPrecision, maxScale;
    public string regExValues, expectContent = "", defaultValue;
    public string upperBound, lowerBound;

    public ProfilerFieldInfo(string columnName_) {
      columnName = columnName_;
    }

    /// <summary>
    /// With none of the three booleans set, the result is the name of the none member; otherwise it
    /// is the ToString of the combined flag value.
    /// </summary>
    public string GetProfileFieldProcessFlags() {
      eCheckedColStatus flags = eCheckedColStatus.none;

      if (profile) {
        flags |= eCheckedColStatus.profile;
      }
      if (passThrough) {
        flags |= eCheckedColStatus.passThru;
      }
      if (results) {
        flags |= eCheckedColStatus.results;
      }
      return flags.ToString();
    }
  }
  #endregion
}
