/*
 * Scores how alike two characters are according to their places on a keyboard, and gives fuzzy
 * string comparers a common base. Subclasses implement Compare for two strings and can override
 * Prepare to reshape input first. The protected helpers give them three-way minimums, a filter
 * that keeps only letters and digits in upper case, and GetCharDistance. GetCharDistance folds
 * both characters to upper case, looks up a fixed 64 by 64 weight table indexed from the space
 * character, and adds a penalty when the two differ in case. The only shared state is that static
 * read-only table, so the helpers need no particular call order and hold no per-instance data.
 */
using System;
using System.Text;

namespace DorriRex
{
    /// <summary>
    /// Abstract base with no instance fields; every helper works only on its arguments and the
    /// static table, so a subclass can call them in any order and from any Compare implementation.
    /// </summary>
    public abstract class FuzzyMatchingCompare
    {
        #region Constants for keyboard matrix weights
        // Source is same as comparison, preference is higher.
        private const double M0 = 0;
        // Difference is in Upper / Lower case.
        private const double S1 = 0.3;
        // Difference is result of using a unintended key to type character.
        private const double K1 = 0.4;
        /// <summary>
        /// K1, K2 and K3 rise toward KX, so a larger table entry marks a less likely slip from one
        /// key to the other.
        /// </summary>
        private const double K2 = 0.6;
        /// <summary>
        /// Every table entry is one of M0, S1, K1, K2, K3 or KX, and GetCharDistance caps its
        /// case-adjusted sum at KX, so character scores stay between 0 and 1.
        /// </summary>
        private const double K3 = 0.8;
        // Comparison is completely different from source, preference least.
        private const double KX = 1;
        #endregion

