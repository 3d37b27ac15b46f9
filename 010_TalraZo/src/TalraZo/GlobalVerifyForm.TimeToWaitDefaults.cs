/*
 * Adds two static decimal defaults, 25 and 2, to the partial GlobalVerifyForm class.
 */
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Resources;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

using QuadeVik;

namespace TalraZo
{
	public partial class GlobalVerifyForm : MDSSISForm
	{
		private static readonly decimal E_TTW_DEFAULT = 25M;
		private static readonly decimal P_TTW_DEFAULT = 2M;
	}
}
