/*
 * Adds result-code scoring functions and string padding functions to the expression language of
 * MDExpressionEvaluator. ParseFunction recognises their names after the base evaluator declines,
 * and wraps each function's Eval and Test delegates in an EvalItem together with its parameter
 * count. Each Eval method computes a value. Its Test twin applies the same null and type checks
 * but returns a placeholder of the result type: 0.0 as DT_R8 or "" as DT_WSTR. The score functions
 * share CalculateConfidence and the static code tables below, which are only read.
 * GetMiscellaneousElements and GetStringElements append descriptors of the new functions to the
 * base lists.
 */
using QuadeVik;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;

namespace ZensaNo
{
    public class MatchUPEvaluator : MDExpressionEvaluator
    {
        /// <summary>
        /// Lookup table for ParseFunction. Each name includes the opening parenthesis, so a name
        /// only matches when a call follows it. The last value is the parameter count: three for
        /// the pad functions and one for the rest.
        /// </summary>
        private static FunctionRec[] MatchUPFunctions = new FunctionRec[] { 
            new FunctionRec("ADDRESSSCORE(", EvalAddressScore, TestAddressScore, 1), 
            new FunctionRec("DATAQUALITYSCORE(", EvalDataQualityScore, TestDataQualityScore, 1), 
            new FunctionRec("EMAILSCORE(", EvalEmailScore, TestEmailScore, 1), 
            new FunctionRec("GEOCODESCORE(", EvalGeoCodeScore, TestGeoCodeScore, 1), 
            new FunctionRec("NAMESCORE(", EvalNameScore, TestNameScore, 1), 
            new FunctionRec("PADLEFT(", EvalPadLeft, TestPadLeft, 3),
            new FunctionRec("PADRIGHT(", EvalPadRight, TestPadRight, 3),
            new FunctionRec("PHONESCORE(", EvalPhoneScore, TestPhoneScore, 1)
        };
        /// <summary>
        /// Base functions are tried first, so a base function with the same name would take
        /// precedence over this table. Entries here are matched against the upper-cased input
        /// prefix, so "padLeft(" matches "PADLEFT(". On a match, len is the number of characters
        /// consumed including the parenthesis (8 for "PADLEFT("), and the EvalItem gets the name
        /// without it. With no match, retVal is null and len is 0.
        /// </summary>
        protected override bool ParseFunction(string str, out MDExpressionEvaluator.EvalItem retVal, out int len)
        {
            if (base.ParseFunction(str, out retVal, out len))
                return true;

            for (int i = 0; i < MatchUPFunctions.Length; i++)
            {
                // The length check keeps Substring from throwing when the remaining text is
                // shorter than the name.
                if (str.Length >= MatchUPFunctions[i].FunctionStr.Length)
                {
                    if (MatchUPFunctions[i].FunctionStr == str.Substring(0, MatchUPFunctions[i].FunctionStr.Length).ToUpper())
                    {
                        retVal = new MDExpressionEvaluator.EvalItem(MatchUPFunctions[i].Function, MatchUPFunctions[i].TestFunction, MatchUPFunctions[i].FunctionStr.Substring(0, MatchUPFunctions[i].FunctionStr.Length - 1), MatchUPFunctions[i].ParameterCount);
                        len = MatchUPFunctions[i].FunctionStr.Length;
                        return true;
                    }
                }
            }

            retVal = null;
            len = 0;
            return false;
        }

        #region AddressScore

        //Functions

        private static EvalItem EvalAddressScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            // A null argument short-circuits to a parameterless EvalItem before the type check and
            // before the string cast.
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: ADDRESSSCORE(<stringExp>)");
            // Example: "AS01,AC01" starts at 1.00 from AS01, which allows deductions; AC01 then
            // adds -0.10, giving 0.90.
            return new EvalItem(CalculateConfidence((string)param1.Value, AddressConfidence, AddressConfidenceDeduction), DataType.DT_R8);
        }

        //Evaluate Test