        #region Keyboard Matrix
        /// <summary>
        /// Row and column are both the uppercased character minus ' ', so index 0 is ' ' and index
        /// 63 is '_'; each row is labelled by a comment, and the columns follow the same order. For
        /// example, 'A' is index 33 and 'S' is index 51. The diagonal holds M0. A letter's row and
        /// column stand for both its cases, because callers fold to upper case before indexing. A
        /// symbol paired with the digit on the same key, such as row '!' and column '1', gets S1,
        /// the same weight as a case change.
        /// </summary>
        private static readonly double[,] KeyboardMatrix =
        {
            //The Key Distance Matrix can not be changes in anyway.
            /* ' ' */
            { M0, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '!' */
            { KX, M0, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K2, KX, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '"' */
            { KX, KX, M0, KX, KX, KX, KX, S1, KX, KX, KX, K3, KX, KX, KX, K2,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K2, KX, KX, K3, K1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K3, K2, KX, K3 },
            /* '#' */
            { KX, K3, KX, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K1, K3, KX, KX, K3, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K3, K3, KX, KX, KX, K2, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '$' */
            { KX, KX, KX, K1, M0, K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, KX, KX, KX, K3, K2, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K2, K3, K3, KX, KX, K3, KX, KX, KX, KX, KX, KX, K3, KX },
            /* '%' */
            { KX, KX, KX, K3, K1, M0, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K2, KX, K2, KX, KX, KX, KX, K3, KX, KX, KX, KX, K1, KX },
            /* '&' */
            { KX, KX, KX, KX, KX, K3, M0, KX, K3, KX, K1, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, K3, K3, K3, K3, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K2, KX, KX, KX, K2, KX, KX, KX, KX, K1, KX },
            /* ''' */
            { KX, KX, S1, KX, KX, KX, KX, M0, KX, KX, KX, KX, KX, K3, K3, K1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K1, KX, K3, KX, K2,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K3, K1, KX, KX },
            /* '(' */
            { KX, KX, KX, KX, KX, KX, K3, KX, M0, K1, K1, KX, KX, KX, KX, KX,
              K2, KX, KX, KX, KX, KX, KX, KX, K2, S1, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K3, K3, K3, KX, KX, K2,
              K3, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3 },
            /* ')' */
            { KX, KX, KX, KX, KX, KX, KX, KX, K1, M0, K3, K3, KX, K2, KX, KX,
              S1, KX, KX, KX, KX, KX, KX, KX, KX, K2, K3, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, K3, K3, KX, KX, K2,
              K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1 },
            /* '*' */
            { KX, KX, KX, KX, KX, KX, K1, KX, K1, K3, M0, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, K3, K2, K3, K3, KX, KX, KX, K3,
              KX, KX, KX, KX, KX, K2, KX, KX, KX, K3, KX, KX, KX, KX, K3, KX },
            /* '+' */
            { KX, KX, K3, KX, KX, KX, KX, KX, KX, K3, KX, M0, KX, K2, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, S1, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, KX, K2, KX, K1 },
            /* ',' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, M0, KX, K1, K3,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, S1, KX, K2, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, K3, K1, K1, K1, K3, K3,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '-' */
            { KX, KX, KX, KX, KX, KX, KX, K3, KX, K2, KX, K2, KX, M0, KX, KX,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, K3, KX, K1, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, K3,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, KX, K3, KX, S1 },
            /* '.' */
            { KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX, KX, K1, KX, M0, K1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K1, K2, KX, S1, K2,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, K1, K3, KX, K3,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX, KX },
            /* '/' */
            { KX, KX, K2, KX, KX, KX, KX, K1, KX, KX, KX, KX, K3, KX, K1, M0,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K1, KX, KX, K2, S1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, K3, KX, KX },
            /* '0' */
            { KX, KX, KX, KX, KX, KX, KX, KX, K2, S1, KX, KX, KX, K1, KX, KX,
              M0, KX, KX, KX, KX, KX, KX, KX, K3, K1, KX, K3, KX, K3, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, K3, K3, KX, KX, K1,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX, K2 },
            /* '1' */
            { KX, S1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K2, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, KX, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '2' */
            { KX, K2, KX, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              S1, K3, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, KX, K3, KX, KX, KX, K1, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '3' */
            { KX, KX, KX, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K1, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K2, K3, KX, KX, K3, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K3, K3, KX, KX, KX, K1, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '4' */
            { KX, KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K1, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, K3, K3, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '5' */
            { KX, KX, KX, KX, K2, S1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, K3, K1, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, KX, K1, KX, KX, KX, KX, K3, KX, KX, KX, KX, K2, KX },
            /* '6' */
            { KX, KX, KX, KX, KX, K2, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K1, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, KX, K1, K3, KX, KX, KX, K1, KX, KX, KX, KX, S1, KX },
            /* '7' */
            { KX, KX, KX, KX, KX, KX, S1, KX, KX, KX, K2, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, K3, K1, M0, K1, K3, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, K3, K3, K3, K3, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K1, KX, KX, KX, K1, KX, KX, KX, KX, K2, KX },
            /* '8' */
            { KX, KX, KX, KX, KX, KX, K2, KX, K2, KX, S1, KX, KX, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, K3, K1, M0, K1, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, K3, K1, K3, K3, KX, KX, KX, K3,
              KX, KX, KX, KX, KX, K1, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX },
            /* '9' */
            { KX, KX, KX, KX, KX, KX, KX, KX, S1, K2, K2, KX, KX, K3, KX, KX,
              K1, KX, KX, KX, KX, KX, KX, K3, K1, M0, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K3, K3, K3, KX, KX, K1,
              K3, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* ':' */
            { KX, KX, K1, KX, KX, KX, KX, K2, KX, K3, KX, K3, KX, KX, K2, K2,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, M0, S1, K3, KX, K1, K1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, K2, KX, KX, K3,
              K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, KX, KX, KX, K3 },
            /* ';' */
            { KX, KX, K2, KX, KX, KX, KX, K1, KX, KX, KX, KX, K3, K3, K1, K1,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, S1, M0, KX, K3, K2, K2,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, K1, KX, KX, K3,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, KX, K3, KX, KX },
            /* '<' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, S1, KX, K2, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, M0, KX, K1, K3,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, K3, K1, K2, K2, K3, K3,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '=' */
            { KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX, S1, KX, K1, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, M0, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K3, K1, KX, K2 },
            /* '>' */
            { KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, KX, S1, K2,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K2, K1, KX, M0, K1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K2, K3, KX, K3,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '?' */
            { KX, KX, K1, KX, KX, KX, KX, K2, KX, KX, KX, KX, KX, KX, K2, S1,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K2, K3, KX, K1, M0,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* '@' */
            { KX, K1, KX, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              M0, K3, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K2, KX, K3, KX, KX, KX, K2, KX, KX, KX, KX, KX, KX, KX, KX },
            /* 'A' */
            { KX, K3, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, M0, KX, KX, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, KX, K1, KX, KX, KX, K1, K3, KX, K1, KX, KX, KX, KX, KX },
            /* 'B' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, M0, K3, KX, KX, K3, K1, K1, KX, K3, KX, KX, K3, K1, KX,
              KX, KX, KX, KX, K3, K3, K1, KX, KX, K3, KX, KX, KX, KX, KX, KX },
            /* 'C' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, M0, K1, K3, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K3, K3, KX, K1, KX, K1, KX, K3, KX, KX, KX, KX, KX },
            /* 'D' */
            { KX, KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, KX, K1, M0, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, K1, K3, KX, K3, K3, K1, KX, K3, KX, KX, KX, KX, KX },
            /* 'E' */
            { KX, KX, KX, K2, K2, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, K3, KX, K3, K1, M0, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K1, K1, K3, KX, KX, K1, K3, KX, K3, KX, KX, KX, KX, KX },
            /* 'F' */
            { KX, KX, KX, KX, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, K3, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K1, K1, K3, M0, K1, K3, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, K3, K1, KX, K1, KX, K3, K3, KX, KX, KX, KX, K3, KX },
            /* 'G' */
            { KX, KX, KX, KX, KX, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, K3, K3, KX, K1, M0, K1, KX, K3, KX, KX, KX, K3, KX,
              KX, KX, K3, KX, K1, K3, K1, KX, KX, K1, KX, KX, KX, KX, K3, KX },
            /* 'H' */
            { KX, KX, KX, KX, KX, KX, K3, KX, KX, KX, K3, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, KX, KX, KX, K3, K1, M0, K3, K1, K3, KX, K3, K1, KX,
              KX, KX, KX, KX, K3, K1, K3, KX, KX, K1, KX, KX, KX, KX, K3, KX },
            /* 'I' */
            { KX, KX, KX, KX, KX, KX, K3, KX, K2, K3, K2, KX, K3, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, K3, K1, K1, KX, KX, K3, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, K3, M0, K1, K1, K3, K3, K3, K1,
              K3, KX, KX, KX, KX, K1, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX },
            /* 'J' */
            { KX, KX, KX, KX, KX, KX, K3, KX, K3, KX, K3, KX, K3, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, K3, K3, K3, KX, KX, K3, KX, KX, KX,
              KX, KX, K3, KX, KX, KX, KX, K3, K1, K1, M0, K1, K3, K1, K1, K3,
              KX, KX, KX, KX, KX, K1, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX },
            /* 'K' */
            { KX, KX, KX, KX, KX, KX, KX, KX, K3, K3, K3, KX, K1, KX, K3, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, K3, K3, K3, K3, K1, KX, K2, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, K3, K1, K1, M0, K1, K1, K3, K1,
              K3, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* 'L' */
            { KX, KX, K3, KX, KX, KX, KX, K3, K3, K3, KX, KX, K1, K3, K1, K3,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, K3, K2, K1, K2, KX, K2, K3,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, K3, K1, M0, K3, KX, K1,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX, K3 },
            /* 'M' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, KX, K3, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, KX, K3, KX,
              KX, KX, K3, KX, KX, KX, KX, KX, K3, K3, K1, K1, K3, M0, K1, K3,
              KX, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX },
            /* 'N' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, KX,
              KX, KX, K1, KX, KX, KX, KX, K3, K1, K3, K1, K3, KX, K1, M0, KX,
              KX, KX, KX, KX, KX, K3, K3, KX, KX, K3, KX, KX, KX, KX, KX, KX },
            /* 'O' */
            { KX, KX, KX, KX, KX, KX, KX, KX, K2, K2, K3, KX, K3, K3, K3, KX,
              K1, KX, KX, KX, KX, KX, KX, KX, K3, K1, K3, K3, K3, KX, K3, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K3, K1, K1, K3, KX, M0,
              K1, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, K3, KX, KX, KX, K3 },
            /* 'P' */
            { KX, KX, K3, KX, KX, KX, KX, K3, K3, K2, KX, K3, K3, K1, K3, K3,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, K1, K2, K1, K3, K3, K3, K3,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, K3, K1, KX, KX, K1,
              M0, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, KX, K3, KX, K2 },
            /* 'Q' */
            { KX, K2, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K2, K1, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, M0, KX, K3, KX, KX, KX, K1, KX, KX, K3, KX, KX, KX, KX, KX },
            /* 'R' */
            { KX, KX, KX, K3, K2, K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, K3, K1, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, M0, K3, K1, KX, K3, K3, K3, K3, KX, KX, KX, KX, K3, KX },
            /* 'S' */
            { KX, KX, KX, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, K1, KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K3, M0, KX, KX, KX, K1, K1, KX, K1, KX, KX, KX, KX, KX },
            /* 'T' */
            { KX, KX, KX, KX, K3, K2, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K3, K3, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, KX, M0, K3, K3, KX, KX, K1, KX, KX, KX, KX, K2, KX },
            /* 'U' */
            { KX, KX, KX, KX, KX, KX, K2, KX, K3, KX, K2, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, KX, KX, KX, KX, K3, K1, K1, K1, K3, KX, K3, K3, K3,
              KX, KX, KX, KX, K3, M0, KX, KX, KX, K1, KX, KX, KX, KX, K3, KX },
            /* 'V' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K1, K1, K3, KX, K1, K1, K3, KX, KX, KX, KX, KX, K3, KX,
              KX, KX, K3, KX, K3, KX, M0, KX, K3, K3, KX, KX, KX, KX, KX, KX },
            /* 'W' */
            { KX, K3, KX, K2, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K2, K1, KX, KX, K3, K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, K3, K1, KX, KX, KX, M0, K3, KX, K3, KX, KX, KX, KX, KX },
            /* 'X' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, KX, K1, K1, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, K1, KX, KX, K3, K3, M0, KX, K1, KX, KX, KX, KX, KX },
            /* 'Y' */
            { KX, KX, KX, KX, KX, K3, K2, KX, KX, KX, K3, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, K3, K1, K1, K3, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, KX, KX, KX, K3, K1, K1, K3, K3, KX, KX, KX, K3, KX,
              KX, KX, K3, KX, K1, K1, K3, KX, KX, M0, KX, KX, KX, KX, K2, KX },
            /* 'Z' */
            { KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K1, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, K3, KX, K1, KX, KX, KX, K3, K1, KX, M0, KX, KX, KX, KX, KX },
            /* '[' */
            { KX, KX, K2, KX, KX, KX, KX, K1, KX, KX, KX, K2, KX, K1, K3, K3,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, K1, KX, K1, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, K3,
              K1, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, M0, K3, K1, KX, K2 },
            /* '\' */
            { KX, KX, K3, KX, KX, KX, KX, K3, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, M0, K1, KX, KX },
            /* ']' */
            { KX, KX, K2, KX, KX, KX, KX, K1, KX, KX, KX, K2, KX, K3, KX, K3,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, K1, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX,
              K3, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K1, K1, M0, KX, K3 },
            /* '^' */
            { KX, KX, KX, KX, K3, K1, K1, KX, KX, KX, K3, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, K2, S1, K2, KX, KX, KX, KX, KX, KX, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, K3, K3, K3, KX, KX, KX, KX, KX, KX,
              KX, KX, K3, KX, K2, K3, KX, KX, KX, K2, KX, KX, KX, KX, M0, KX },
            /* '_' */
            { KX, KX, K3, KX, KX, KX, KX, KX, K3, K1, KX, K1, KX, S1, KX, KX,
              K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, K2, KX, KX,
              KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K3, KX, KX, K3,
              K2, KX, KX, KX, KX, KX, KX, KX, KX, KX, KX, K2, KX, K3, KX, M0 }
        };
        #endregion

        #region Public Methods
        /// <summary>
        /// Subclasses decide how two strings are scored; the base class only supplies character
        /// weights and helper routines for that work.
        /// </summary>
        public abstract double Compare(String source_, String compare_);

        /// <summary>
        /// Does nothing, because the class keeps no per-instance state to set up.
        /// </summary>
        public FuzzyMatchingCompare() { }

        /// <summary>
        /// Hook for a subclass to normalise a value before comparing; by default the input is
        /// passed through as it is.
        /// </summary>
        public virtual String Prepare(String value_)
        {
            // The same reference comes back, so null stays null here.
            return value_;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Returns the smallest of three integers; the checks run in order, so on a tie the earlier
        /// argument is returned, which cannot matter for integers.
        /// </summary>
        protected int Minimum(int var1_, int var2_, int var3_)
        {
            // The first argument wins only if it is no larger than both others, for example (1, 3,
            // 2) returns 1.
            if ((var1_ <= var2_) && (var1_ <= var3_))
            {
                return var1_;
            }

            // Reached when the first argument is not the minimum; for (4, 2, 3) the second wins
            // with 2.
            if ((var2_ <= var1_) && (var2_ <= var3_))
            {
                return var2_;
            }

            // Only reached when neither earlier test held, so the third argument is the strict
            // minimum, for example (5, 4, 1) gives 1.
            return var3_;
        }

        /// <summary>
        /// Double version of the same three-way minimum, with the same order of checks and the same
        /// handling of ties.
        /// </summary>
        protected Double Minimum(Double var1_, Double var2_, Double var3_)
        {
            if ((var1_ <= var2_) && (var1_ <= var3_))
            {
                return var1_;
            }

            // If any argument is NaN, its comparisons are false, and the method can fall through
            // to the last line. For example, (NaN, 1, 2) skips both tests and returns 2.
            if ((var2_ <= var1_) && (var2_ <= var3_))
            {
                return var2_;
            }

            // Reached when neither of the first two arguments was no larger than both others; this
            // includes the NaN cases above.
            return var3_;
        }

        /// <summary>
        /// Despite its name, this drops every character that is not a letter or digit, punctuation
        /// included, and upper-cases the characters it keeps. For example, "a-b 1" becomes "AB1".
        /// An empty string gives an empty builder. A null argument fails at value_.Length before
        /// anything is built. A builder is returned so the caller can keep editing it.
        /// </summary>
        protected StringBuilder RemoveWhiteSpace(String value_)
        {
            StringBuilder temp = new StringBuilder();

            // Walks the string one UTF-16 char at a time, so each half of a surrogate pair is
            // tested separately by Char.IsLetterOrDigit.
            for (int i = 0; i < value_.Length; i++)
            {
                // Char.IsLetterOrDigit accepts Unicode letters and digits, not only ASCII, so
                // accented letters pass this filter.
                if (Char.IsLetterOrDigit(value_[i]))
                {
                    // String.ToUpper uses the current culture, so the case mapping of kept letters
                    // depends on the thread's culture.
                    temp.Append(value_[i].ToString().ToUpper());
                }

            }
            // Nothing is trimmed or reordered beyond the filter above; the builder holds the kept
            // characters in their original order.
            return temp;
        }

        /// <summary>
        /// Gives a weight from 0 (same key, same case) to 1 (unrelated keys) for typing charY_ when
        /// charX_ was meant. It works in three steps: a range check, a table lookup on the
        /// uppercased characters, and a case penalty. For example, 'a' against 's' gives row 33,
        /// column 51, K1, so 0.4. 'a' against 'S' gives 0.4 + 0.3 = 0.7. 'a' against 'A' gives M0 +
        /// S1 = 0.3.
        /// </summary>
        protected Double GetCharDistance(Char charX_, Char charY_)
        {
            // The band ' ' through '_' is exactly 64 characters, matching the table's size, so
            // this check keeps both indices below in range. Lowercase letters upper-case into the
            // band. Control characters such as tab, characters from '`' upward such as '{', and
            // most non-ASCII characters fall outside it.
            if ((Char.ToUpper(charX_) < ' ') || (Char.ToUpper(charX_) >= '`') || (Char.ToUpper(charY_) < ' ') || (Char.ToUpper(charY_) >= '`'))
            {
                // A character outside the table's band gets the largest weight without a lookup,
                // whatever the other character is.
                return KX;
            }

            // Upper-casing both characters makes a letter's two cases share one row and column,
            // for example 'q' and 'Q' both use index 49.
            Double score = KeyboardMatrix[Char.ToUpper(charX_) - ' ', Char.ToUpper(charY_) - ' '];

            // Case penalty applies only when one character is a lowercase letter and the other an
            // uppercase letter; symbols are neither, so '1' against '!' keeps the table's S1
            // without extra penalty.
            if ((Char.IsLower(charX_) && Char.IsUpper(charY_)) || (Char.IsLower(charY_) && Char.IsUpper(charX_)))
            {
                // Adding S1 could push a KX entry past 1, so the sum is capped. For example, 'a'
                // against 'B' reads KX from row 33, column 34, and returns min(1, 1.3) = 1.
                return Math.Min(KX, S1 + score);
            }

            // No case difference means the table weight is used as it stands, for example 0 for
            // 'e' against 'e' and K1 for 'e' against 'r'.
            return score;
        }
        #endregion
    }
}
