// Stands in for the vendor's mdMatchcode and mdMatchcodeList (reading and editing the matchcode
// file in the data path: matchcodes, their components, rules and input mapping items). Written
// from 003's callers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace QuadeVik
{
    public class mdMatchcodeList : mdMatchUPEngine
    {
        MatchcodeFile File;

        public ProgramStatus InitializeDataFiles()
        {
            return LoadDataFiles(out File, false);
        }

        public int GetMatchcodeCount()
        {
            return File == null ? 0 : File.Matchcodes.Count;
        }

        /// <summary>Counts from 0; "" past the end.</summary>
        public string GetMatchcodeName(int index_)
        {
            return File != null && index_ >= 0 && index_ < File.Matchcodes.Count ? File.Matchcodes[index_].Name : "";
        }
    }

    public class mdMatchcode : mdMatchUPEngine
    {
        MatchcodeFile File;
        MatchcodeDefinition Current;
        /// <summary>Name the current matchcode has in the file (differs after a rename until Save).</summary>
        string FileName = "";

        public ProgramStatus InitializeDataFiles()
        {
            Current = null;
            return LoadDataFiles(out File, false);
        }

        /// <summary>1 when the matchcode exists (and is now the current one), 0 when not.</summary>
        public int FindMatchcode(string name_)
        {
            MatchcodeDefinition found = File == null ? null : File.Find(name_ ?? "");
            if (found == null) return 0;
            Current = found.Clone();
            FileName = found.Name;
            return 1;
        }

        public void CreateNewMatchcode(string name_)
        {
            Current = new MatchcodeDefinition { Name = name_ };
            FileName = "";
        }

        public void RenameMatchcode(string name_)
        {
            if (Current != null) Current.Name = name_;
        }

        /// <summary>Marks the current matchcode to be taken out of the file on Save.</summary>
        public void DeleteMatchcode()
        {
            if (Current != null) Current.Components = null;
        }

        /// <summary>Writes the current matchcode back into the matchcode file.</summary>
        public void Save()
        {
            if (File == null || Current == null) return;
            int pos = File.Matchcodes.FindIndex(m => m.Name == FileName);
            if (Current.Components == null)
            {
                if (pos >= 0) File.Matchcodes.RemoveAt(pos);
                Current = null;
                FileName = "";
            }
            else
            {
                if (pos >= 0) File.Matchcodes[pos] = Current.Clone();
                else File.Matchcodes.Add(Current.Clone());
                FileName = Current.Name;
            }
            File.Save();
        }

        internal MatchcodeDefinition Definition { get { return Current; } }

        public string GetDescription() { return Current == null ? "" : Current.Description; }
        public void SetDescription(string description_) { if (Current != null) Current.Description = description_ ?? ""; }
        public int GetNGram() { return Current == null ? 0 : Current.NGram; }
        public void SetNGram(int nGram_) { if (Current != null) Current.NGram = nGram_; }

        #region Components (counted from 1)
        List<mdMatchcodeComponent> Items { get { return Current == null || Current.Components == null ? new List<mdMatchcodeComponent>() : Current.Components; } }

        public int GetMatchcodeItemCount() { return Items.Count; }

        /// <summary>A copy: changes reach the matchcode through ChangeMatchcodeItem.</summary>
        public mdMatchcodeComponent GetMatchcodeItem(int index_)
        {
            return index_ >= 1 && index_ <= Items.Count ? Items[index_ - 1].Clone() : new mdMatchcodeComponent();
        }

        public void ChangeMatchcodeItem(int index_, mdMatchcodeComponent component_)
        {
            if (index_ >= 1 && index_ <= Items.Count) Items[index_ - 1] = component_.Clone();
        }

        public void AddMatchcodeItem(mdMatchcodeComponent component_)
        {
            if (Current != null) Items.Add(component_.Clone());
        }

        public void InsertMatchcodeItem(int index_, mdMatchcodeComponent component_)
        {
            if (Current != null) Items.Insert(Math.Max(0, Math.Min(Items.Count, index_ - 1)), component_.Clone());
        }

        public void DeleteMatchcodeItem(int index_)
        {
            if (index_ >= 1 && index_ <= Items.Count) Items.RemoveAt(index_ - 1);
        }

        /// <summary>The highest rule (combination column) any component uses.</summary>
        public int GetMaximumCombinations()
        {
            int used = 0;
            foreach (mdMatchcodeComponent c in Items) used |= (int)c.GetCombination();
            int max = 0;
            for (int i = 0; i < 16; ++i) if ((used & (1 << i)) != 0) max = i + 1;
            return max;
        }

        /// <summary>"" for an unused rule, else its components joined by " AND ".</summary>
        public string GetRuleDescription(int rule_, int language_)
        {
            List<string> parts = new List<string>();
            foreach (mdMatchcodeComponent c in Items)
            {
                if (((int)c.GetCombination() & (1 << (rule_ - 1))) == 0) continue;
                string part = c.GetLabel() != "" ? c.GetLabel() : c.GetComponentDescription(0);
                if (c.GetFuzzy() != MatchcodeFuzzy.Exact) part += string.Format(" ({0})", c.GetFuzzyDescription(0));
                parts.Add(part);
            }
            return string.Join(" AND ", parts.ToArray());
        }
        #endregion

        #region Input mapping
        public int GetMappingItemCount() { return Current == null || Current.Components == null ? 0 : Current.MappingItems().Count; }

        public MatchcodeMappingTarget GetMappingItemType(int index_)
        {
            List<MatchcodeMappingTarget> items = Current == null || Current.Components == null ? new List<MatchcodeMappingTarget>() : Current.MappingItems();
            return index_ >= 1 && index_ <= items.Count ? items[index_ - 1] : MatchcodeMappingTarget.None;
        }

        public string GetMappingItemLabel(int index_)
        {
            TargetInfo info = FindTarget(GetMappingItemType(index_));
            return info == null ? "" : info.Label;
        }

        public int GetAllowedInputMappingCount(MatchcodeMappingTarget target_)
        {
            TargetInfo info = FindTarget(target_);
            return info == null ? 0 : info.Allowed.Length;
        }

        public string GetAllowedInputMappingLabel(MatchcodeMappingTarget target_, int index_)
        {
            TargetInfo info = FindTarget(target_);
            return info != null && index_ >= 1 && index_ <= info.Allowed.Length ? MappingLabel(info.Allowed[index_ - 1]) : "";
        }

        public string GetInputMappingLabel(MatchcodeMapping mapping_) { return MappingLabel(mapping_); }

        /// <summary>0 when the label names no mapping.</summary>
        public MatchcodeMapping ParseInputMappingLabel(string label_)
        {
            MappingInfo info = Array.Find(Mappings, m => string.Compare(m.Label, label_, true) == 0);
            return info == null ? 0 : info.Mapping;
        }

        public string GetInputMappingEnum()
        {
            return string.Join(",", Array.ConvertAll(Mappings, m => ((int)m.Mapping).ToString(CultureInfo.InvariantCulture)));
        }

        public MatchcodeMapping GetBestInputMappingType(MatchcodeMappingTarget target_)
        {
            TargetInfo info = FindTarget(target_);
            return info == null || info.Allowed.Length == 0 ? 0 : info.Allowed[0];
        }

        /// <summary>1 when the mapping is the target's own kind of data.</summary>
        public int IsDirectConversion(MatchcodeMapping mapping_, MatchcodeMappingTarget target_)
        {
            return GetBestInputMappingType(target_) == mapping_ && mapping_ != 0 ? 1 : 0;
        }

        /// <summary>1 when the target can be taken from the mapping (e.g. a last name from a full name).</summary>
        public int IsConvertable(MatchcodeMapping mapping_, MatchcodeMappingTarget target_)
        {
            TargetInfo info = FindTarget(target_);
            return info != null && Array.IndexOf(info.Allowed, mapping_) >= 0 ? 1 : 0;
        }
        #endregion
    }
}
