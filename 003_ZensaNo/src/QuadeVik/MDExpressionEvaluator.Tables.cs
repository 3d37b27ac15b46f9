/*
 * Holds the static lookup tables of the expression evaluator: casts, operators, functions and
 * date-part names. Cast, operator and function rows tie a source token to an Eval delegate, a Test
 * delegate and an operand or parameter count, while date-part rows tie a name to an eDatePart
 * value. A second group of ExElement arrays describes the same language for display, split into
 * string, numeric, boolean, date/time, miscellaneous and cast categories. Each of those rows holds
 * a kind, a label, a syntax template and a description. Every field is static and is set when the
 * type initializes, before any instance exists.
 */
using System;

namespace QuadeVik
{
    public partial class MDExpressionEvaluator
    {
        /// <summary>
        /// Cast table. A cast without parameters stores its full text including the closing
        /// parenthesis, as (DT_I4). A cast that takes parameters stores only its opening part, as
        /// (DT_NUMERIC, because a comma and the parameters follow in the source, for example
        /// (DT_NUMERIC,10,2). The last argument is one plus the parameter count shown in the
        /// matching CastElements syntax: (DT_DECIMAL,&lt;scale&gt;) gives 2 and
        /// (DT_STR,&lt;len&gt;,&lt;codepage&gt;) gives 3. Every EvalCast and TestCast method named
        /// here must be static, because a static field initializer has no instance to bind a
        /// delegate to.
        /// </summary>
        static CastRec[] CastList = new CastRec[]
        {
            new CastRec("(DT_BOOL)", new CastFunction(EvalCastDT_BOOL), new CastFunction(TestCastDT_BOOL), 1),              //   1   DT_BOOL
            new CastRec("(DT_CY)", new CastFunction(EvalCastDT_CY), new CastFunction(TestCastDT_CY), 1),                    //   2   DT_CY
            new CastRec("(DT_DECIMAL", new CastFunction(EvalCastDT_DECIMAL), new CastFunction(TestCastDT_DECIMAL), 2),      //   3   DT_DECIMAL
            new CastRec("(DT_I1)", new CastFunction(EvalCastDT_I1), new CastFunction(TestCastDT_I1), 1),                    //   4   DT_I1
            new CastRec("(DT_I2)", new CastFunction(EvalCastDT_I2), new CastFunction(TestCastDT_I2), 1),                    //   5   DT_I2
            new CastRec("(DT_I4)", new CastFunction(EvalCastDT_I4), new CastFunction(TestCastDT_I4), 1),                    //   6   DT_I4
            new CastRec("(DT_I8)", new CastFunction(EvalCastDT_I8), new CastFunction(TestCastDT_I8), 1),                    //   7   DT_I8
            new CastRec("(DT_DATE)", new CastFunction(EvalCastDT_DATE), new CastFunction(TestCastDT_DATE), 1),              //   8   DT_DATE
            new CastRec("(DT_DBDATE)", new CastFunction(EvalCastDT_DBDATE), new CastFunction(TestCastDT_DBDATE), 1),        //   9   DT_DBDATE
            new CastRec("(DT_DBTIME2)", new CastFunction(EvalCastDT_DBTIME2), new CastFunction(TestCastDT_DBTIME2), 1),     //  10   DT_DBTIME2
            new CastRec("(DT_DBTIME)", new CastFunction(EvalCastDT_DBTIME), new CastFunction(TestCastDT_DBTIME), 1),        //  11   DT_DBTIME
            new CastRec("(DT_DBTIMESTAMP2)", new CastFunction(EvalCastDT_DBTIMESTAMP2), new CastFunction(TestCastDT_DBTIMESTAMP2), 1),    //  12   DT_DBTIMESTAMP2
            new CastRec("(DT_DBTIMESTAMP)", new CastFunction(EvalCastDT_DBTIMESTAMP), new CastFunction(TestCastDT_DBTIMESTAMP), 1),        //  13   DT_DBTIMESTAMP
            new CastRec("(DT_DBTIMESTAMPOFFSET)", new CastFunction(EvalCastDT_DBTIMESTAMPOFFSET), new CastFunction(TestCastDT_DBTIMESTAMPOFFSET), 1),   //  14   DT_DBTIMESTAMPOFFSET
            new CastRec("(DT_FILETIME)", new CastFunction(EvalCastDT_FILETIME), new CastFunction(TestCastDT_FILETIME), 1),  //  15   DT_FILETIME
            new CastRec("(DT_NTEXT)", new CastFunction(EvalCastDT_NTEXT), new CastFunction(TestCastDT_NTEXT), 1),           //  16   DT_NTEXT
            new CastRec("(DT_NUMERIC", new CastFunction(EvalCastDT_NUMERIC), new CastFunction(TestCastDT_NUMERIC), 3),      //  17   DT_NUMERIC
            new CastRec("(DT_STR", new CastFunction(EvalCastDT_STR), new CastFunction(TestCastDT_STR), 3),                  //  18   DT_STR
            new CastRec("(DT_TEXT", new CastFunction(EvalCastDT_TEXT), new CastFunction(TestCastDT_TEXT), 2),               //  19   DT_TEXT
            new CastRec("(DT_UI1)", new CastFunction(EvalCastDT_UI1), new CastFunction(TestCastDT_UI1), 1),                 //  20   DT_UI1
            new CastRec("(DT_UI2)", new CastFunction(EvalCastDT_UI2), new CastFunction(TestCastDT_UI2), 1),                 //  21   DT_UI2
            new CastRec("(DT_UI4)", new CastFunction(EvalCastDT_UI4), new CastFunction(TestCastDT_UI4), 1),                 //  22   DT_UI4
            new CastRec("(DT_UI8)", new CastFunction(EvalCastDT_UI8), new CastFunction(TestCastDT_UI8), 1),                 //  23   DT_UI8
            new CastRec("(DT_R4)", new CastFunction(EvalCastDT_R4), new CastFunction(TestCastDT_R4), 1),                    //  24   DT_R4
            new CastRec("(DT_R8)", new CastFunction(EvalCastDT_R8), new CastFunction(TestCastDT_R8), 1),                    //  25   DT_R8
            new CastRec("(DT_WSTR", new CastFunction(EvalCastDT_WSTR), new CastFunction(TestCastDT_WSTR), 2)                //  26   DT_WSTR
        };

