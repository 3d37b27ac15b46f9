/*
 * Holds cleansing rules in memory. A CleanseFieldInfo is either a field, with a source name and
 * data type, or a named rule group, with a name and description. Either form carries an ordered
 * list of FieldOperations. Each FieldOperations keeps one operation kind with its trigger, its
 * casing, abbreviation and punctuation modes, a table file, search and replace text, and a map of
 * cleanse options. The copy constructors and copy methods build new operation objects and a new
 * option dictionary, so a copy can be edited without changing the list it came from.
 */
using System.Collections.Generic;
using SolmeZo;

namespace SolmeZo
{
    public class CleanseFieldInfo
    {
        public string source = "";
        public string output = "";
        public string outputResultCodes = "";
        public SolmeZo.eFieldType fieldDataType;
        public string operGrpName = "";
        public string operGrpDescription = "";
        public List<FieldOperations> fieldOperations = new List<FieldOperations>();
        public bool hasModifiedRule = false;
        
        /// <summary>
        /// Field form: output, result codes and the rule-group name and description stay empty
        /// strings, and there are no operations.
        /// </summary>
        public CleanseFieldInfo(string fieldName_, SolmeZo.eFieldType fieldDT_)
        {
            source = fieldName_;
            fieldDataType = fieldDT_;
        }
        /// <summary>
        /// Rule-group form: source stays empty and fieldDataType keeps its default enum value. The
        /// two constructors differ only in the second parameter's type, so a string passed there
        /// selects this one.
        /// </summary>
        public CleanseFieldInfo(string ruleName_, string ruleDesc_)
        {
            operGrpName = ruleName_;
            operGrpDescription = ruleDesc_;
        }

        public CleanseFieldInfo(CleanseFieldInfo cfi)
        {
            this.source = cfi.source;
            this.output = cfi.output;
            this.outputResultCodes = cfi.outputResultCodes;
            this.fieldDataType = cfi.fieldDataType;
            this.operGrpName = cfi.operGrpName;
            this.operGrpDescription = cfi.operGrpDescription;
            this.hasModifiedRule = cfi.hasModifiedRule;
            CopyOperations(cfi.fieldOperations);
        }

        /// <summary>
        /// Clears the current list first, so a call replaces the operations rather than appending
        /// to them. Each entry is rebuilt through the FieldOperations copy constructor. Passing
        /// this object's own list empties it before the loop runs, which leaves it empty.
        /// </summary>
        public void CopyOperations(List<FieldOperations> operList)
        {
            fieldOperations.Clear();
            foreach (FieldOperations oper in operList)
                this.fieldOperations.Add(new FieldOperations(oper));
        }
    }

    public class FieldOperations
    {
        /// <summary>
        /// An instance made with the parameterless constructor starts as a Case operation with
        /// Mixed casing.
        /// </summary>
        public SolmeZo.eOperations operation = eOperations.Case;
        
        public SolmeZo.eTrigger triggerExp;
        public string triggerExpStr = "";
        
        public SolmeZo.eCasingMode casingMode = eCasingMode.Mixed;
        public SolmeZo.eAbbreviationMode abbreviationMode;
        public SolmeZo.ePunctuationMode punctuationMode;
        public bool useSNRFileTable;
        public Dictionary<eCleanseOption, string> cleanseOption = new Dictionary<eCleanseOption,string>();
        public string expressionStr = "";
        public string tableFile = "";
        public string search = "";  // field upcase expression
        public string replace = "";  // replace expression

        public FieldOperations()
        {
        }
        public FieldOperations(SolmeZo.eOperations oper_, SolmeZo.eTrigger triggerExp_, string triggerStr_)
        {
            this.operation = oper_;
            this.triggerExp = triggerExp_;
            this.triggerExpStr = triggerStr_;
        }
        public FieldOperations(FieldOperations fldOper)
        {
            this.operation = fldOper.operation;
            this.casingMode = fldOper.casingMode;
            this.abbreviationMode = fldOper.abbreviationMode;
            this.punctuationMode = fldOper.punctuationMode;
            this.triggerExp = fldOper.triggerExp;
            this.triggerExpStr = fldOper.triggerExpStr;
            this.expressionStr = fldOper.expressionStr;
            this.tableFile = fldOper.tableFile;
            this.search = fldOper.search;
            this.replace = fldOper.replace;
            this.useSNRFileTable = fldOper.useSNRFileTable;
            this.CopyOptions(fldOper.cleanseOption);
        }
        
        /// <summary>
        /// Clears this instance's dictionary, then adds each pair. The source is itself a
        /// dictionary with unique keys, so Add meets no duplicate unless the source is this same
        /// dictionary.
        /// </summary>
        private void CopyOptions(Dictionary<eCleanseOption, string> options)
        {
            cleanseOption.Clear();
            foreach (var options_pair in options)
                cleanseOption.Add(options_pair.Key, options_pair.Value);
        }
    }
}
