using System;
using System.Text;

namespace DorriRex
{
    /// <summary>
    /// Double Metaphone phonetic keys (Lawrence Philips' rules) for FuzzyMatchingDoubleMetaphone.
    /// PrimaryKey is the main key, AlternateKey the second reading of the word, or null when the
    /// word has none. Both keys are at most four characters long.
    /// </summary>
    public class DoubleMetaphone
    {
        /// <summary>
        /// Rules may append two letters at once, so a key can pass four inside the loop. Both keys
        /// are cut back after it.
        /// </summary>
        private const int MAX_KEY_LENGTH = 4;

        private string Word;
        /// <summary>
        /// Length and Last count the word without the padding. For an empty word Last is -1.
        /// </summary>
        private int Length;
        private int Last;
        /// <summary>
        /// Set only by the two-sound Add when it gets a non-empty alternate. Without it
        /// AlternateKey stays null, even though Alternate has text.
        /// </summary>
        private bool HasAlternate;
        private StringBuilder Primary = new StringBuilder();
        private StringBuilder Alternate = new StringBuilder();

        public string PrimaryKey;
        public string AlternateKey;

        public DoubleMetaphone(string word_)
        {
            // A null word is read as empty, giving PrimaryKey "" and a null AlternateKey.
            BuildKeys(word_ == null ? "" : word_);
        }

