// Written for the shared library: MDTestIconTypes is called by 010's configuration test form but
// is in no folder of the first commit. The values are the image list indexes the caller uses:
// 0 success, 1 warning, 2 error.
namespace QuadeVik
{
	/// <summary>
	/// Changing a value changes which icon the caller shows.
	/// </summary>
	public enum MDTestIconTypes
	{
		eSuccess = 0,
		eWarning = 1,
		eFail = 2
	}
}
