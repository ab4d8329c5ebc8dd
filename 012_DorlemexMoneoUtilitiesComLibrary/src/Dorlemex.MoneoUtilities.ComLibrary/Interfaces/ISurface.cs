/*
 * Declares a single settable string Id, and the interface has no other members.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("EE68BDB2-1967-461C-A476-3FFE1F8961E2")]
    [ComVisible(true)]
    public interface ISurface
    {
        string Id { get; set; }
    }
}