        private void BuildKeys(string word_)
        {
            int current = 0;

            Length = word_.Length;
            Last = Length - 1;
            // Padding lets the rules look past the end of the word without range checks.
            Word = word_.ToUpper() + "     ";

            // skip these when at start of word
            if (StringAt(0, 2, "GN", "KN", "PN", "WR", "PS"))
            {
                // Only the first letter of the pair is dropped, so "KNIGHT" starts at N.
                current++;
            }
            // initial 'X' is pronounced 'Z' e.g. 'Xavier'
            if (Length > 0 && Word[0] == 'X')
            {
                // The X itself is consumed here, so the loop never applies the later X rule to it.
                Add("S");
                current++;
            }

            // Runs while either key is short, so one key can keep growing past four while the
            // other catches up.
            while ((Primary.Length < MAX_KEY_LENGTH || Alternate.Length < MAX_KEY_LENGTH) && current < Length)
            {
                switch (Word[current])
                {
                    case 'A':
                    case 'E':
                    case 'I':
                    case 'O':
                    case 'U':
                    // Vowels after the first letter add nothing, and Y counts as a vowel here.
                    case 'Y':
                        // all initial vowels map to 'A'
                        if (current == 0)
                        {
                            Add("A");
                        }
                        current++;
                        break;

                    case 'B':
                        Add("P");
                        // A doubled letter is one sound: "BB" gives a single P and both letters
                        // are consumed.
                        current += (CharAt(current + 1) == 'B') ? 2 : 1;
                        break;

                    case 'Ç':
                        Add("S");
                        current++;
                        break;

                    case 'C':
                        current = DoC(current);
                        break;

                    case 'D':
                        if (StringAt(current, 2, "DG"))
                        {
                            if (StringAt(current + 2, 1, "I", "E", "Y"))
                            {
                                // e.g. 'edge'
                                Add("J");
                                current += 3;
                            }
                            else
                            {
                                // e.g. 'edgar'
                                Add("TK");
                                current += 2;
                            }
                        }
                        else if (StringAt(current, 2, "DT", "DD"))
                        {
                            Add("T");
                            current += 2;
                        }
                        else
                        {
                            Add("T");
                            current++;
                        }
                        break;

                    case 'F':
                        Add("F");
                        current += (CharAt(current + 1) == 'F') ? 2 : 1;
                        break;

                    case 'G':
                        current = DoG(current);
                        break;

                    case 'H':
                        // only kept when first or between vowels; also takes care of 'HH'
                        if ((current == 0 || IsVowel(current - 1)) && IsVowel(current + 1))
                        {
                            Add("H");
                            current += 2;
                        }
                        else
                        {
                            current++;
                        }
                        break;

                    case 'J':
                        current = DoJ(current);
                        break;

                    case 'K':
                        Add("K");
                        current += (CharAt(current + 1) == 'K') ? 2 : 1;
                        break;

                    case 'L':
                        if (CharAt(current + 1) == 'L')
                        {
                            // spanish e.g. 'cabrillo', 'gallegos'
                            if ((current == Length - 3 && StringAt(current - 1, 4, "ILLO", "ILLA", "ALLE")) ||
                                ((StringAt(Last - 1, 2, "AS", "OS") || StringAt(Last, 1, "A", "O")) && StringAt(current - 1, 4, "ALLE")))
                            {
                                // The blank alternate means the primary gets L while the alternate
                                // gets nothing but still counts as present. For "CABRILLO" (LL at
                                // 5, Length 8) only the primary has L. The break skips the plain L
                                // below.
                                Add("L", " ");
                                current += 2;
                                break;
                            }
                            // A plain LL is consumed as one L.
                            current += 2;
                        }
                        else
                        {
                            current++;
                        }
                        Add("L");
                        break;

                    case 'M':
                        // e.g. 'dumb', 'thumb'
                        if ((StringAt(current - 1, 3, "UMB") && (current + 1 == Last || StringAt(current + 2, 2, "ER"))) || CharAt(current + 1) == 'M')
                        {
                            current += 2;
                        }
                        else
                        {
                            current++;
                        }
                        Add("M");
                        break;

                    case 'N':
                        Add("N");
                        current += (CharAt(current + 1) == 'N') ? 2 : 1;
                        break;

                    case 'Ñ':
                        Add("N");
                        current++;
                        break;

                    case 'P':
                        if (CharAt(current + 1) == 'H')
                        {
                            Add("F");
                            current += 2;
                            break;
                        }
                        // also account for "campbell", "raspberry"
                        current += StringAt(current + 1, 1, "P", "B") ? 2 : 1;
                        Add("P");
                        break;

                    case 'Q':
                        Add("K");
                        current += (CharAt(current + 1) == 'Q') ? 2 : 1;
                        break;

                    case 'R':
                        // french e.g. 'rogier', but not 'hochmeier'
                        if (current == Last && !SlavoGermanic() && StringAt(current - 2, 2, "IE") && !StringAt(current - 4, 2, "ME", "MA"))
                        {
                            // In "ROGIER" the final R goes only to the alternate key, and
                            // HasAlternate is set.
                            Add("", "R");
                        }
                        else
                        {
                            Add("R");
                        }
                        current += (CharAt(current + 1) == 'R') ? 2 : 1;
                        break;

                    case 'S':
                        current = DoS(current);
                        break;

                    case 'T':
                        current = DoT(current);
                        break;

                    case 'V':
                        Add("F");
                        current += (CharAt(current + 1) == 'V') ? 2 : 1;
                        break;

                    case 'W':
                        current = DoW(current);
                        break;

                    case 'X':
                        // french e.g. 'breaux'
                        if (!(current == Last && (StringAt(current - 3, 3, "IAU", "EAU") || StringAt(current - 2, 2, "AU", "OU"))))
                        {
                            Add("KS");
                        }
                        // A following C or X is consumed together with this X.
                        current += StringAt(current + 1, 1, "C", "X") ? 2 : 1;
                        break;

                    case 'Z':
                        // chinese pinyin e.g. 'zhao'
                        if (CharAt(current + 1) == 'H')
                        {
                            Add("J");
                            current += 2;
                            break;
                        }
                        if (StringAt(current + 1, 2, "ZO", "ZI", "ZA") || (SlavoGermanic() && current > 0 && CharAt(current - 1) != 'T'))
                        {
                            Add("S", "TS");
                        }
                        else
                        {
                            Add("S");
                        }
                        current += (CharAt(current + 1) == 'Z') ? 2 : 1;
                        break;

                    default:
                        current++;
                        break;
                }
            }

            // Trims the overflow, so a primary of five letters keeps its first four.
            PrimaryKey = Primary.Length > MAX_KEY_LENGTH ? Primary.ToString(0, MAX_KEY_LENGTH) : Primary.ToString();
            AlternateKey = null;
            if (HasAlternate)
            {
                // The alternate is trimmed the same way, and it is reported only when HasAlternate
                // was set.
                AlternateKey = Alternate.Length > MAX_KEY_LENGTH ? Alternate.ToString(0, MAX_KEY_LENGTH) : Alternate.ToString();
            }
        }

