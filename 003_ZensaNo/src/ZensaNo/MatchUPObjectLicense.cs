namespace ZensaNo
{
    /// <summary>
    /// The community licence the run hands the matchcode engine (through mdLicense.DecryptString)
    /// in the Community and Lite editions. Kept hidden: its encrypted text is not part of the
    /// source.
    /// </summary>
    internal static class MatchUPObjectLicense
    {
        /// <summary>
        /// Being const, the value is compiled into each place that reads it.
        /// </summary>
        public const string License = "";
    }
}
