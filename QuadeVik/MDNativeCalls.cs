// Written for the shared library: MDNativeCalls is called by 004's forms but is in no folder of
// the first commit. It names the window message constants that the callers send.
namespace QuadeVik
{
	/// <summary>
	/// This class holds constants only and sends no message itself.
	/// </summary>
	public static class MDNativeCalls
	{
		/// <summary>
		/// Edit control message that sets the grey cue text shown while the box is empty.
		/// </summary>
		public const int EM_SETCUEBANNER = 0x1501;
	}
}
