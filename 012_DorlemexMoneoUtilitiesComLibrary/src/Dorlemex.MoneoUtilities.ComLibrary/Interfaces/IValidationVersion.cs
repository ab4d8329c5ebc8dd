/*
 * Declares two settable ints, VersionCourante and ProchaineVersion, and
 * IResultatGetSystemeParametre exposes a read-only ValidationVersion property.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("0DA18431-EF56-4164-B97F-24359AFFB020")]
    [ComVisible(true)]
    public interface IValidationVersion
    {
        int VersionCourante { get; set; }
        int ProchaineVersion { get; set; }
    }
}