        /// <summary>
        /// Operator table. Two-character tokens come before the one-character tokens that begin
        /// them: || before |, &amp;&amp; before &amp;, &gt;= before &gt;, &lt;= before &lt;, and !=
        /// before !. With that order, a scan that takes the first token matching the input reads ||
        /// as one operator, not as two |. The ? and : rows share eOperators.Ternary, so their token
        /// or delegate is what tells them apart. The : row carries 3, the operand count of
        /// &lt;condition&gt; ? &lt;expression1&gt; : &lt;expression2&gt;, while ? carries 1.
        /// Parentheses and comma are structural tokens and have null delegates. Every cast token
        /// starts with the same ( as LeftParenthesis.
        /// </summary>
        static OperatorRec[] OperatorList = new OperatorRec[]
        {
            new OperatorRec("||",   EvalItem.eOperators.LogicalOr,            new EvalFunction(EvalLogicalOr),           new EvalFunction(TestLogicalOr),           2),   //  0    Logical Or                  "||"            
            new OperatorRec("&&",   EvalItem.eOperators.LogicalAnd,           new EvalFunction(EvalLogicalAnd),          new EvalFunction(TestLogicalAnd),          2),   //  1    Logical And                 "&&"
            new OperatorRec("==",   EvalItem.eOperators.Equal,                new EvalFunction(EvalEqual),               new EvalFunction(TestEqual),               2),   //  2    Equals                      "=="
            new OperatorRec("!=",   EvalItem.eOperators.NotEqual,             new EvalFunction(EvalNotEqual),            new EvalFunction(TestNotEqual),            2),   //  3    Not Equals                  "!="
            new OperatorRec(">=",   EvalItem.eOperators.GreaterEqual,         new EvalFunction(EvalGreaterEqual),        new EvalFunction(TestGreaterEqual),        2),   //  4    Greater Than Or Equal To    ">="
            new OperatorRec("<=",   EvalItem.eOperators.LessEqual,            new EvalFunction(EvalLessEqual),           new EvalFunction(TestLessEqual),           2),   //  5    Less Than Or Equal To       "<="
            new OperatorRec("?",    EvalItem.eOperators.Ternary,              new EvalFunction(EvalTernary1),            new EvalFunction(TestTernary1),            1),   //  6    Conditional Evaluation      "?"
            new OperatorRec(":",    EvalItem.eOperators.Ternary,              new EvalFunction(EvalTernary3),            new EvalFunction(TestTernary3),            3),   //  7    Conditional Evaluation      ":"
            new OperatorRec("!",    EvalItem.eOperators.LogicalNot,           new EvalFunction(EvalLogicalNot),          new EvalFunction(TestLogicalNot),          1),   //  8    Logical Negation            "!"
            new OperatorRec("|",    EvalItem.eOperators.BitwiseOr,            new EvalFunction(EvalBitwiseOr),           new EvalFunction(TestBitwiseOr),           2),   //  9    Bitwise Or                  "|"
            new OperatorRec("&",    EvalItem.eOperators.BitwiseAnd,           new EvalFunction(EvalBitwiseAnd),          new EvalFunction(TestBitwiseAnd),          2),   //  10   Bitwise And                 "&"
            new OperatorRec("^",    EvalItem.eOperators.BitwiseExclusiveOr,   new EvalFunction(EvalBitwiseExclusiveOr),  new EvalFunction(TestBitwiseExclusiveOr),  2),   //  11   Exclusive Or                "^"
            new OperatorRec(">",    EvalItem.eOperators.Greater,              new EvalFunction(EvalGreater),             new EvalFunction(TestGreater),             2),   //  12   Greater Than                ">"
            new OperatorRec("<",    EvalItem.eOperators.Less,                 new EvalFunction(EvalLess),                new EvalFunction(TestLess),                2),   //  13   Less Than                   "<"
            new OperatorRec("+",    EvalItem.eOperators.Plus,                 new EvalFunction(EvalPlus),                new EvalFunction(TestPlus),                2),   //  14   Addition                    "+"
            new OperatorRec("-",    EvalItem.eOperators.Minus,                new EvalFunction(EvalMinus),               new EvalFunction(TestMinus),               2),   //  15   Subtraction                 "-"
            new OperatorRec("*",    EvalItem.eOperators.Multiply,             new EvalFunction(EvalMultiply),            new EvalFunction(TestMultiply),            2),   //  16   Multiplication              "*"
            new OperatorRec("/",    EvalItem.eOperators.Divide,               new EvalFunction(EvalDivide),              new EvalFunction(TestDivide),              2),   //  17   Division                    "/"
            new OperatorRec("%",    EvalItem.eOperators.Modulus,              new EvalFunction(EvalModulus),             new EvalFunction(TestModulus),             2),   //  18   Modulus                     "%"
            new OperatorRec("~",    EvalItem.eOperators.BitwiseNot,           new EvalFunction(EvalBitwiseNot),          new EvalFunction(TestBitwiseNot),          1),   //  19   Bitwise Not                 "~"
            new OperatorRec("(",    EvalItem.eOperators.LeftParenthesis,      null,                                      null,                                      0),   //  20   [(]                         "("
            new OperatorRec(")",    EvalItem.eOperators.RightParenthesis,     null,                                      null,                                      2),   //  21   )                           ")"
            new OperatorRec(",",    EvalItem.eOperators.Comma,                null,                                      null,                                      0),   //  22   ,                           ","
        };

