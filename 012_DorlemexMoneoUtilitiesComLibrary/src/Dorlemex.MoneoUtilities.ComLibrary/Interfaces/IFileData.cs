/*
 * Carries a file's raw contents as a read-write byte array on a COM-visible interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("80FD86A7-AB08-4CCC-AE98-EABFDB207F9A")]
    public interface IFileData
    {
        byte[] Data { get; set; }
    }
}