        private static EvalItem TestAddressScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: ADDRESSSCORE(<stringExp>)");
            // Returns 0.0 typed DT_R8 without reading the codes, matching the type of the Eval
            // result.
            return new EvalItem(0.0, DataType.DT_R8);
        }

        #endregion AddressScore

        #region DataQualityScore

        //Functions

        private static EvalItem EvalDataQualityScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: DATAQUALITYSCORE(<stringExp>)");
            // Sums the five category scores over the same string, so the result is not limited to
            // 1. For example, "AS01,ES01" gives 1.00 for address plus 1.00 for email, and 0 for
            // each of the three categories with no matching code, totalling 2.0.
            return new EvalItem(CalculateConfidence((string)param1.Value, AddressConfidence, AddressConfidenceDeduction) +
                                 CalculateConfidence((string)param1.Value, EmailConfidence, EmailConfidenceDeduction) +
                                 CalculateConfidence((string)param1.Value, GeoCodeConfidence, GeoCodeConfidenceDeduction) +
                                 CalculateConfidence((string)param1.Value, NameConfidence, NameConfidenceDeduction) +
                                 CalculateConfidence((string)param1.Value, PhoneConfidence, PhoneConfidenceDeduction), DataType.DT_R8);
        }

        //Evaluate Test

        private static EvalItem TestDataQualityScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: DATAQUALITYSCORE(<stringExp>)");
            return new EvalItem(0.0, DataType.DT_R8);
        }

        #endregion DataQualityScore

        #region EmailScore

        //Functions

        private static EvalItem EvalEmailScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: EMAILSCORE(<stringExp>)");
            // Email codes are checked in table order, so "ES02,ES03" scores 0.10 from ES02 even
            // though ES03 is worth 0.50.
            return new EvalItem(CalculateConfidence((string)param1.Value, EmailConfidence, EmailConfidenceDeduction), DataType.DT_R8);
        }

        //Evaluate Test

        private static EvalItem TestEmailScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: EMAILSCORE(<stringExp>)");
            return new EvalItem(0.0, DataType.DT_R8);
        }

        #endregion EmailScore

        #region GeoCodeScore

        //Functions

        private static EvalItem EvalGeoCodeScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: GEOCODESCORE(<stringExp>)");
            // GeoCode has no deductions, so the result is just the first matching base score. For
            // example, "GS01,GS05" gives 1.00 because GS05 is listed first.
            return new EvalItem(CalculateConfidence((string)param1.Value, GeoCodeConfidence, GeoCodeConfidenceDeduction), DataType.DT_R8);
        }

        //Evaluate Test

        private static EvalItem TestGeoCodeScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: GEOCODESCORE(<stringExp>)");
            return new EvalItem(0.0, DataType.DT_R8);
        }

        #endregion GeoCodeScore

        #region NameScore

        //Functions

        private static EvalItem EvalNameScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: NAMESCORE(<stringExp>)");
            // Name deductions can be positive: "NS01,NS05,NE01" gives 1.00 + 0.05 - 0.20 = 0.85.
            return new EvalItem(CalculateConfidence((string)param1.Value, NameConfidence, NameConfidenceDeduction), DataType.DT_R8);
        }

        //Evaluate Test

        private static EvalItem TestNameScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: NAMESCORE(<stringExp>)");
            return new EvalItem(0.0, DataType.DT_R8);
        }

        #endregion NameScore

        #region PadLeft

        //Functions

        private static EvalItem EvalPadLeft(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            // Only param1 is null-checked before this. Here param3 is the text to pad, param2 the
            // target width and param1 the source of the pad character.
            if (!(param3.IsString() && param2.IsNumeric() && param1.IsString())) throw new Exception("Type error: PADLEFT(<stringExp>, <numericExp>, <stringExp>)");
            // Widths of zero or less are rejected here, though the Test variant does not check
            // them.
            if (param2.GetLong() <= 0) throw new Exception("PADLEFT: Width must be greater than 0");
            // Pads with the first character of param1, so an empty pad string makes the [0] index
            // throw. A width no larger than the text returns the text unchanged, and "42" padded
            // to width 5 with "0" gives "00042".
            return new EvalItem(((string)param3.Value).PadLeft((int)param2.GetLong(), ((string)param1.Value)[0]), DataType.DT_WSTR);
        }

        //Evaluate Test

        private static EvalItem TestPadLeft(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!(param3.IsString() && param2.IsNumeric() && param1.IsString())) throw new Exception("Type error: PADLEFT(<stringExp>, <numericExp>, <stringExp>)");
            // Returns an empty DT_WSTR placeholder; the width is neither read nor range-checked.
            return new EvalItem("", DataType.DT_WSTR);
        }

        #endregion PadLeft

        #region PadRight

        //Functions

        private static EvalItem EvalPadRight(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!(param3.IsString() && param2.IsNumeric() && param1.IsString())) throw new Exception("Type error: PADRIGHT(<stringExp>, <numericExp>, <stringExp>)");
            if (param2.GetLong() <= 0) throw new Exception("PADRIGHT: Width must be greater than 0");
            // Same rules as EvalPadLeft but pads on the right: "42" padded to width 5 with "*"
            // gives "42***".
            return new EvalItem(((string)param3.Value).PadRight((int)param2.GetLong(), ((string)param1.Value)[0]), DataType.DT_WSTR);
        }

        //Evaluate Test

        private static EvalItem TestPadRight(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!(param3.IsString() && param2.IsNumeric() && param1.IsString())) throw new Exception("Type error: PADRIGHT(<stringExp>, <numericExp>, <stringExp>)");
            return new EvalItem("", DataType.DT_WSTR);
        }

        #endregion PadRight

        #region PhoneScore

        //Functions

        private static EvalItem EvalPhoneScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: PHONESCORE(<stringExp>)");
            // Phone has no deductions, so "PS02" scores 0.50 and "PS01,PS02" scores 1.00.
            return new EvalItem(CalculateConfidence((string)param1.Value, PhoneConfidence, PhoneConfidenceDeduction), DataType.DT_R8);
        }

        //Evaluate Test

        private static EvalItem TestPhoneScore(EvalItem param1, EvalItem param2, EvalItem param3, EvalItem param4) //STRING
        {
            if (param1.IsNull())
                return new EvalItem();

            if (!param1.IsString()) throw new Exception("Type error: PHONESCORE(<stringExp>)");
            return new EvalItem(0.0, DataType.DT_R8);
        }

        #endregion PhoneScore

        #region Helpers

        /// <summary>
        /// Finds the first confidence entry whose code occurs anywhere in resultCode, using the
        /// ordinal, case-sensitive string Contains. It takes that entry's score and, if the entry
        /// allows it, adds every deduction whose code also occurs. With no matching entry the
        /// result is 0.0 and deductions are skipped. Nothing clamps the sum: "AS02,AS16,AC09" gives
        /// 0.80 - 0.60 - 0.30 = -0.10.
        /// </summary>
        private static double CalculateConfidence(string resultCode, ConfidenceScore[] confidence, ConfidenceDeduction[] deduction)
        {
            bool useDeductions = false;
            double confidenceScore = 0.0;
            for (int i = 0; i < confidence.Length; i++)
            {
                if (resultCode.Contains(confidence[i].ResultCode))
                {
                    confidenceScore = confidence[i].Score;
                    useDeductions = confidence[i].UseDeductions;
                    // The break makes array order decide between several codes present in the same
                    // string.
                    break;
                }
            }

            // Entries with UseDeductions false, such as AE06 at 0.50, return their score untouched
            // even if deduction codes are present.
            if (useDeductions)
            {
                for (int j = 0; j < deduction.Length; j++)
                {
                    if (resultCode.Contains(deduction[j].ResultCode))
                    {
                        confidenceScore += deduction[j].Deduction;
                    }
                }
            }
            return confidenceScore;
        }
        
        #endregion Helpers

        #region ScoringConstants

        /// <summary>
        /// A base score for one result code; UseDeductions says whether the category's deduction
        /// table is applied after this entry matches.
        /// </summary>
        private struct ConfidenceScore
        {
            public string ResultCode;
            public double Score;
            public bool UseDeductions;

            public ConfidenceScore(string resultCode, double score, bool useDeductions)
            {
                ResultCode = resultCode;
                Score = score;
                UseDeductions = useDeductions;
            }
        }
        /// <summary>
        /// Deduction is added to the score, so negative values lower it and positive ones raise it.
        /// </summary>
        private struct ConfidenceDeduction
        {
            public string ResultCode;
            public double Deduction;

            public ConfidenceDeduction(string resultCode, double deduction)
            {
                ResultCode = resultCode;
                Deduction = deduction;
            }
        }

        /// <summary>
        /// Per-category base scores, searched in listed order. The AE02, AE03 and AE05 entries
        /// score 0.0 with no deductions, which gives the same result as no match.
        /// </summary>
        private static ConfidenceScore[] AddressConfidence = new ConfidenceScore[]
            { new ConfidenceScore("AS01", 1.00, true), new ConfidenceScore("AS02", 0.80, true), new ConfidenceScore("AE06", 0.50, false), new ConfidenceScore("AE02", 0.0, false), new ConfidenceScore("AE03", 0.0, false), new ConfidenceScore("AE05", 0.0, false)}, 
               GeoCodeConfidence = new ConfidenceScore[]
            { new ConfidenceScore("GS05", 1.00, true), new ConfidenceScore("GS06", 0.90, true), new ConfidenceScore("GS01", 0.80, true), new ConfidenceScore("GS02", 0.70, true), new ConfidenceScore("GS03", 0.60, true)},
               NameConfidence = new ConfidenceScore[]{ new ConfidenceScore("NS01", 1.00, true), new ConfidenceScore("NS02", 0.5, true)},
               PhoneConfidence = new ConfidenceScore[]{ new ConfidenceScore("PS01", 1.00, true), new ConfidenceScore("PS02", 0.50, true)},
               EmailConfidence = new ConfidenceScore[] { new ConfidenceScore("ES01", 1.00, true), new ConfidenceScore("ES02", 0.10, true), new ConfidenceScore("ES03", 0.50, true) };
         /// <summary>
         /// Deductions for each category. The phone and geocode tables are empty, so those scores
         /// never change after the base lookup. AE14 in the address table only counts when AS01 or
         /// AS02 matched.
         /// </summary>
         private static ConfidenceDeduction[] AddressConfidenceDeduction = new ConfidenceDeduction[]{
                        new ConfidenceDeduction("AC01", -0.10),
                        new ConfidenceDeduction("AC02", -0.10),
                        new ConfidenceDeduction("AC03", -0.07),
                        new ConfidenceDeduction("AC06", -0.05),
                        new ConfidenceDeduction("AC07", -0.05),
                        new ConfidenceDeduction("AC08", -0.25),
                        new ConfidenceDeduction("AC09", -0.30),
                        new ConfidenceDeduction("AC10", -0.10),
                        new ConfidenceDeduction("AC11", -0.02),
                        new ConfidenceDeduction("AC12", -0.06),
                        new ConfidenceDeduction("AC13", -0.01),
                        new ConfidenceDeduction("AE14", -0.30),
                        new ConfidenceDeduction("AS14", -0.05),
                        new ConfidenceDeduction("AS15", -0.07),
                        new ConfidenceDeduction("AS16", -0.60),
                        new ConfidenceDeduction("AS17", -0.25)}, 
               PhoneConfidenceDeduction = new ConfidenceDeduction[]{},
               GeoCodeConfidenceDeduction = new ConfidenceDeduction[]{},
               NameConfidenceDeduction = new ConfidenceDeduction[] {
                        new ConfidenceDeduction("NS05", 0.05),
                        new ConfidenceDeduction("NS06", 0.05),
                        new ConfidenceDeduction("NS07", 0.05),
                        new ConfidenceDeduction("NS08", 0.05),
                        new ConfidenceDeduction("NE01", -0.20),
                        new ConfidenceDeduction("NE03", -0.10),
                        new ConfidenceDeduction("NE04", -0.10),
                        new ConfidenceDeduction("NE05", -0.10),
                        new ConfidenceDeduction("NE06", -0.20)},
               EmailConfidenceDeduction = new ConfidenceDeduction[] {
                        new ConfidenceDeduction("ES04", -0.30),
                        new ConfidenceDeduction("ES10", -0.10),
                        new ConfidenceDeduction("ES11", -0.10),
                        new ConfidenceDeduction("ES12", -0.10),
                        new ConfidenceDeduction("ES13", -0.10)};
      

        #endregion ScoringConstants

        #region Interfaces

        /// <summary>
        /// Combines the base list of miscellaneous elements with the score function descriptors
        /// through MergeElementArrays.
        /// </summary>
        public override MDExpressionEvaluator.ExElement[] GetMiscellaneousElements()
        {
            return MergeElementArrays(base.GetMiscellaneousElements(), NewMiscellaneousElements);
        }
        /// <summary>
        /// Combines the base string elements with the PadLeft and PadRight descriptors.
        /// </summary>
        public override MDExpressionEvaluator.ExElement[] GetStringElements()
        {
            return MergeElementArrays(base.GetStringElements(), NewStringElements);
        }
        /// <summary>
        /// These descriptors list the score functions in mixed case, while ParseFunction matches
        /// the name in any case.
        /// </summary>
        private static MDExpressionEvaluator.ExElement[] NewMiscellaneousElements = new MDExpressionEvaluator.ExElement[] {
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "AddressScore()", "AddressScore(<expression>)", "Return a quality score for the Address Result Codes in <expression>."),
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "DataQualityScore()", "DataQualityScore(<expression>)", "Return a quality score for Result Codes in <expression>."),
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "EmailScore()", "EmailScore(<expression>)", "Return a quality score for Email Result Codes in <expression>."),
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "GeoCodeScore()", "GeoCodeScore(<expression>)", "Return a quality score for GeoCode Result Codes in <expression>."),
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "NameScore()", "NameScore(<expression>)", "Return a quality score for Name Result Codes in <expression>."),
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "PhoneScore()", "PhoneScore(<expression>)", "Return a quality score for the Phone Result Codes in <expression>.")};
        private static MDExpressionEvaluator.ExElement[] NewStringElements = new MDExpressionEvaluator.ExElement[] {            
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "PadLeft()", "PadLeft(<string1>,<number>,<string2>)", "Return <string1> padded to the left with the first character in <string2> to length <number>."),
            new MDExpressionEvaluator.ExElement(MDExpressionEvaluator.eExType.Functions, "PadRight()", "PadRight(<string1>,<number>,<string2>)", "Return <string1> padded to the right with the first character in <string2> to length <number>.")
        };

        #endregion Interfaces

    }

}
