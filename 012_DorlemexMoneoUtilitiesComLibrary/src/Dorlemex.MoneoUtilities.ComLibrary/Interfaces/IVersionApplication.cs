/*
 * Declares Application and Version as strings, and IResultatGetSystemeParametre returns
 * VersionApplication items one at a time through GetVersionByIndex.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("1E4AA0ED-E818-4047-A657-7D9AB85C8C84")]
    [ComVisible(true)]
    public interface IVersionApplication
    {
        string Application { get; set; }
        string Version { get; set; }
    }
}