        /// <summary>
        /// Function table. Each token is the upper-case name followed by its opening parenthesis,
        /// so REPLACE( cannot be mistaken for a prefix of REPLACENULL(, and TOKEN( cannot be
        /// mistaken for a prefix of TOKENCOUNT(. The count is the number of arguments shown in the
        /// display syntax: DATEADD( carries 3 for
        /// DateAdd(&lt;string&gt;,&lt;number&gt;,&lt;datetime&gt;), and GETDATE( carries 0. The
        /// rows are in ascending ordinal order of their tokens, with ( sorting before any letter.
        /// That is why REPLACE( comes ahead of REPLACENULL( and GETDATE( ahead of GETUTCDATE(. A
        /// new row has to go in at its sorted position to keep this order.
        /// </summary>
        static FunctionRec[] FunctionList = new FunctionRec[]
        {
            new FunctionRec("ABS(", new EvalFunction(EvalAbs), new EvalFunction(TestAbs), 1),                                //  0   Abs()
            new FunctionRec("CEILING(", new EvalFunction(EvalCeiling), new EvalFunction(TestCeiling), 1),                    //  1   Ceiling()
            new FunctionRec("CODEPOINT(", new EvalFunction(EvalCodePoint), new EvalFunction(TestCodePoint), 1),              //  2   CodePoint()
            new FunctionRec("DATEADD(", new EvalFunction(EvalDateAdd), new EvalFunction(TestDateAdd), 3),                    //  3   DateAdd()
            new FunctionRec("DATEDIFF(", new EvalFunction(EvalDateDiff), new EvalFunction(TestDateDiff), 3),                 //  4   DateDiff()
            new FunctionRec("DATEPART(", new EvalFunction(EvalDatePart), new EvalFunction(TestDatePart), 2),                 //  5   DatePart()
            new FunctionRec("DAY(", new EvalFunction(EvalDay), new EvalFunction(TestDay), 1),                                //  6   Day()
            new FunctionRec("EXP(", new EvalFunction(EvalExp), new EvalFunction(TestExp), 1),                                //  7   Exp()
            new FunctionRec("FINDSTRING(", new EvalFunction(EvalFindString), new EvalFunction(TestFindString), 3),           //  8   FindString()
            new FunctionRec("FLOOR(", new EvalFunction(EvalFloor), new EvalFunction(TestFloor), 1),                          //  9   Floor()
            new FunctionRec("GETDATE(", new EvalFunction(EvalGetDate), new EvalFunction(TestGetDate), 0),                    //  10  GetDate()
            new FunctionRec("GETUTCDATE(", new EvalFunction(EvalGetUTCDate), new EvalFunction(TestGetUTCDate), 0),           //  11  GetUTCDate()
            new FunctionRec("HEX(", new EvalFunction(EvalHex), new EvalFunction(TestHex), 1),                                //  12  Hex()
            new FunctionRec("ISNULL(", new EvalFunction(EvalIsNull), new EvalFunction(TestIsNull), 1),                       //  13  IsNull()
            new FunctionRec("LEFT(", new EvalFunction(EvalLeft), new EvalFunction(TestLeft), 2),                             //  14  Left()
            new FunctionRec("LEN(", new EvalFunction(EvalLen), new EvalFunction(TestLen), 1),                                //  15  Len()
            new FunctionRec("LN(", new EvalFunction(EvalLn), new EvalFunction(TestLn), 1),                                   //  16  Ln()
            new FunctionRec("LOG(", new EvalFunction(EvalLog), new EvalFunction(TestLog), 1),                                //  17  Log()
            new FunctionRec("LOWER(", new EvalFunction(EvalLower), new EvalFunction(TestLower), 1),                          //  18  Lower()
            new FunctionRec("LTRIM(", new EvalFunction(EvalLTrim), new EvalFunction(TestLTrim), 1),                          //  19  LTrim()
            new FunctionRec("MONTH(", new EvalFunction(EvalMonth), new EvalFunction(TestMonth), 1),                          //  20  Month()
            new FunctionRec("NULL(", new EvalFunction(EvalNull), new EvalFunction(TestNull), 1),                             //  21  Null()
            new FunctionRec("POWER(", new EvalFunction(EvalPower), new EvalFunction(TestPower), 2),                          //  22  Power()
            new FunctionRec("REPLACE(", new EvalFunction(EvalReplace), new EvalFunction(TestReplace), 3),                    //  23  Replace()
            new FunctionRec("REPLACENULL(", new EvalFunction(EvalReplaceNull), new EvalFunction(TestReplaceNull), 2),        //  24  ReplaceNull()
            new FunctionRec("REPLICATE(", new EvalFunction(EvalReplicate), new EvalFunction(TestReplicate), 2),              //  25  Replicate()
            new FunctionRec("REVERSE(", new EvalFunction(EvalReverse), new EvalFunction(TestReverse), 1),                    //  26  Reverse()
            new FunctionRec("RIGHT(", new EvalFunction(EvalRight), new EvalFunction(TestRight), 2),                          //  27  Right()
            new FunctionRec("ROUND(", new EvalFunction(EvalRound), new EvalFunction(TestRound), 2),                          //  28  Round()
            new FunctionRec("RTRIM(", new EvalFunction(EvalRTrim), new EvalFunction(TestRTrim), 1),                          //  29  RTrim()
            new FunctionRec("SIGN(", new EvalFunction(EvalSign), new EvalFunction(TestSign), 1),                             //  30  Sign()
            new FunctionRec("SQRT(", new EvalFunction(EvalSqrt), new EvalFunction(TestSqrt), 1),                             //  31  Sqrt()
            new FunctionRec("SQUARE(", new EvalFunction(EvalSquare), new EvalFunction(TestSquare), 1),                       //  32  Square()
            new FunctionRec("SUBSTRING(", new EvalFunction(EvalSubString), new EvalFunction(TestSubString), 3),              //  33  SubString()
            new FunctionRec("TOKEN(", new EvalFunction(EvalToken), new EvalFunction(TestToken), 3),                          //  34  Token()
            new FunctionRec("TOKENCOUNT(", new EvalFunction(EvalTokenCount), new EvalFunction(TestTokenCount), 2),           //  35  TokenCount()
            new FunctionRec("TRIM(", new EvalFunction(EvalTrim), new EvalFunction(TestTrim), 1),                             //  36  Trim()
            new FunctionRec("UPPER(", new EvalFunction(EvalUpper), new EvalFunction(TestUpper), 1),                          //  37  Upper()
            new FunctionRec("YEAR(", new EvalFunction(EvalYear), new EvalFunction(TestYear), 1)                              //  38  Year()
        };

