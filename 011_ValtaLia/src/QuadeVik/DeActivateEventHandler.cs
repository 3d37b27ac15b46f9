/*
 * Declares a delegate type for callbacks that take no arguments and return nothing.
 */
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;



namespace QuadeVik
{
    public delegate void DeActivateEventHandler();
}
