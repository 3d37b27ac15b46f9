using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;


namespace QuadeVik
{
    /// <summary>
    /// Keeps per-user settings as lists of recent config files, recent DSN sources, filters and
    /// regular expressions, plus window rectangles, and moves them to and from XML. Each Save*
    /// method appends child elements to a section element the caller supplies, and the matching
    /// Load* method reads them back from that section by tag name. Add* methods start a list from
    /// null, and Remove* methods set it back to null when its last entry goes. Load* methods can
    /// leave a zero-length array when no matching elements exist.
    /// </summary>
    public class MDSSISSettings
    {
        protected bool ScreenGeometryChanged = true;

        /// <summary>
        /// Caps CfgFiles and DSNSources, both when adding and when loading. Filters and
        /// RegularExpressions have no cap.
        /// </summary>
        protected const int MAX_RECENT_ENTRIES = 5;

        /// <summary>
        /// Most recent first: index 0 is the newest entry, and the menu built from this array uses
        /// the same order. Null when there are no entries.
        /// </summary>
        public string[] CfgFiles = null;

        /// <summary>
        /// Static, so every instance shares one value. SaveRegularExpressions writes it as
        /// GlobalSettings/IgnoreCase and LoadRegularExpressions reads it back.
        /// </summary>
        public static bool RegularExpressionIgnoreCase = true;

        /// <summary>
        /// A value type, so storing one in DSNSources copies its three strings into the array slot.
        /// </summary>
        public struct DSNSource
        {
            public String ConnectionString;
            public String Table;
            public String Setup;

            public DSNSource(String connectionString_, String table_, String setup_)
            {
                ConnectionString = connectionString_;
                Table = table_;
                Setup = setup_;
            }
        };

        public struct Filter
        {
            public String Name;
            public String Expression;

            public Filter(String name_, String expression_)
            {
                Name = name_;
                Expression = expression_;
            }
        };

        /// <summary>
        /// Most recent first and capped at MAX_RECENT_ENTRIES. Two entries are the same when all
        /// three fields match ignoring case.
        /// </summary>
        public DSNSource[] DSNSources = null;

        /// <summary>
        /// Kept in insertion order with no cap and no duplicate check.
        /// </summary>
        public Filter[] Filters = null;

        /// <summary>
        /// Holds one of two kinds. A Table entry uses Connection and Table, and an Expression entry
        /// uses Search and Replace. The unused pair stays "".
        /// </summary>
        public class RegularExpression
        {
            public enum eType { Table, Expression }

            public string Name = "";
            public eType Type = eType.Expression;
            public string Connection = "";
            public string Table = "";
            public string Search = "";
            public string Replace = "";

            public RegularExpression()
            {
                Name = "";
                Type = eType.Expression;
                Connection = "";
                Table = "";
                Search = "";
                Replace = "";
            }

            /// <summary>
            /// var1_ and var2_ go to Connection/Table for eType.Table and to Search/Replace
            /// otherwise. The connection is stored exactly as passed, with no decryption.
            /// </summary>
            public RegularExpression(string name_, eType type_, string var1_, string var2_)
            {
                Name = name_;
                Type = type_;
                if (Type == eType.Table)
                {
                    Connection = var1_;
                    Table = var2_;
                }
                else
                {
                    Search = var1_;
                    Replace = var2_;
                }
            }