        /// <summary>
        /// Maps date-part names and their abbreviations to eDatePart values, so several keys share
        /// one value: DAY and DD both give Day, and MI and N both give Minute. Short keys do not
        /// always follow their long form. Y gives DayOfYear, not Year; only YEAR, YY and YYYY give
        /// Year. W gives WeekDay, while WK and WW give Week. M gives Month, while MI gives Minute.
        /// All keys are upper case, unique and in ascending ordinal order, for example MI,
        /// MILLISECOND, MINUTE, MM, MONTH, MS. A new key has to go in at its sorted position.
        /// </summary>
        static DatePartSearch[] DatePartList = new DatePartSearch[]
        {
            new DatePartSearch("DAY", eDatePart.Day),                                  //  0   Day
            new DatePartSearch("DAYOFYEAR", eDatePart.DayOfYear),                      //  1   DayOfYear
            new DatePartSearch("DD", eDatePart.Day),                                   //  2   Day
            new DatePartSearch("DW", eDatePart.WeekDay),                               //  3   WeekDay
            new DatePartSearch("DY", eDatePart.DayOfYear),                             //  4   DayOfYear
            new DatePartSearch("HH", eDatePart.Hour),                                  //  5   Hour
            new DatePartSearch("HOUR", eDatePart.Hour),                                //  6   Hour
            new DatePartSearch("M", eDatePart.Month),                                  //  7   Month
            new DatePartSearch("MI", eDatePart.Minute),                                //  8   Minute
            new DatePartSearch("MILLISECOND", eDatePart.Millisecond),                  //  9   Millisecond
            new DatePartSearch("MINUTE", eDatePart.Minute),                            //  10  Minute
            new DatePartSearch("MM", eDatePart.Month),                                 //  11  Month
            new DatePartSearch("MONTH", eDatePart.Month),                              //  12  Month
            new DatePartSearch("MS", eDatePart.Millisecond),                           //  13  Millisecond
            new DatePartSearch("N", eDatePart.Minute),                                 //  14  Minute
            new DatePartSearch("Q", eDatePart.Quarter),                                //  15  Quarter
            new DatePartSearch("QQ", eDatePart.Quarter),                               //  16  Quarter
            new DatePartSearch("QUARTER", eDatePart.Quarter),                          //  17  Quarter
            new DatePartSearch("S", eDatePart.Second),                                 //  18  Second
            new DatePartSearch("SECOND", eDatePart.Second),                            //  19  Second
            new DatePartSearch("SS", eDatePart.Second),                                //  20  Second
            new DatePartSearch("W", eDatePart.WeekDay),                                //  21  WeekDay
            new DatePartSearch("WEEK", eDatePart.Week),                                //  22  Week
            new DatePartSearch("WEEKDAY", eDatePart.WeekDay),                          //  23  WeekDay
            new DatePartSearch("WK", eDatePart.Week),                                  //  24  Week
            new DatePartSearch("WW", eDatePart.Week),                                  //  25  Week
            new DatePartSearch("Y", eDatePart.DayOfYear),                              //  26  DayOfYear
            new DatePartSearch("YEAR", eDatePart.Year),                                //  27  Year
            new DatePartSearch("YY", eDatePart.Year),                                  //  28  Year
            new DatePartSearch("YYYY", eDatePart.Year),                                //  29  Year
        };