        private int DoC(int current_)
        {
            // various germanic
            if (current_ > 1 && !IsVowel(current_ - 2) && StringAt(current_ - 1, 3, "ACH") &&
                CharAt(current_ + 2) != 'I' && (CharAt(current_ + 2) != 'E' || StringAt(current_ - 2, 6, "BACHER", "MACHER")))
            {
                Add("K");
                // Returns past the H of ACH, so that H is not read as its own letter.
                return current_ + 2;
            }
            // special case 'caesar'
            if (current_ == 0 && StringAt(current_, 6, "CAESAR"))
            {
                Add("S");
                // Also skips the A of "CAESAR". The E that follows is a later vowel and adds
                // nothing.
                return current_ + 2;
            }
            // italian 'chianti'
            if (StringAt(current_, 4, "CHIA"))
            {
                Add("K");
                return current_ + 2;
            }
            if (StringAt(current_, 2, "CH"))
            {
                // find 'michael'
                if (current_ > 0 && StringAt(current_, 4, "CHAE"))
                {
                    Add("K", "X");
                    return current_ + 2;
                }
                // greek roots e.g. 'chemistry', 'chorus'
                if (current_ == 0 && (StringAt(current_ + 1, 5, "HARAC", "HARIS") || StringAt(current_ + 1, 3, "HOR", "HYM", "HIA", "HEM")) && !StringAt(0, 5, "CHORE"))
                {
                    Add("K");
                    return current_ + 2;
                }
                // germanic, greek, or otherwise 'ch' for 'kh' sound
                if (StringAt(0, 4, "VAN ", "VON ") || StringAt(0, 3, "SCH") ||
                    // 'architect' but not 'arch', 'orchestra', 'orchid'
                    StringAt(current_ - 2, 6, "ORCHES", "ARCHIT", "ORCHID") ||
                    StringAt(current_ + 2, 1, "T", "S") ||
                    // e.g. 'wachtler', 'wechsler', but not 'tichner'
                    ((StringAt(current_ - 1, 1, "A", "O", "U", "E") || current_ == 0) &&
                     StringAt(current_ + 2, 1, "L", "R", "N", "M", "B", "H", "F", "V", "W", " ")))
                {
                    Add("K");
                }
                else if (current_ > 0)
                {
                    // e.g. 'McHugh'
                    if (StringAt(0, 2, "MC"))
                    {
                        Add("K");
                    }
                    else
                    {
                        Add("X", "K");
                    }
                }
                else
                {
                    Add("X");
                }
                return current_ + 2;
            }
            // e.g. 'czerny'
            if (StringAt(current_, 2, "CZ") && !StringAt(current_ - 2, 4, "WICZ"))
            {
                // The WICZ test looks two letters back. StringAt gives false when that would start
                // before the word.
                Add("S", "X");
                return current_ + 2;
            }
            // e.g. 'focaccia'
            if (StringAt(current_ + 1, 3, "CIA"))
            {
                Add("X");
                return current_ + 3;
            }
            // double 'C', but not if e.g. 'McClellan'
            if (StringAt(current_, 2, "CC") && !(current_ == 1 && CharAt(0) == 'M'))
            {
                // 'bellocchio' but not 'bacchus'
                if (StringAt(current_ + 2, 1, "I", "E", "H") && !StringAt(current_ + 2, 2, "HU"))
                {
                    // 'accident', 'accede', 'succeed'
                    if ((current_ == 1 && CharAt(current_ - 1) == 'A') || StringAt(current_ - 1, 5, "UCCEE", "UCCES"))
                    {
                        // "ACCIDENT" qualifies through current_ == 1 after A, and "SUCCEED"
                        // through UCCEE.
                        Add("KS");
                    }
                    else
                    {
                        // 'bacci', 'bertucci', other italian
                        Add("X");
                    }
                    // Consumes both Cs and the letter after them.
                    return current_ + 3;
                }
                // Pierce's rule
                Add("K");
                return current_ + 2;
            }
            if (StringAt(current_, 2, "CK", "CG", "CQ"))
            {
                Add("K");
                return current_ + 2;
            }
            if (StringAt(current_, 2, "CI", "CE", "CY"))
            {
                // italian vs. english
                if (StringAt(current_, 3, "CIO", "CIE", "CIA"))
                {
                    Add("S", "X");
                }
                else
                {
                    Add("S");
                }
                return current_ + 2;
            }
            Add("K");
            // names such as 'mac caffrey', 'mac gregor'
            if (StringAt(current_ + 1, 2, " C", " Q", " G"))
            {
                // Skips the blank and the next word's C, Q or G, which this K already stands for,
                // as in "MAC CAFFREY".
                return current_ + 3;
            }
            // A following C, K or Q is absorbed, except a C that begins CE or CI, which is sounded
            // on its own.
            if (StringAt(current_ + 1, 1, "C", "K", "Q") && !StringAt(current_ + 1, 2, "CE", "CI"))
            {
                return current_ + 2;
            }
            return current_ + 1;
        }