            /// <summary>
            /// Reads the parts of the comma form written by SaveString. Enum.Parse must find an
            /// exact enum name such as "Table", or the parse throws. If it throws, the entry stays
            /// an empty Expression. If decryption throws, Type is already Table but Connection
            /// stays "". Name is never set here.
            /// </summary>
            public RegularExpression(string type_, string var1_, string var2_)
            {
                try
                {
                    Type = (eType)Enum.Parse(typeof(eType), type_);
                    if (Type == eType.Table)
                    {
                        Connection = MDSSISSettings.DecryptUserAndPassword(var1_);
                        Table = var2_;
                    }
                    else
                    {
                        Search = var1_;
                        Replace = var2_;
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Table entries write an encrypted connection, e.g. "Table,&lt;encrypted&gt;,T1". An
            /// Expression with Search "a+" and Replace "b" gives "Expression,a+,b". An Expression
            /// with both fields empty gives "".
            /// </summary>
            public string SaveString()
            {
                if (Type == eType.Table)
                {
                    return String.Format("{0},{1},{2}", Type.ToString(),EncryptUserAndPassword(Connection),Table);
                }

                if(Search != "" || Replace != "")
                {
                    return String.Format("{0},{1},{2}", Type.ToString(), Search, Replace);
                }

                return "";
            }

            /// <summary>
            /// Text for a list column. A Table entry shows "TABLE: " plus its table name in place
            /// of a search pattern.
            /// </summary>
            public string ShowSearchString()
            {
                if (Type == eType.Table)
                {
                    return String.Format("TABLE: {0}", Table);
                }
                return Search;
            }

            /// <summary>
            /// Table entries have no replacement, so they show an empty string.
            /// </summary>
            public string ShowReplaceString()
            {
                if (Type == eType.Table)
                {
                    return "";
                }
                return Replace;
            }
        };

        public RegularExpression[] RegularExpressions = null;

        [DllImport("kernel32.dll")]
        private static extern uint GetTempFileName(string path_, string prefix_, uint unique_, [Out] StringBuilder fileName_);

        /// <summary>
        /// Builds a fingerprint of the monitor layout from each screen's working area in
        /// Screen.AllScreens order, as Top, Left, Bottom, Right. One screen with a 1920x1040
        /// working area at the origin gives "[0,0,1040,1920]".
        /// </summary>
        private string CalculateScreenGeometry()
        {
            string str = "";
            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                str += String.Format("[{0},{1},{2},{3}]", 
                    Screen.AllScreens[i].WorkingArea.Top,
                    Screen.AllScreens[i].WorkingArea.Left,
                    Screen.AllScreens[i].WorkingArea.Bottom,
                    Screen.AllScreens[i].WorkingArea.Right);
            }
            return str;
        }

        /// <summary>
        /// positions_ and labels_ are parallel arrays. Each rectangle is stored as
        /// "X,Y,Width,Height" in an element named by its label. WindowPositions is appended to
        /// section_ only after the loop, so an exception leaves the section unchanged and returns
        /// false.
        /// </summary>
        protected bool SaveWindowPositions(Rectangle[] positions_, string[] labels_, XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                XmlElement window_positions = xmlDoc_.CreateElement("WindowPositions");

                SetXmlProperty(xmlDoc_, window_positions, "ScreenGeometry", CalculateScreenGeometry());

                for (int i = 0; i < positions_.Length; i++)
                {
                    SetXmlProperty(xmlDoc_, window_positions, labels_[i], String.Format("{0},{1},{2},{3}", 
                        positions_[i].X, positions_[i].Y, positions_[i].Width, positions_[i].Height));
                }
                section_.AppendChild(window_positions);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true on every path. If there is no WindowPositions element, or the stored layout
        /// differs from the current one, positions_ is left as the caller filled it. Each label is
        /// parsed on its own, so "10,20,300,200" sets X=10, Y=20, Width=300, Height=200.
        /// </summary>
        protected bool LoadWindowPositions(ref Rectangle[] positions_, string[] labels_, XmlElement section_)
        {
            XmlElement window_positions;
            try
            {
                window_positions = (XmlElement)section_.GetElementsByTagName("WindowPositions")[0];
            }
            catch
            {
                return true;
            }

            // If the monitor layout has changed since saving, the stored rectangles are ignored.
            if (CalculateScreenGeometry() != GetXmlProperty(window_positions, "ScreenGeometry", ""))
            {
                return true;
            }

            // A malformed entry is skipped, but fields assigned before the failing parse keep
            // their new values. For "10,20,x,5", X and Y change and Width and Height do not.
            for (int i = 0; i < positions_.Length; i++)
            {
                try
                {
                    string[] values = GetXmlProperty(window_positions, labels_[i], "").Split(',');
                    positions_[i].X = int.Parse(values[0]);
                    positions_[i].Y = int.Parse(values[1]);
                    positions_[i].Width = int.Parse(values[2]);
                    positions_[i].Height = int.Parse(values[3]);
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// An all-zero rectangle is treated as "no saved position" and the form is centered on the
        /// primary monitor. With a 1920x1080 monitor and a 400x300 form, the form goes to (760,
        /// 390). Only the location is applied; Width and Height are ignored.
        /// </summary>
        public void SetWindowPos(Form form_, Rectangle position_)
        {
            if (position_.Top == 0 && position_.Left == 0 && position_.Width == 0 && position_.Height == 0)
            {
                form_.Location = new Point(System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width / 2 - form_.Width / 2, System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height / 2 - form_.Height / 2);
            }
            else
            {
                form_.Location = new Point(position_.Left, position_.Top);
            }
            // Manual start position makes Windows Forms use the Location set above instead of
            // picking its own.
            form_.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Fills position_ with the form's current bounds so SaveWindowPositions can store them
        /// later.
        /// </summary>
        public void SaveWindowPos(Form form_, ref Rectangle position_)
        {
            position_.X = form_.Left;
            position_.Y = form_.Top;
            position_.Width = form_.Width;
            position_.Height = form_.Height;
        }

        /// <summary>
        /// Moves or inserts cfgFile_ at the front. The match is exact and case-sensitive. A new
        /// name pushes the others down and drops the oldest when full: [a,b,c,d,e] plus f gives
        /// [f,a,b,c,d]. An existing name at index 0 changes nothing.
        /// </summary>
        public void AddCfgFile(string cfgFile_)
        {
            if (CfgFiles == null)
            {
                CfgFiles = new string[1];
                CfgFiles[0] = cfgFile_;
                return;
            }
 
            int index = 0;
            for (; index < CfgFiles.Length; index++)
            {
                if (String.Compare(CfgFiles[index], cfgFile_) == 0)
                {
                    break;
                }
            }
            if (index >= CfgFiles.Length)
            {
                // The array grows by one until it reaches MAX_RECENT_ENTRIES, then keeps that
                // size.
                string[] tmpEntries = new string[Math.Min(CfgFiles.Length + 1, MAX_RECENT_ENTRIES)];
                tmpEntries[0] = cfgFile_;
                Array.Copy(CfgFiles, 0, tmpEntries, 1, Math.Min(CfgFiles.Length, MAX_RECENT_ENTRIES - 1));
                CfgFiles = tmpEntries;
            }
            else if (index > 0)
            {
                // Moves the existing entry to the front at the same length. For [a,b,c] plus c,
                // index 2: a and b shift to positions 1 and 2, and nothing follows, giving
                // [c,a,b].
                string[] tmpEntries = new string[CfgFiles.Length];
                tmpEntries[0] = cfgFile_;
                Array.Copy(CfgFiles, 0, tmpEntries, 1, index);
                // Entries after the old position keep their indexes.
                Array.Copy(CfgFiles, index + 1, tmpEntries, index + 1, CfgFiles.Length - index - 1);
                CfgFiles = tmpEntries;
            }
        }

        /// <summary>
        /// pos_ is an index into CfgFiles, normally taken from GetSelectedMenuPos on the menu built
        /// from this array. Example: [a,b,c] with pos_ 1 gives [a,c].
        /// </summary>
        public void RemoveCfgFile(int pos_)
        {
            if (CfgFiles.Length == 1)
            {
                CfgFiles = null;
                return;
            }

            string[] tmpEntries = new string[CfgFiles.Length - 1];
            if (pos_ > 0) //If position is not the first one, copy forwards until it.
            {
                Array.Copy(CfgFiles, 0, tmpEntries, 0, pos_);
            }
            if (pos_ < CfgFiles.Length - 1) //if position is not the last one, copy next until last, after position
            {
                Array.Copy(CfgFiles, pos_ + 1, tmpEntries, pos_, CfgFiles.Length - pos_ - 1);
            }
            CfgFiles = tmpEntries;
        }

        /// <summary>
        /// Rebuilds the submenu from scratch. It stays disabled when there are no entries. Item i
        /// matches CfgFiles[i], so the clicked item's index maps back to the array. Every item
        /// shares eventHandler_.
        /// </summary>
        public void UpdateRecentlyUsedCfgFileMenu(ToolStripMenuItem parentMenuItem_, EventHandler eventHandler_)
        {
            parentMenuItem_.DropDownItems.Clear();
            parentMenuItem_.Enabled = false;
            
            if (CfgFiles == null)
            {
                return;
            }

            for (int i = 0; i < CfgFiles.Length; i++)
            {
                parentMenuItem_.Enabled = true;
                ToolStripItem item = parentMenuItem_.DropDownItems.Add(CfgFiles[i]);
                item.Click += eventHandler_;
            }
        }

        /// <summary>
        /// Writes each entry as a RecentCfgFile element directly under section_, newest first.
        /// Always returns true.
        /// </summary>
        protected bool SaveRecentlyUsedCfgFiles(XmlDocument xmlDoc_, XmlElement section_)
        {
            if (CfgFiles == null)
            {
                return true;
            }

            for (int i = 0; i < CfgFiles.Length; i++)
            {
                SetXmlProperty(xmlDoc_, section_, "RecentCfgFile", CfgFiles[i]);
            }

            return true;
        }

        /// <summary>
        /// GetElementsByTagName finds RecentCfgFile elements at any depth under section_. Only the
        /// first MAX_RECENT_ENTRIES, in document order, are kept. CfgFiles is replaced even when
        /// none are found.
        /// </summary>
        protected bool LoadRecentlyUsedCfgFiles(XmlElement section_)
        {
            try
            {
                XmlNodeList recentCfgFilesList = section_.GetElementsByTagName("RecentCfgFile");
                    CfgFiles = new string[Math.Min(recentCfgFilesList.Count, MAX_RECENT_ENTRIES)];
                for (int i = 0; i < recentCfgFilesList.Count && i < MAX_RECENT_ENTRIES; i++)
                {
                    CfgFiles[i] = recentCfgFilesList[i].InnerText;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same move-to-front logic as AddCfgFile, but a match compares all three fields ignoring
        /// case. On a match, the passed values replace the stored ones at the front, so their
        /// letter case wins.
        /// </summary>
        public void AddDSNSource(String connection_, String table_, String setup_)
        {
            if (DSNSources == null)
            {
                DSNSources = new DSNSource[1];
                DSNSources[0] = new DSNSource(connection_, table_, setup_);
                return;
            }

            int index = 0;
            for (; index < DSNSources.Length; index++)
            {
                if (String.Compare(DSNSources[index].ConnectionString, connection_, true) == 0
                    && String.Compare(DSNSources[index].Table, table_, true) == 0
                    && String.Compare(DSNSources[index].Setup, setup_, true) == 0)
                {
                    break;
                }
            }
            if (index >= DSNSources.Length)
            {
                DSNSource[] tmpEntries = new DSNSource[Math.Min(DSNSources.Length + 1, MAX_RECENT_ENTRIES)];
                tmpEntries[0] = new DSNSource(connection_, table_, setup_);
                Array.Copy(DSNSources, 0, tmpEntries, 1, Math.Min(DSNSources.Length, MAX_RECENT_ENTRIES - 1));
                DSNSources = tmpEntries;
            }
            else if (index > 0)
            {
                DSNSource[] tmpEntries = new DSNSource[DSNSources.Length];
                // A matching entry that was not first gets rebuilt from the arguments and placed
                // at index 0. The remaining entries are copied around its old slot.
                tmpEntries[0] = new DSNSource(connection_, table_, setup_); ;
                Array.Copy(DSNSources, 0, tmpEntries, 1, index);
                Array.Copy(DSNSources, index + 1, tmpEntries, index + 1, DSNSources.Length - index - 1);
                DSNSources = tmpEntries;
            }
        }

        /// <summary>
        /// Same index removal as RemoveCfgFile. pos_ must come from the DSN sources menu so it
        /// lines up with DSNSources.
        /// </summary>
        public void RemoveDSNSource(int pos_)
        {
            if (DSNSources.Length == 1)
            {
                DSNSources = null;
                return;
            }

            DSNSource[] tmpEntries = new DSNSource[DSNSources.Length - 1];
            if (pos_ > 0) //If position is not the first one, copy forwards until it.
            {
                Array.Copy(DSNSources, 0, tmpEntries, 0, pos_);
            }
            if (pos_ < DSNSources.Length - 1) //if position is not the last one, copy next until last, after position
            {
                Array.Copy(DSNSources, pos_ + 1, tmpEntries, pos_, DSNSources.Length - pos_ - 1);
            }
            DSNSources = tmpEntries;
        }

        /// <summary>
        /// Menu text shows only Table and Setup; the connection string is never displayed. Index
        /// order matches DSNSources for GetSelectedMenuPos.
        /// </summary>
        public void UpdateRecentlyUsedDSNSourcesMenu(ToolStripMenuItem parentMenuItem_, EventHandler eventHandler_)
        {
            parentMenuItem_.DropDownItems.Clear();
            parentMenuItem_.Enabled = false;
            
            if (DSNSources == null)
            {
                return;
            }

            for (int i = 0; i < DSNSources.Length; i++)
            {
                parentMenuItem_.Enabled = true;
                ToolStripItem item = parentMenuItem_.DropDownItems.Add(String.Format("Table: {0} Setup: {1}", DSNSources[i].Table, DSNSources[i].Setup));
                item.Click += eventHandler_;
            }
        }

        /// <summary>
        /// Writes one RecentDSNSource element per entry. The connection string goes through
        /// EncryptUserAndPassword, while Table and Setup are stored as plain text.
        /// </summary>
        protected bool SaveRecentlyUsedDSNSources(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                if (DSNSources != null)
                {
                    for (int i = 0; i < DSNSources.Length; i++)
                    {
                        XmlElement dsnSources = xmlDoc_.CreateElement("RecentDSNSource");
                        SetXmlProperty(xmlDoc_, dsnSources, "ConnectionString", EncryptUserAndPassword(DSNSources[i].ConnectionString));
                        SetXmlProperty(xmlDoc_, dsnSources, "Table", DSNSources[i].Table);
                        SetXmlProperty(xmlDoc_, dsnSources, "Setup", DSNSources[i].Setup);
                        section_.AppendChild(dsnSources);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reverses SaveRecentlyUsedDSNSources. A missing child reads as "", and the connection is
        /// decrypted so the in-memory value is plain again. At most MAX_RECENT_ENTRIES entries are
        /// loaded.
        /// </summary>
        protected bool LoadRecentlyUsedDSNSources(XmlElement section_)
        {
            try
            {
            XmlNodeList dsnSourcesList = section_.GetElementsByTagName("RecentDSNSource");
            DSNSources = new DSNSource[Math.Min(dsnSourcesList.Count, MAX_RECENT_ENTRIES)];
            for (int i = 0; i < dsnSourcesList.Count && i < MAX_RECENT_ENTRIES; i++)
            {
                string connection = GetXmlProperty((XmlElement)dsnSourcesList[i], "ConnectionString", "");
                string table = GetXmlProperty((XmlElement)dsnSourcesList[i], "Table", "");
                string setup = GetXmlProperty((XmlElement)dsnSourcesList[i], "Setup", "");
                DSNSources[i] = new DSNSource(DecryptUserAndPassword(connection), table, setup);
            }
            }
            catch
            {
                return false;
            }

            return true;
        }
    
        
        /// <summary>
        /// Runs two independent passes, User Id first and then Password, and leaves every other key
        /// as it was. For "Server=s;User Id=u;Password=p", only u and p change.
        /// </summary>
        public static string EncryptUserAndPassword(string connection_)
        {
            string connection = connection_;

            // Each User Id value is replaced by IxsaVan.EncryptString of its text; the lazy
            // value group stops at the first ';' or end of string, so "User Id=bob;Password=x"
            // only touches "bob". Keys are matched case-insensitively, but a space before the key
            // after ';' stops the match.
            connection = System.Text.RegularExpressions.Regex.Replace(connection,
                @"(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)",
                new System.Text.RegularExpressions.MatchEvaluator(MDSSISSettings.EncryptUserEvaluator),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // Runs on the output of the User Id pass with the same delimiter rules.
            connection = System.Text.RegularExpressions.Regex.Replace(connection,
                @"(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)",
                new System.Text.RegularExpressions.MatchEvaluator(MDSSISSettings.EncryptPasswordEvaluator),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return connection;
        }

        /// <summary>
        /// Re-applies the same pattern to the match text alone. It keeps the delimiter and key
        /// groups 1, 2 and 4, and replaces only value group 3 with the encrypted text.
        /// </summary>
        private static string EncryptUserEvaluator(System.Text.RegularExpressions.Match match_)
        {
            return System.Text.RegularExpressions.Regex.Replace(match_.Value,
                @"(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)", @"${1}${2}" + IxsaVan.EncryptString(match_.Groups[3].Value) + @"${4}",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Same rebuild as EncryptUserEvaluator but for the Password key.
        /// </summary>
        private static string EncryptPasswordEvaluator(System.Text.RegularExpressions.Match match_)
        {
            return System.Text.RegularExpressions.Regex.Replace(match_.Value,
                @"(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)", @"${1}${2}" + IxsaVan.EncryptString(match_.Groups[3].Value) + @"${4}",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Mirror of EncryptUserAndPassword using the same patterns and pass order. Loaders call it
        /// so that settings in memory always hold readable connection strings.
        /// </summary>
        public static string DecryptUserAndPassword(string connection_)
        {
            string connection = connection_;

            connection = System.Text.RegularExpressions.Regex.Replace(connection,
                @"(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)",
                new System.Text.RegularExpressions.MatchEvaluator(MDSSISSettings.DecryptUserEvaluator),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            connection = System.Text.RegularExpressions.Regex.Replace(connection,
                @"(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)",
                new System.Text.RegularExpressions.MatchEvaluator(MDSSISSettings.DecryptPasswordEvaluator),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return connection;
        }

        /// <summary>
        /// Rebuilds the User Id match with group 3 replaced by IxsaVan.DecryptString of its text.
        /// </summary>
        private static string DecryptUserEvaluator(System.Text.RegularExpressions.Match match_)
        {
            return System.Text.RegularExpressions.Regex.Replace(match_.Value,
                @"(?<1>;|^)(?<2>User Id=)(?<3>.*?)(?<4>;|$)", @"${1}${2}" + IxsaVan.DecryptString(match_.Groups[3].Value) + @"${4}",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Rebuilds the Password match with group 3 replaced by IxsaVan.DecryptString of its text.
        /// </summary>
        private static string DecryptPasswordEvaluator(System.Text.RegularExpressions.Match match_)
        {
            return System.Text.RegularExpressions.Regex.Replace(match_.Value,
                @"(?<1>;|^)(?<2>Password=)(?<3>.*?)(?<4>;|$)", @"${1}${2}" + IxsaVan.DecryptString(match_.Groups[3].Value) + @"${4}",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Finds the clicked item by reference among the drop-down items. Because the Update*
        /// methods add items in array order, the result is an array index. Returns -1 when sender_
        /// is not one of the items.
        /// </summary>
        public int GetSelectedMenuPos(Object sender_, ToolStripMenuItem parentMenuItem_)
        {
            for (int i = 0; i < parentMenuItem_.DropDownItems.Count; i++)
            {
                if (sender_ == parentMenuItem_.DropDownItems[i])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Appends at the end, so filter order is insertion order.
        /// </summary>
        public void AddFilter(string name_, string expression_)
        {
            if (Filters == null)
            {
                Filters = new Filter[1];
                Filters[0] = new Filter(name_, expression_);
                return;
            }
            Filter[] tmpValues = new Filter[Filters.Length + 1];
            Array.Copy(Filters, tmpValues, Filters.Length);
            tmpValues[Filters.Length] = new Filter(name_, expression_);
            Filters = tmpValues;
        }

        /// <summary>
        /// Same index removal as RemoveCfgFile. Removing the only filter sets Filters back to null.
        /// </summary>
        public void RemoveFilter(int pos_)
        {
            if (Filters.Length == 1)
            {
                Filters = null;
                return;
            }

            Filter[] tmpValues = new Filter[Filters.Length - 1];
            if (pos_ > 0) //If position is not the first one, copy forwards until it.
            {
                Array.Copy(Filters, 0, tmpValues, 0, pos_);
            }
            if (pos_ < Filters.Length - 1) //if position is not the last one, copy next until last, after position
            {
                Array.Copy(Filters, pos_ + 1, tmpValues, pos_, Filters.Length - pos_ - 1);
            }
            Filters = tmpValues;
        }

        /// <summary>
        /// Writes one Filter element with Name and Expression children per entry. Returns false
        /// only if building the elements throws.
        /// </summary>
        protected bool SaveFilters(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                if (Filters != null)
                {
                    for (int i = 0; i < Filters.Length; i++)
                    {
                        XmlElement filterTags = xmlDoc_.CreateElement("Filter");
                        SetXmlProperty(xmlDoc_, filterTags, "Name", Filters[i].Name);
                        SetXmlProperty(xmlDoc_, filterTags, "Expression", Filters[i].Expression);
                        section_.AppendChild(filterTags);
                   }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads every Filter element, with no cap. A missing Name or Expression child reads as "".
        /// </summary>
        protected bool LoadFilters(XmlElement section_)
        {

            try
            {
                XmlNodeList filterTagsList = section_.GetElementsByTagName("Filter");
                Filters = new Filter[filterTagsList.Count];
                for (int i = 0; i < filterTagsList.Count; i++)
                {
                    string name = GetXmlProperty((XmlElement)filterTagsList[i], "Name", "");
                    string expression = GetXmlProperty((XmlElement)filterTagsList[i], "Expression", "");
                    Filters[i] = new Filter(name, expression);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Grows the array by one and stores value_ in the last slot, replacing the placeholder
        /// created just before. The object is stored by reference, so later changes through the
        /// caller's variable show up in the list.
        /// </summary>
        public void AddRegularExpression (RegularExpression value_)
        {
            if (RegularExpressions == null)
            {
                RegularExpressions = new RegularExpression[1];
                RegularExpressions[0] = new RegularExpression();
            }
            else
            {
                RegularExpression[] tmpExprs = new RegularExpression[RegularExpressions.Length + 1];
                Array.Copy(RegularExpressions, tmpExprs, RegularExpressions.Length);
                tmpExprs[RegularExpressions.Length] = new RegularExpression();
                RegularExpressions = tmpExprs;
            }
            RegularExpressions[RegularExpressions.Length - 1] = value_;
        }

        /// <summary>
        /// Same index removal as RemoveCfgFile. Removing the only entry sets RegularExpressions
        /// back to null.
        /// </summary>
        public void RemoveRegularExpression(int pos_)
        {
            if (RegularExpressions.Length == 1)
            {
                RegularExpressions = null;
                return;
            }

            RegularExpression[] tmpExprs = new RegularExpression[RegularExpressions.Length - 1];
            if (pos_ > 0) //If position is not the first one, copy forwards until it.
            {
                Array.Copy(RegularExpressions, 0, tmpExprs, 0, pos_);
            }
            if (pos_ < RegularExpressions.Length - 1) //if position is not the last one, copy next until last, after position
            {
                Array.Copy(RegularExpressions, pos_ + 1, tmpExprs, pos_, RegularExpressions.Length - pos_ - 1);
            }
            RegularExpressions = tmpExprs;
        }

        /// <summary>
        /// Writes GlobalSettings/IgnoreCase first, then one RegularExpression element per entry
        /// with Name, Type and either an encrypted Connection plus Table or Search plus Replace.
        /// Returns true on every path. If an exception stops the loop, elements appended before it
        /// remain in section_.
        /// </summary>
        protected bool SaveRegularExpressions(XmlDocument xmlDoc_, XmlElement section_)
        {
            try
            {
                XmlElement globalSettings = xmlDoc_.CreateElement("GlobalSettings");
                SetXmlProperty(xmlDoc_, globalSettings, "IgnoreCase", RegularExpressionIgnoreCase.ToString());
                section_.AppendChild(globalSettings); ;

                if (RegularExpressions != null)
                {
                    for (int i = 0; i < RegularExpressions.Length; i++)
                    {
                        XmlElement exprSettings = xmlDoc_.CreateElement("RegularExpression");
                        SetXmlProperty(xmlDoc_, exprSettings, "Name", RegularExpressions[i].Name);
                        SetXmlProperty(xmlDoc_, exprSettings, "Type", RegularExpressions[i].Type.ToString());
                        if (RegularExpressions[i].Type == RegularExpression.eType.Table)
                        {
                            SetXmlProperty(xmlDoc_, exprSettings, "Connection", EncryptUserAndPassword(RegularExpressions[i].Connection));
                            SetXmlProperty(xmlDoc_, exprSettings, "Table", RegularExpressions[i].Table);
                        }
                        else
                        {
                            SetXmlProperty(xmlDoc_, exprSettings, "Search", RegularExpressions[i].Search);
                            SetXmlProperty(xmlDoc_, exprSettings, "Replace", RegularExpressions[i].Replace);
                        }
                        section_.AppendChild(exprSettings);
                    }
                }
              }
            catch
            {
             }
            return true;
        }

        /// <summary>
        /// IgnoreCase is read in its own try block, so a missing GlobalSettings keeps the current
        /// static value and the expressions still load. A missing or unknown Type falls back to
        /// Expression through the enum overload of GetXmlProperty.
        /// </summary>
        protected bool LoadRegularExpressions(XmlElement section_)
        {
            try
            {
                XmlElement globalSettings = (XmlElement)section_.GetElementsByTagName("GlobalSettings")[0];
                RegularExpressionIgnoreCase = GetXmlProperty(globalSettings, "IgnoreCase", RegularExpressionIgnoreCase);
            }
            catch
            {
            }

            try
            {
                XmlNodeList exprSettingsList = section_.GetElementsByTagName("RegularExpression");
                RegularExpressions = new RegularExpression[exprSettingsList.Count];
                for (int i = 0; i < exprSettingsList.Count; i++)
                {
                    string name = GetXmlProperty((XmlElement)exprSettingsList[i], "Name", "");
                    RegularExpression.eType type = (RegularExpression.eType)GetXmlProperty((XmlElement)exprSettingsList[i], "Type", typeof(RegularExpression.eType), (int)RegularExpression.eType.Expression);
                    if (type == RegularExpression.eType.Table)
                    {
                        string connection = DecryptUserAndPassword(GetXmlProperty((XmlElement)exprSettingsList[i], "Connection", ""));
                        string table = GetXmlProperty((XmlElement)exprSettingsList[i], "Table", "");
                        RegularExpressions[i] = new RegularExpression(name, type, connection, table);
                    }
                    else
                    {
                        string search = GetXmlProperty((XmlElement)exprSettingsList[i], "Search", ""); ;
                        string replace = GetXmlProperty((XmlElement)exprSettingsList[i], "Replace", ""); ;
                        RegularExpressions[i] = new RegularExpression(name, type, search, replace);
                    }
                }
            }
            catch
            {
                return false;                
            }

            return true;
        }

        /// <summary>
        /// Appends &lt;label_&gt;value_&lt;/label_&gt; to section_. If label_ is not a valid XML
        /// name, CreateElement throws, the exception is swallowed and nothing is added.
        /// </summary>
        protected void SetXmlProperty(XmlDocument xmlDoc_, XmlElement section_, string label_, string value_)
        {
            try
            {
                XmlElement newSetting = xmlDoc_.CreateElement(label_);
                newSetting.InnerText = value_;
                section_.AppendChild(newSetting);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Takes the first element with that tag anywhere under section_. If none exists, reading
        /// InnerText fails and defaultValue_ comes back. An element that exists but is empty
        /// returns "", not the default.
        /// </summary>
        protected string GetXmlProperty(XmlElement section_, string label_, string defaultValue_)
        {
            try
            {
                XmlElement setting = (XmlElement)section_.GetElementsByTagName(label_)[0];
                return setting.InnerText;
            }
            catch
            {
            }
            return defaultValue_;
        }

        /// <summary>
        /// Returns the parsed enum member as an int. Enum.Parse is case-sensitive here, so "table"
        /// fails and gives defaultValue_, as does a missing element.
        /// </summary>
        protected int GetXmlProperty(XmlElement section_, string label_, Type enumerator_, int defaultValue_)
        {
            try
            {
                string setting = GetXmlProperty(section_, label_, "");
                return (int)Enum.Parse(enumerator_, setting);
            }
            catch
            {
            }
            return defaultValue_;
        }

        /// <summary>
        /// A missing element reads as "", which int.Parse rejects, so defaultValue_ is returned.
        /// </summary>
        protected int GetXmlProperty(XmlElement section_, string label_, int defaultValue_)
        {
            try
            {
                string setting = GetXmlProperty(section_, label_, "");
                return int.Parse(setting);
            }
            catch
            {
            }
            return defaultValue_;
        }

        /// <summary>
        /// Boolean.TryParse accepts "True" and "False" in any letter case, which covers the text
        /// bool.ToString writes when saving. A missing or other value returns defaultValue_.
        /// </summary>
        protected bool GetXmlProperty(XmlElement section_, string label_, bool defaultValue_)
        {
            bool withCaseValue;
            string setting = GetXmlProperty(section_, label_, "");
            if (Boolean.TryParse(setting, out withCaseValue))
            {
                return withCaseValue;
            }

            return defaultValue_;
        }
        /// <summary>
        /// Calls the Windows API with a 260-character buffer and a unique value of 0, so the API
        /// picks the number itself and creates the file.
        /// </summary>
        public static string GetTempFileName(string path_, string prefix_)
        {
            StringBuilder sb = new StringBuilder(260);
            GetTempFileName(path_, prefix_, 0, sb);
            return sb.ToString();
        }
    }
}
