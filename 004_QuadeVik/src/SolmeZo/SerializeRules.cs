/*
 * Moves cleansing rules between the in-memory CleanseFieldInfo list and an XML rules file through
 * XmlSerializer. A SerializeRules is built either from that list, turning each entry into a Rule,
 * or from a file path, reading a CleanserRules tree; the caller then reads RuleList or calls
 * SaveSerializeRules. Rule, CleanseOperation and CleanseOption mirror CleanseFieldInfo,
 * FieldOperations and the option dictionary in a shape the serializer can write, with the
 * dictionary flattened to a list. Rule can also compare a rule with a CleanseFieldInfo by building
 * a text id from its serialized fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SolmeZo
{
    public class SerializeRules
    {
        /// <summary>
        /// Starts as an empty rule list, so a file that cannot be read leaves callers with zero
        /// rules rather than null.
        /// </summary>
        CleanserRules ruleList = new CleanserRules();

        public SerializeRules(List<CleanseFieldInfo> cfiList)
        {
            foreach (var cfi in cfiList)
            {
                ruleList.Rules.Add(new Rule(cfi));
            }
        }

        /// <summary>
        /// Any failure, such as a missing file or malformed XML, is swallowed and ruleList keeps
        /// its empty starting value, so a failed read looks like an empty file. FileMode.Open means
        /// a missing file is not created.
        /// </summary>
        public SerializeRules(string rulesFile)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CleanserRules));

                // Unknown elements and attributes raise these events instead of stopping
                // deserialization, and the handlers below only format a message text.
                serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
                serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);
                using (System.IO.FileStream fs = new System.IO.FileStream(rulesFile, System.IO.FileMode.Open))
                {
                    ruleList = (CleanserRules)serializer.Deserialize(fs);
                }
            }
            catch (Exception excep)
            {
            }
        }

        public CleanserRules RuleList
        {
            get { return ruleList; }
            set { ruleList = value;}
        }

        /// <summary>
        /// Errors are passed on to the caller; the writer is
        /// only closed on the success path.
        /// </summary>
        public void SaveSerializeRules(string rulesFile)
        {
            XmlSerializer serializer;
            System.IO.TextWriter outputFile;

            try
            {

                // Create an XmlSerializer for the CleanserRules type.
                serializer = new XmlSerializer(typeof(CleanserRules));

                // Writing the file requires a TextWriter.
                outputFile = new System.IO.StreamWriter(rulesFile);

                // Serialize the rules and store them in the file.
                serializer.Serialize(outputFile, ruleList);
                // The StreamWriter buffers its output, so the file content is complete only once
                // Close flushes it.
                outputFile.Close();
            }
            catch (Exception excep)
            {
                // A bare throw keeps the original stack, and SaveCleanserRules turns the exception
                // into false.
                throw;
            }
        }

        // serializer errors.
        protected void serializer_UnknownNode(Object sender, XmlNodeEventArgs e)
        {
            string tmp = string.Format("Unknown Node: {0}\t{1}",
                e.Name, e.Text);
        }
        protected void serializer_UnknownAttribute(Object sender, XmlAttributeEventArgs e)
        {
            XmlAttribute attr = e.Attr;
            string tmp = String.Format("Unknown attribute: {0} = '{1}'",
                attr.Name, attr.Value);
        }
    }

    /*********************************  CLEANSE RULES ********************************************/
    // XML serialization class
    public class CleanserRules
    {
        /// <summary>
        /// The serializer's root type; each Rule is written as one entry of the Rules list.
        /// </summary>
        public List<Rule> Rules = new List<Rule>();
    }

    public class Rule
    {
        [XmlAttribute]
        public string Name = "";
        [XmlAttribute]
        public string Description = "";

        /// <summary>
        /// Operations are written inside a RuleOperations element, while the name and description
        /// are written as attributes of the rule element.
        /// </summary>
        [XmlArray("RuleOperations")]
        public List<CleanseOperation> Operations = new List<CleanseOperation>();

        // Constructors
        public Rule()
        {
        }
        /// <summary>
        /// Copies the name and description, but CopyOperations puts the same CleanseOperation
        /// objects into the new list, so editing an operation shows through both rules.
        /// </summary>
        public Rule(Rule rule)
        {
            this.Name = rule.Name;
            this.Description = rule.Description;
            this.CopyOperations(rule.Operations);
        }

        /// <summary>
        /// Converts a CleanseFieldInfo field by field, and its option dictionary becomes a list of
        /// CleanseOption pairs in the dictionary's enumeration order. Only the rule-group name and
        /// description are taken, not the source field or its data type.
        /// </summary>
        public Rule(CleanseFieldInfo cfi)
        {
            this.Name = cfi.operGrpName;
            this.Description = cfi.operGrpDescription;
            this.Operations = new List<CleanseOperation>();
            foreach (var oper in cfi.fieldOperations)
            {
                CleanseOperation cleanseOper = new CleanseOperation();
                cleanseOper.Operation = oper.operation;
                cleanseOper.Trigger = oper.triggerExp;
                cleanseOper.TriggerStr = oper.triggerExpStr;
                cleanseOper.CasingMode = oper.casingMode;
                cleanseOper.AbbreviationMode = oper.abbreviationMode;
                cleanseOper.PunctuationMode = oper.punctuationMode;
                cleanseOper.ExpressionStr = oper.expressionStr;
                cleanseOper.TableFile = oper.tableFile;
                cleanseOper.Search = oper.search;
                cleanseOper.Replace = oper.replace;
                cleanseOper.CleanseOptions = new List<CleanseOption>();
                foreach (var cleanseOpts in oper.cleanseOption)
                {
                    cleanseOper.CleanseOptions.Add(new CleanseOption { Option = cleanseOpts.Key, Value = cleanseOpts.Value });
                }
                this.Operations.Add(cleanseOper);
            }
        }

        // Rule Evaluation
        public bool IsRuleModified(Rule selRule, CleanseFieldInfo origRule)
        {
            // Converts the original to a Rule so both sides go through the same id builder. For
            // example, a rule whose description changed from "Trim" to "Trim all" gets a different
            // id and returns true, while an unchanged rule returns false.
            Rule or = new Rule(origRule);
            string origRuleId = CreateRuleId(or);
            string newRuleId = CreateRuleId(selRule);
            return !origRuleId.Equals(newRuleId);
        }
        /// <summary>
        /// Joins the name, the description and each operation's fields and options in list order,
        /// so the id depends on the order of operations and options.
        /// </summary>
        private string CreateRuleId(Rule rule)
        {
            StringBuilder ruleId = new StringBuilder(rule.Name + rule.Description);
            foreach (var oper in rule.Operations)
            {
                ruleId.Append(oper.Operation.ToString());
                ruleId.Append(oper.Trigger.ToString());
                ruleId.Append(oper.TriggerStr);
                ruleId.Append(oper.CasingMode.ToString());
                ruleId.Append(oper.AbbreviationMode.ToString());
                ruleId.Append(oper.PunctuationMode.ToString());
                ruleId.Append(oper.ExpressionStr);
                ruleId.Append(oper.TableFile);
                ruleId.Append(oper.Search);
                ruleId.Append(oper.Replace);
                foreach (var cleanseOpt in oper.CleanseOptions)
                {
                    ruleId.Append(cleanseOpt.Option.ToString() + cleanseOpt.Value);
                }
            }
            return(ruleId.ToString());
        }

        /// <summary>
        /// Clears the list first, then adds the given objects by reference rather than as copies.
        /// </summary>
        private void CopyOperations(List<CleanseOperation> opers_)
        {
            this.Operations.Clear();
            foreach (var oper in opers_)
                Operations.Add(oper);
        }
    }

    /// <summary>
    /// One serialized operation. Only Operation is an XML attribute; the other fields are written
    /// as child elements.
    /// </summary>
    public class CleanseOperation
    {
        [XmlAttribute]
        public eOperations Operation;
        public eTrigger Trigger;
        public string TriggerStr;
        public eCasingMode CasingMode;
        public eAbbreviationMode AbbreviationMode;
        public ePunctuationMode PunctuationMode;
        public string ExpressionStr = "";
        public string TableFile = "";
        public string Search = "";  // field upper
        public string Replace = "";  // field replace
        public List<CleanseOption> CleanseOptions = new List<CleanseOption>();

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create operations when
        /// reading.
        /// </summary>
        public CleanseOperation()
        {
        }
        /// <summary>
        /// Deep copy: each option is rebuilt as a new CleanseOption, so the copy shares no option
        /// objects with opt.
        /// </summary>
        public CleanseOperation(CleanseOperation opt)
        {
            this.Operation = opt.Operation;
            this.Trigger = opt.Trigger;
            this.TriggerStr = opt.TriggerStr;
            this.CasingMode = opt.CasingMode;
            this.AbbreviationMode = opt.AbbreviationMode;
            this.PunctuationMode = opt.PunctuationMode;
            this.ExpressionStr = opt.ExpressionStr;
            this.TableFile = opt.TableFile;
            this.Search = opt.Search;
            this.Replace = opt.Replace;
            this.CopyCleanseOption(opt.CleanseOptions);
        }

        private void CopyCleanseOption(List<CleanseOption> cleanseOpt) {
            CleanseOptions.Clear();
            foreach (var option in cleanseOpt)
                this.CleanseOptions.Add(new CleanseOption(option.Option, option.Value));
        }
    }

    public class CleanseOption
    {
        [XmlAttribute]
        public eCleanseOption Option;
        [XmlAttribute]
        public string Value;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create options when
        /// reading.
        /// </summary>
        public CleanseOption()
        {
        }
        public CleanseOption(eCleanseOption key_, string val_)
        {
            this.Option = key_;
            this.Value = val_;
        }
    }
}