        /// <summary>
        /// A single comparer instance, created once when the type initializes and shared by every
        /// use within the class. It is placed next to DatePartList, whose DatePartSearch rows it
        /// compares, and it holds no per-call data, so the one instance serves every lookup made
        /// through this field.
        /// </summary>
        static DatePartSearchComparer DatePartComparer = new DatePartSearchComparer();

        //          EXPRESSION ELEMENTS LIST

        protected static ExElement[] StringElements = new ExElement[]
        {
            new ExElement(eExType.Operators,    "Concatenate (+)",                  "+",                                    "Concatenate (join) two strings."),
            new ExElement(eExType.Operators,    "Equal (==)",                       "==",                                   "Determine if two strings are equal."),
            new ExElement(eExType.Operators,    "Not Equal (!=)",                   "!=",                                   "Determine if two strings are not equal."),
            new ExElement(eExType.Operators,    "Greater (>)",                      ">",                                    "Determine if one string is greater than the second."),
            new ExElement(eExType.Operators,    "Greater or Equal (>=)",            ">=",                                   "Determine if one string is greater than or equal to the second."),
            new ExElement(eExType.Operators,    "Less (<)",                         "<",                                    "Determine if one string is less than the second."),
            new ExElement(eExType.Operators,    "Less or Equal (<=)",               "<=",                                   "Determine if one string is less than or equal to the second."),
            new ExElement(eExType.Functions,    "CodePoint()",                      "CodePoint(<string>)",                  "Return Unicode code point of first character in <string>."),
            new ExElement(eExType.Functions,    "FindString()",                     "FindString(<string1>,<string2>,<number>)", "Return <number> occurrence of <string2> in <string1>."),
            new ExElement(eExType.Functions,    "Hex()",                            "Hex(<number>)",                        "Return hexadecimal representation of <number>."),
            new ExElement(eExType.Functions,    "Len()",                            "Len(<string>)",                        "Return length of <string>."),
            new ExElement(eExType.Functions,    "Left()",                           "Left(<string>,<number>)",              "Return the first <number> characters in <string>."),
            new ExElement(eExType.Functions,    "Lower()",                          "Lower(<string>)",                      "Return <string> in lower-case."),
            new ExElement(eExType.Functions,    "LTrim()",                          "LTrim(<string>)",                      "Return <string> stripped of all leading spaces."),
            new ExElement(eExType.Functions,    "Replace()",                        "Replace(<string1>,<string2>,<string3>)", "Return <string1> with all occurrences of <string2> replaced with <string3>."),
            new ExElement(eExType.Functions,    "Replicate()",                      "Replicate(<string>,<number>)",         "Return <string> repeated <number> times."),
            new ExElement(eExType.Functions,    "Reverse()",                        "Reverse(<string>)",                    "Return <string> reversed."),
            new ExElement(eExType.Functions,    "Right()",                          "Right(<string>,<number>)",             "Return the last <number> characters in <string>."),
            new ExElement(eExType.Functions,    "RTrim()",                          "RTrim(<string>)",                      "Return <string> stripped of all trailing spaces."),
            new ExElement(eExType.Functions,    "SubString()",                      "SubString(<string>,<number1>,<number2>)", "Return portion of <string> starting at position <number1> for <number2> characters."),
            new ExElement(eExType.Functions,    "Trim()",                           "Trim(<string>)",                       "Return <string> stripped of all leading and trailing spaces."),
            new ExElement(eExType.Functions,    "Upper()",                          "Upper(<string>)",                      "Return <string> in upper-case.")
        };