        private int DoG(int current_)
        {
            if (CharAt(current_ + 1) == 'H')
            {
                if (current_ > 0 && !IsVowel(current_ - 1))
                {
                    Add("K");
                    return current_ + 2;
                }
                // 'ghislane', 'ghiradelli'
                if (current_ == 0)
                {
                    // A word-initial GH gives J before I, as in "GHISLANE", and K otherwise. The H
                    // is consumed.
                    Add(CharAt(current_ + 2) == 'I' ? "J" : "K");
                    return current_ + 2;
                }
                // Parker's rule, e.g. 'hugh', 'bough', 'broughton'
                if ((current_ > 1 && StringAt(current_ - 2, 1, "B", "H", "D")) ||
                    (current_ > 2 && StringAt(current_ - 3, 1, "B", "H", "D")) ||
                    (current_ > 3 && StringAt(current_ - 4, 1, "B", "H")))
                {
                    // A silent GH adds nothing and consumes both letters, as in "HUGH" where H
                    // sits two places back.
                    return current_ + 2;
                }
                // e.g. 'laugh', 'McLaughlin', 'cough', 'gough', 'rough', 'tough'
                if (current_ > 2 && CharAt(current_ - 1) == 'U' && StringAt(current_ - 3, 1, "C", "G", "L", "R", "T"))
                {
                    // In "LAUGH" G is at 3, U at 2 and L at 0, which gives F.
                    Add("F");
                }
                else if (current_ > 0 && CharAt(current_ - 1) != 'I')
                {
                    Add("K");
                }
                return current_ + 2;
            }
            if (CharAt(current_ + 1) == 'N')
            {
                if (current_ == 1 && IsVowel(0) && !SlavoGermanic())
                {
                    // For "AGNES" the primary reads KN and the alternate N.
                    Add("KN", "N");
                }
                else if (!StringAt(current_ + 2, 2, "EY") && CharAt(current_ + 1) != 'Y' && !SlavoGermanic())
                {
                    // not e.g. 'cagney'
                    Add("N", "KN");
                }
                else
                {
                    Add("KN");
                }
                return current_ + 2;
            }
            // 'tagliaro'
            if (StringAt(current_ + 1, 2, "LI") && !SlavoGermanic())
            {
                Add("KL", "L");
                // For "TAGLIARO" the primary gets KL and the alternate L.
                return current_ + 2;
            }
            // -ges-, -gep-, -gel-, -gie- at beginning
            if (current_ == 0 && (CharAt(current_ + 1) == 'Y' || StringAt(current_ + 1, 2, "ES", "EP", "EB", "EL", "EY", "IB", "IL", "IN", "IE", "EI", "ER")))
            {
                Add("K", "J");
                return current_ + 2;
            }
            // -ger-, -gy-
            if ((StringAt(current_ + 1, 2, "ER") || CharAt(current_ + 1) == 'Y') && !StringAt(0, 6, "DANGER", "RANGER", "MANGER") &&
                !StringAt(current_ - 1, 1, "E", "I") && !StringAt(current_ - 1, 3, "RGY", "OGY"))
            {
                Add("K", "J");
                return current_ + 2;
            }
            // italian e.g. 'biaggi'
            if (StringAt(current_ + 1, 1, "E", "I", "Y") || StringAt(current_ - 1, 4, "AGGI", "OGGI"))
            {
                // obvious germanic
                if (StringAt(0, 4, "VAN ", "VON ") || StringAt(0, 3, "SCH") || StringAt(current_ + 1, 2, "ET"))
                {
                    Add("K");
                }
                else if (StringAt(current_ + 1, 4, "IER "))
                {
                    // always soft if french ending
                    Add("J");
                }
                else
                {
                    Add("J", "K");
                }
                return current_ + 2;
            }
            Add("K");
            // GG is one K.
            return current_ + ((CharAt(current_ + 1) == 'G') ? 2 : 1);
        }

