/*
 * Describes an uploaded file to COM callers through three strings: the encoding name, the MIME
 * type and the file name.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("1419A323-DABB-4D60-B15E-ED3D4F165CC3")]
    public interface IFichierTeleverse
    {
        string Encoding { get; set; }
        string Mimetype { get; set; }
        string Name { get; set; }
    }
}
