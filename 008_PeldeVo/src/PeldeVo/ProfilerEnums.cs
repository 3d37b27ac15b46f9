using System;

namespace PeldeVo
{
    /// <summary>
    /// What is done with an input column; saved as its flag names ("profile, results"), "none"
    /// when nothing is checked.
    /// </summary>
    [Flags]
    public enum eCheckedColStatus
    {
        none = 0,
        /// <summary>
        /// The values are single bits, so they combine: profile | results is 5 and saves as
        /// "profile, results".
        /// </summary>
        profile = 1,
        passThru = 2,
        results = 4
    }

    /// <summary>
    /// Grid columns of the editor's input grid that show a value with its limit ("50 (20)").
    /// </summary>
    public enum eProfilerColumns
    {
        Length = 6,
        Precision = 7,
        Scale = 8
    }
}

// ProfilerAdvancedForm names this namespace in a using line; the types it uses live in PeldeVo.
namespace PeldeVo.Misc
{
}