        /// <summary>
        /// Catalog entries for the numeric category. Operators come first and functions after. Each
        /// row gives the category kind, the label shown, the syntax template with placeholders in
        /// angle brackets, and a description. The + token appears here as Add and also in
        /// StringElements as Concatenate, so the same operator text can carry a different label and
        /// description in each category. These rows only describe the language. How a token is
        /// evaluated comes from OperatorList and FunctionList, so editing a row here changes
        /// nothing about evaluation.
        /// </summary>
        protected static ExElement[] NumericElements = new ExElement[]
        {    
            new ExElement(eExType.Operators,    "Add (+)",                          "+",                                    "Add two numbers."),
            new ExElement(eExType.Operators,    "Subtract (-)",                     "-",                                    "Subtract one number from another."),
            new ExElement(eExType.Operators,    "Multiply (*)",                     "*",                                    "Multiply two numbers."),
            new ExElement(eExType.Operators,    "Divide (/)",                       "/",                                    "Divide one number by another."),
            new ExElement(eExType.Operators,    "Modulus (%)",                      "%",                                    "Determine the remainder when dividing one number by another."),
            new ExElement(eExType.Operators,    "Bitwise OR (|)",                   "|",                                    "Perform a bitwise OR on two numbers."),
            new ExElement(eExType.Operators,    "Bitwise AND (&)",                  "&",                                    "Perform a bitwise AND on two numbers."),
            new ExElement(eExType.Operators,    "Bitwise XOR (^)",                  "^",                                    "Perform a bitwise Exclusive OR on two numbers."),
            new ExElement(eExType.Operators,    "Bitwise NOT (~)",                  "~",                                    "Perform a bitwise NOT on a number."),
            new ExElement(eExType.Operators,    "Equal (==)",                       "==",                                   "Determine if two numbers are equal."),
            new ExElement(eExType.Operators,    "Not Equal (!=)",                   "!=",                                   "Determine if two numbers are not equal."),
            new ExElement(eExType.Operators,    "Greater (>)",                      ">",                                    "Determine if one number is greater than the second."),
            new ExElement(eExType.Operators,    "Greater or Equal (>=)",            ">=",                                   "Determine if one number is greater than or equal to the second."),
            new ExElement(eExType.Operators,    "Less (<)",                         "<",                                    "Determine if one number is less than the second."),
            new ExElement(eExType.Operators,    "Less or Equal (<=)",               "<=",                                   "Determine if one number is less than or equal to the second."),
            new ExElement(eExType.Functions,    "Abs()",                            "Abs(<number>)",                        "Return absolute value of <number>."),
            new ExElement(eExType.Functions,    "Exp()",                            "Exp(<number>)",                        "Return exponent to base e or <number>."),
            new ExElement(eExType.Functions,    "Ceiling()",                        "Ceiling(<number>)",                    "Return smallest integer greater than or equal to <number>."),
            new ExElement(eExType.Functions,    "Floor()",                          "Floor(<number>)",                      "Return largest integer less than or equal to <number>."),
            new ExElement(eExType.Functions,    "Ln()",                             "Ln(<number>)",                         "Return natural logarithm of <number>."),
            new ExElement(eExType.Functions,    "Log()",                            "Log(<number>)",                        "Return base-10 logarithm of <number>."),
            new ExElement(eExType.Functions,    "Power()",                          "Power(<number1>,<number2>)",           "Return <number1> raised to the power of <number2>."),
            new ExElement(eExType.Functions,    "Round()",                          "Round(<number1>,<number2>)",           "Return <number1> rounded to <number2> decimal places."),
            new ExElement(eExType.Functions,    "Sign()",                           "Sign(<number>)",                       "Return the sign of <number>."),
            new ExElement(eExType.Functions,    "Sqrt()",                           "Sqrt(<number>)",                       "Return the square root of <number>."),
            new ExElement(eExType.Functions,    "Square()",                         "Square(<number>)",                     "Return the square of <number>.")
        };

