#pragma warning disable 1591

using System;

namespace ZensaNo
{
    partial class MatchUPForm
    {
        private void DetermineFieldMapping(MatchUPData.MatchUPObject.MapField mapping_, Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumnCollection100 columns_, sHISTORICALMAPPING[] history_, QuadeVik.mdMatchcode matchcode_, int mcPos_)
        {
            string[] urList = matchcode_.GetInputMappingEnum().Split(',');
            int[] intMatched = Array.ConvertAll(urList, s_ => Int32.Parse(s_));
            QuadeVik.mdMatchcode.MatchcodeMappingTarget targetItem = matchcode_.GetMappingItemType(mcPos_);
            string strItem = matchcode_.GetMappingItemLabel(mcPos_);
            // A field mapped to the same kind of item under the previous matchcode is kept.
            for (int h = 0; history_ != null && h < history_.Length; ++h)
            {
                if (history_[h].MapTarget == targetItem && !string.IsNullOrEmpty(history_[h].Field))
                {
                    foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vc in columns_)
                    {
                        if (vc.Name == history_[h].Field)
                        {
                            mapping_.InputField = vc.Name;
                            mapping_.DataType = history_[h].MapSource;
                            return;
                        }
                    }
                }
            }
            foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vc in columns_)
            {
                if (vc.Name == strItem)
                {
                    mapping_.InputField = vc.Name;
                    mapping_.DataType = matchcode_.GetBestInputMappingType(targetItem);
                    return;
                }
            }
            if (targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.CountryType
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address2Type
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address3Type
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address4Type
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address5Type
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address6Type
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address7Type
                || targetItem == QuadeVik.mdMatchcode.MatchcodeMappingTarget.Address8Type)
            {
                return;
            }
            else
            {
                //name 100% matches
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vc in columns_)
                {
                    for (int i = 0; i < intMatched.Length; ++i)
                    {
                        if (matchcode_.IsDirectConversion((QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[i], targetItem) != 0)
                        {
                            if (NonWildcardMatch(vc.Name, Settings.MappingRegularExpressions[i]))
                            {
                                mapping_.InputField = vc.Name;
                                mapping_.DataType = (QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[i];
                                return;
                            }
                        }
                    }
                }

                //name 100% matches
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vc in columns_)
                {
                    for (int j = 0; j < intMatched.Length; ++j)
                    {
                        if (matchcode_.IsConvertable((QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[j], targetItem) != 0)
                        {
                            if (NonWildcardMatch(vc.Name, Settings.MappingRegularExpressions[j]))
                            {
                                mapping_.InputField = vc.Name;
                                mapping_.DataType = (QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[j];
                                return;
                            }
                        }
                    }
                }


                //wildcard 100% matches
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vc in columns_)
                {
                    for (int i = 0; i < intMatched.Length; ++i)
                    {
                        if (matchcode_.IsDirectConversion((QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[i], targetItem) != 0)
                        {
                            if (WildcardMatch(vc.Name, Settings.MappingRegularExpressions[i]))
                            {
                                mapping_.InputField = vc.Name;
                                mapping_.DataType = (QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[i];
                                return;
                            }
                        }
                    }
                }

                //wildcard 100% matches
                foreach (Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSVirtualInputColumn100 vc in columns_)
                {
                    for (int j = 0; j < intMatched.Length; ++j)
                    {
                        if (matchcode_.IsConvertable((QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[j], targetItem) != 0)
                        {
                            if (WildcardMatch(vc.Name, Settings.MappingRegularExpressions[j]))
                            {
                                mapping_.InputField = vc.Name;
                                mapping_.DataType = (QuadeVik.mdMatchcode.MatchcodeMapping)intMatched[j];
                                return;
                            }
                        }
                    }
                }
            }
        }

        private bool NonWildcardMatch(string field_, string[] regEx_)
        {
            for (int i = 0; i < regEx_.Length; ++i)
            {
                if (regEx_[i].Length > 0 && regEx_[i].IndexOfAny(new char[] { '\\', '[', '.', '*', '+', '?', '|', '{' }) == -1)
                {
                    string szPat = regEx_[i];
                    szPat = szPat[0] != '^' ? "^" + szPat : szPat;
                    szPat = szPat[szPat.Length - 1] != '$' ? szPat + "$" : szPat;

                    System.Text.RegularExpressions.Match Mptr = System.Text.RegularExpressions.Regex.Match(field_, szPat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (Mptr.Success)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool WildcardMatch(string field_, string[] regEx_)
        {
            for (int i = 0; i < regEx_.Length; ++i)
            {
                if (regEx_[i].Length > 0 && regEx_[i].IndexOfAny(new char[] { '\\', '[', '.', '*', '+', '?', '|', '{' }) >= 0)
                {
                    string szPat = regEx_[i];
                    szPat = szPat[0] != '^' ? "^" + szPat : szPat;
                    szPat = szPat[szPat.Length - 1] != '$' ? szPat + "$" : szPat;

                    System.Text.RegularExpressions.Match Mptr = System.Text.RegularExpressions.Regex.Match(field_, szPat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (Mptr.Success)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