        private int DoJ(int current_)
        {
            // obvious spanish, 'jose', 'san jacinto'
            if (StringAt(current_, 4, "JOSE") || StringAt(0, 4, "SAN "))
            {
                if ((current_ == 0 && CharAt(current_ + 4) == ' ') || StringAt(0, 4, "SAN "))
                {
                    Add("H");
                }
                else
                {
                    Add("J", "H");
                }
                // Only the J is consumed. The rest of JOSE or SAN goes through its own rules.
                return current_ + 1;
            }
            if (current_ == 0 && !StringAt(current_, 4, "JOSE"))
            {
                // Yankelovich / Jankelowicz
                Add("J", "A");
            }
            else if (IsVowel(current_ - 1) && !SlavoGermanic() && (CharAt(current_ + 1) == 'A' || CharAt(current_ + 1) == 'O'))
            {
                // spanish pronunciation of e.g. 'bajador'
                Add("J", "H");
            }
            else if (current_ == Last)
            {
                // A final J is dropped from the alternate key.
                Add("J", " ");
            }
            else if (!StringAt(current_ + 1, 1, "L", "T", "K", "S", "N", "M", "B", "Z") && !StringAt(current_ - 1, 1, "S", "K", "L"))
            {
                // When this test fails, J before L, T, K, S, N, M, B or Z, or after S, K or L,
                // adds nothing.
                Add("J");
            }
            // JJ is consumed as one.
            return current_ + ((CharAt(current_ + 1) == 'J') ? 2 : 1);
        }

        private int DoS(int current_)
        {
            // special cases 'island', 'isle', 'carlisle', 'carlysle'
            if (StringAt(current_ - 1, 3, "ISL", "YSL"))
            {
                // The S is silent here and adds nothing.
                return current_ + 1;
            }
            // special case 'sugar-'
            if (current_ == 0 && StringAt(current_, 5, "SUGAR"))
            {
                Add("X", "S");
                return current_ + 1;
            }
            if (StringAt(current_, 2, "SH"))
            {
                // germanic
                Add(StringAt(current_ + 1, 4, "HEIM", "HOEK", "HOLM", "HOLZ") ? "S" : "X");
                return current_ + 2;
            }
            // italian & armenian
            if (StringAt(current_, 3, "SIO", "SIA") || StringAt(current_, 4, "SIAN"))
            {
                if (!SlavoGermanic())
                {
                    Add("S", "X");
                }
                else
                {
                    Add("S");
                }
                return current_ + 3;
            }
            // german & anglicisations, e.g. 'smith' matches 'schmidt', 'snider' matches 'schneider';
            // also -sz- in slavic languages
            if ((current_ == 0 && StringAt(current_ + 1, 1, "M", "N", "L", "W")) || StringAt(current_ + 1, 1, "Z"))
            {
                Add("S", "X");
                // An SZ pair is consumed together. With SM, SN, SL or SW the next letter is left
                // to its own rule.
                return current_ + (StringAt(current_ + 1, 1, "Z") ? 2 : 1);
            }
            if (StringAt(current_, 2, "SC"))
            {
                // Schlesinger's rule
                if (CharAt(current_ + 2) == 'H')
                {
                    // dutch origin, e.g. 'school', 'schooner'
                    if (StringAt(current_ + 3, 2, "OO", "ER", "EN", "UY", "ED", "EM"))
                    {
                        // 'schermerhorn', 'schenker'
                        if (StringAt(current_ + 3, 2, "ER", "EN"))
                        {
                            Add("X", "SK");
                        }
                        else
                        {
                            Add("SK");
                        }
                    }
                    else if (current_ == 0 && !IsVowel(3) && CharAt(3) != 'W')
                    {
                        Add("X", "S");
                    }
                    else
                    {
                        Add("X");
                    }
                    // Consumes S, C and H.
                    return current_ + 3;
                }
                if (StringAt(current_ + 2, 1, "I", "E", "Y"))
                {
                    Add("S");
                }
                else
                {
                    Add("SK");
                }
                return current_ + 3;
            }
            // french e.g. 'resnais', 'artois'
            if (current_ == Last && StringAt(current_ - 2, 2, "AI", "OI"))
            {
                // A final S after AI or OI appears only in the alternate key.
                Add("", "S");
            }
            else
            {
                Add("S");
            }
            // SS or SZ is one S.
            return current_ + (StringAt(current_ + 1, 1, "S", "Z") ? 2 : 1);
        }