        /// <summary>
        /// Catalog entries for the boolean category. The conditional operator is given as one row
        /// whose syntax spans the whole form &lt;condition&gt; ? &lt;expression1&gt; :
        /// &lt;expression2&gt;, even though OperatorList splits it into separate ? and : tokens.
        /// Conditional and IsNull() also appear in MiscellaneousElements, so a single element can
        /// belong to more than one category. A row here is descriptive text only, so adding or
        /// removing one has no effect on which tokens the evaluator accepts.
        /// </summary>
        protected static ExElement[] BooleanElements = new ExElement[]
        {    
            new ExElement(eExType.Operators,    "Logical OR (||)",                  "||",                                   "Perform a logical OR on two boolean values."),
            new ExElement(eExType.Operators,    "Logical AND (&&)",                 "&&",                                   "Perform a logical AND on two boolean values."),
            new ExElement(eExType.Operators,    "Logical NOT (!)",                  "!",                                    "Perform a logical NOR on a boolean value."),
            new ExElement(eExType.Operators,    "Equal (==)",                       "==",                                   "Determine if two boolean values are equal."),
            new ExElement(eExType.Operators,    "Not Equal (!=)",                   "!=",                                   "Determine if two boolean values are not equal."),
            new ExElement(eExType.Operators,    "Conditional (? :)",                "<condition> ? <expression1> : <expression2>", "Return <expression1> if <condition> is true, else <expression2>"),
            new ExElement(eExType.Functions,    "IsIBAN()",                         "IsIBAN(<string>)",                     "Return True if <string> is a valid International Bank Account Number (IBAN)."),
            new ExElement(eExType.Functions,    "IsNull()",                         "IsNull(<expression>)",                 "Return True if <expression> is NULL.")
        };

        /// <summary>
        /// Catalog entries for the date/time category: six comparison operators followed by the
        /// date functions. In the syntax for DateAdd, DateDiff and DatePart, the leading
        /// &lt;string&gt; names a date part, and DatePartList lists the names that map to eDatePart
        /// values, such as YY or QQ. GetDate() and GetUTCDate() show an empty argument list,
        /// matching the zero count their FUNCTION rows carry in FunctionList.
        /// </summary>
        protected static ExElement[] DateTimeElements = new ExElement[]
        {    
            new ExElement(eExType.Operators,    "Equal (==)",                       "==",                                   "Determine if two date/times are equal."),
            new ExElement(eExType.Operators,    "Not Equal (!=)",                   "!=",                                   "Determine if two date/times are not equal."),
            new ExElement(eExType.Operators,    "Greater (>)",                      ">",                                    "Determine if one date/time is greater than the second."),
            new ExElement(eExType.Operators,    "Greater or Equal (>=)",            ">=",                                   "Determine if one date/time is greater than or equal to the second."),
            new ExElement(eExType.Operators,    "Less (<)",                         "<",                                    "Determine if one date/time is less than the second."),
            new ExElement(eExType.Operators,    "Less or Equal (<=)",               "<=",                                   "Determine if one date/time is less than or equal to the second."),
            new ExElement(eExType.Functions,    "DateAdd()",                        "DateAdd(<string>,<number>,<datetime>)", "Adds <number> of date parts indicated in <string> to <datetime>."),
            new ExElement(eExType.Functions,    "DateDiff()",                       "DateDiff(<string>,<datetime1>,<datetime2>)", "Return the number of date parts indicated in <string> between start <datetime1> and end <datetime2>."),
            new ExElement(eExType.Functions,    "DatePart()",                       "DatePart(<string>,<datetime>)",        "Return <datetime>'s specific date part indicated in <string>."),
            new ExElement(eExType.Functions,    "Day()",                            "Day(<datetime>)",                      "Return the day of <datetime>."),
            new ExElement(eExType.Functions,    "GetDate()",                        "GetDate()",                            "Return the current date/time."),
            new ExElement(eExType.Functions,    "GetUTCDate()",                     "GetUTCDate()",                         "Return the current date/time in UTC."),
            new ExElement(eExType.Functions,    "Month()",                          "Month(<datetime>)",                    "Return the month of <datetime>."),
            new ExElement(eExType.Functions,    "Year()",                           "Year(<datetime>)",                     "Return the year of <datetime>.")
        };

        /// <summary>
        /// Catalog entries that do not fit one data type: the conditional operator, IsNull() and
        /// Null(). They are kept apart from the typed lists above, although Conditional and
        /// IsNull() also appear in BooleanElements. Null() takes a string argument, and
        /// FunctionList gives NULL( a count of one to match.
        /// </summary>
        protected static ExElement[] MiscellaneousElements = new ExElement[]
        {    
            new ExElement(eExType.Operators,    "Conditional (? :)",                "<condition> ? <expression1> : <expression2>", "Return <expression1> if <condition> is true, else <expression2>"),
            new ExElement(eExType.Functions,    "IsNull()",                         "IsNull(<expression>)",                 "Return True if <expression> is NULL."),
            new ExElement(eExType.Functions,    "Null()",                           "Null(<string>)",                       "Return a NULL value of the DataType specified in <string.")
        };

