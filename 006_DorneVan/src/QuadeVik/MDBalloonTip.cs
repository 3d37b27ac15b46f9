using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.Win32;


namespace QuadeVik
{
    // Delegates...
    public delegate void DeActivateEventHandler();

}