        private int DoT(int current_)
        {
            if (StringAt(current_, 4, "TION"))
            {
                Add("X");
                // Consumes TIO, so N is read next. In "NATION", TIO gives X and then N follows.
                return current_ + 3;
            }
            if (StringAt(current_, 3, "TIA", "TCH"))
            {
                Add("X");
                return current_ + 3;
            }
            if (StringAt(current_, 2, "TH") || StringAt(current_, 3, "TTH"))
            {
                // special case 'thomas', 'thames' or germanic
                if (StringAt(current_ + 2, 2, "OM", "AM") || StringAt(0, 4, "VAN ", "VON ") || StringAt(0, 3, "SCH"))
                {
                    Add("T");
                }
                else
                {
                    // 0 is the key letter for the TH sound, and the alternate gets T.
                    Add("0", "T");
                }
                return current_ + 2;
            }
            Add("T");
            // TT or TD is one T.
            return current_ + (StringAt(current_ + 1, 1, "T", "D") ? 2 : 1);
        }

        private int DoW(int current_)
        {
            // can also be in the middle of a word
            if (StringAt(current_, 2, "WR"))
            {
                Add("R");
                return current_ + 2;
            }
            // There is no return here, so an initial W that adds A still goes through the rules
            // below.
            if (current_ == 0 && (IsVowel(current_ + 1) || StringAt(current_, 2, "WH")))
            {
                // Wasserman should match Vasserman; Uomo should match Womo
                if (IsVowel(current_ + 1))
                {
                    Add("A", "F");
                }
                else
                {
                    Add("A");
                }
            }
            // Arnow should match Arnoff
            if ((current_ == Last && IsVowel(current_ - 1)) || StringAt(current_ - 1, 5, "EWSKI", "EWSKY", "OWSKI", "OWSKY") || StringAt(0, 3, "SCH"))
            {
                // The W adds F only to the alternate, so "ARNOW" (W is Last, after O) can meet
                // "ARNOFF".
                Add("", "F");
                return current_ + 1;
            }
            // polish e.g. 'filipowicz'
            if (StringAt(current_, 4, "WICZ", "WITZ"))
            {
                // Consumes all four letters of WICZ or WITZ.
                Add("TS", "FX");
                return current_ + 4;
            }
            return current_ + 1;
        }

        /// <summary>
        /// Adds the same sound to both keys.
        /// </summary>
        private void Add(string main_)
        {
            Primary.Append(main_);
            Alternate.Append(main_);
        }

        /// <summary>
        /// Adds one sound to the primary key and another to the alternate key; a blank alternate
        /// marks that the alternate reading drops the sound.
        /// </summary>
        private void Add(string main_, string alternate_)
        {
            Primary.Append(main_);
            if (alternate_.Length > 0)
            {
                HasAlternate = true;
                // A leading blank marks the alternate as present but adds nothing to it, so
                // Add("L", " ") grows only Primary.
                if (alternate_[0] != ' ')
                {
                    Alternate.Append(alternate_);
                }
            }
            else if (main_.Length > 0 && main_[0] != ' ')
            {
                // An empty alternate means the same sound as main. Add("", "R") appends R to
                // Alternate only, and Add("", "") appends nothing.
                Alternate.Append(main_);
            }
        }

        private char CharAt(int at_)
        {
            // Bounds use the padded Word, so up to five places past the end read a blank and only
            // beyond that '\0'.
            if (at_ < 0 || at_ >= Word.Length)
            {
                return '\0';
            }
            return Word[at_];
        }

        private bool IsVowel(int at_)
        {
            // Bounds use the unpadded Length, so the padding never counts as a vowel.
            if (at_ < 0 || at_ >= Length)
            {
                return false;
            }
            return "AEIOUY".IndexOf(Word[at_]) >= 0;
        }

        private bool SlavoGermanic()
        {
            // Any W or K anywhere counts, as in "KOWALSKI". The whole word is scanned on each
            // call.
            return Word.IndexOf('W') >= 0 || Word.IndexOf('K') >= 0 || Word.IndexOf("CZ", StringComparison.Ordinal) >= 0 || Word.IndexOf("WITZ", StringComparison.Ordinal) >= 0;
        }

        private bool StringAt(int start_, int length_, params string[] values_)
        {
            // A start before the word, or a span past the padding, gives false, so look-behinds at
            // the start never throw.
            if (start_ < 0 || start_ + length_ > Word.Length)
            {
                return false;
            }
            string target = Word.Substring(start_, length_);
            for (int i = 0; i < values_.Length; i++)
            {
                // This is an exact compare against the uppercased word, so every value passed must
                // be uppercase.
                if (values_[i] == target)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