        /// <summary>
        /// Catalog entries for casts, all of kind Other, each with the full syntax template. The
        /// parameterized forms show what follows the bare token stored in CastList:
        /// (DT_STR,&lt;len&gt;,&lt;codepage&gt;) after (DT_STR, (DT_WSTR,&lt;len&gt;) after
        /// (DT_WSTR, (DT_TEXT,&lt;codepage&gt;) after (DT_TEXT, (DT_DECIMAL,&lt;scale&gt;) after
        /// (DT_DECIMAL, and (DT_NUMERIC,&lt;precision&gt;,&lt;scale&gt;) after (DT_NUMERIC. The
        /// same 26 type names appear in CastList, but in a different order, grouped here as
        /// strings, integers, floating point, fixed point, boolean and date/time.
        /// </summary>
        protected static ExElement[] CastElements = new ExElement[]
        {
            new ExElement(eExType.Other,        "(DT_STR)",                         "(DT_STR,<len>,<codepage>)<expression>", "Convert <expression> to a ANSI/MBCS string of maximum length <len> using code page <codepage>."),
            new ExElement(eExType.Other,        "(DT_WSTR)",                        "(DT_WSTR,<len>)<expression>",          "Convert <expression> to a Unicode string of maximum length <len>."),
            new ExElement(eExType.Other,        "(DT_TEXT)",                        "(DT_TEXT,<codepage>)<expression>",     "Convert <expression> to a ANSI/MBCS string using code page <codepage>."),
            new ExElement(eExType.Other,        "(DT_NTEXT)",                       "(DT_NTEXT)<expression>",               "Convert <expression> to a Unicode string."),
            new ExElement(eExType.Other,        "(DT_I1)",                          "(DT_I1)<expression>",                  "Convert <expression> to an 8-bit signed integer."),    
            new ExElement(eExType.Other,        "(DT_I2)",                          "(DT_I2)<expression>",                  "Convert <expression> to a 16-bit signed integer."),    
            new ExElement(eExType.Other,        "(DT_I4)",                          "(DT_I4)<expression>",                  "Convert <expression> to a 32-bit signed integer."),    
            new ExElement(eExType.Other,        "(DT_I8)",                          "(DT_I8)<expression>",                  "Convert <expression> to a 64-bit signed integer."),    
            new ExElement(eExType.Other,        "(DT_UI1)",                         "(DT_UI1)<expression>",                 "Convert <expression> to an 8-bit unsigned integer."),    
            new ExElement(eExType.Other,        "(DT_UI2)",                         "(DT_UI2)<expression>",                 "Convert <expression> to a 16-bit unsigned integer."),    
            new ExElement(eExType.Other,        "(DT_UI4)",                         "(DT_UI4)<expression>",                 "Convert <expression> to a 32-bit unsigned integer."),    
            new ExElement(eExType.Other,        "(DT_UI8)",                         "(DT_UI8)<expression>",                 "Convert <expression> to a 64-bit unsigned integer."),    
            new ExElement(eExType.Other,        "(DT_R4)",                          "(DT_R4)<expression>",                  "Convert <expression> to a single-precision (32-bit) floating point number."),    
            new ExElement(eExType.Other,        "(DT_R8)",                          "(DT_R8)<expression>",                  "Convert <expression> to a double-precision (64-bit) floating point number."),    
            new ExElement(eExType.Other,        "(DT_CY)",                          "(DT_CY)<expression>",                  "Convert <expression> to a fixed-point decimal with a scale of 4."),    
            new ExElement(eExType.Other,        "(DT_DECIMAL)",                     "(DT_DECIMAL,<scale>)<expression>",     "Convert <expression> to a fixed-point decimal with a scale of <scale>."),    
            new ExElement(eExType.Other,        "(DT_NUMERIC)",                     "(DT_NUMERIC,<precision>,<scale>)<expression>", "Convert <expression> to a fixed-point decimal with a precision of <precision> and scale of <scale>."),    
            new ExElement(eExType.Other,        "(DT_BOOL)",                        "(DT_BOOL)<expression>",                "Convert <expression> to a boolean value."),    
            new ExElement(eExType.Other,        "(DT_DATE)",                        "(DT_DATE)<expression>",                "Convert <expression> to a date/Time."),    
            new ExElement(eExType.Other,        "(DT_DBDATE)",                      "(DT_DBDATE)<expression>",              "Convert <expression> to a date."),    
            new ExElement(eExType.Other,        "(DT_DBTIME)",                      "(DT_DBTIME)<expression>",              "Convert <expression> to a time."),    
            new ExElement(eExType.Other,        "(DT_DBTIME2)",                     "(DT_DBTIME2)<expression>",             "Convert <expression> to a time."),    
            new ExElement(eExType.Other,        "(DT_DBTIMESTAMP)",                 "(DT_DBTIMESTAMP)<expression>",         "Convert <expression> to a timestamp."),    
            new ExElement(eExType.Other,        "(DT_DBTIMESTAMP2)",                "(DT_DBTIMESTAMP2)<expression>",        "Convert <expression> to a timestamp."),    
            new ExElement(eExType.Other,        "(DT_DBTIMESTAMPOFFSET)",           "(DT_DBTIMESTAMPOFFSET)<expression>",   "Convert <expression> to a timestamp offset."),    
            new ExElement(eExType.Other,        "(DT_FILETIME)",                    "(DT_FILETIME)<expression>",            "Convert <expression> to a filetime.")
        };
    }
}
