using System.Collections.Generic;

namespace SolmeZo
{
    /// <summary>
    /// The cleanser's own names for the engine's settings. The converters in CleanserData build the
    /// engine's names by prefix ("DataType", "Operation", "Case", "Punctuation", "Abbreviation",
    /// "Opt"), and the names are saved in metadata and rules, so names and order follow the engine.
    /// GuessFieldDataType relies on the eFieldType order.
    /// </summary>
    public enum eFieldType
    {
        /// <summary>
        /// General is value 0, so an eFieldType left at its default reads as General.
        /// </summary>
        General,
        FullName,
        InverseName,
        Prefix,
        FirstName,
        MiddleName,
        LastName,
        Suffix,
        TitleOrDepartment,
        Company,
        Address,
        City,
        StateOrProvince,
        Country
    }

    public enum eOperations
    {
        /// <summary>
        /// None is value 0, so an unset eOperations reads as None.
        /// </summary>
        None,
        Case,
        Punctuation,
        Abbreviation,
        Expression,
        RegularExpression,
        SearchReplace
    }

    public enum eTrigger
    {
        /// <summary>
        /// None is value 0, so an unset eTrigger reads as None.
        /// </summary>
        None,
        Expression,
        RegularExpression
    }

    public enum eCasingMode
    {
        /// <summary>
        /// Upper is value 0 and so the default eCasingMode.
        /// </summary>
        Upper,
        Lower,
        Mixed
    }

    public enum ePunctuationMode
    {
        /// <summary>
        /// Add is value 0 and so the default ePunctuationMode.
        /// </summary>
        Add,
        Strip
    }

    public enum eAbbreviationMode
    {
        Expand,
        ContractConservative,
        ContractAggressive
    }

    public enum eCleanseOption
    {
        CasingAcronym,
        AbbreviateTargetSize,
        UseLookupCasing,
        CaseSensitive,
        PartialWord,
        SingleOccurrence,
        FuzzySearch
    }

    /// <summary>
    /// One output row built by CleanserObject.ProcessInput: the named values, and the result codes
    /// of the field being cleansed.
    /// </summary>
    public class OutputRecord
    {
        public List<RecField> OutputFields;
        public string Results;
    }
}
