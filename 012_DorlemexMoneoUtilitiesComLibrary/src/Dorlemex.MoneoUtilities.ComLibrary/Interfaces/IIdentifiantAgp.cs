/*
 * Holds an identifier and password pair as two read-write strings for COM callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("75C99C94-21A9-42DC-800E-50023E341006")]
    public interface IIdentifiantAgp
    {
        string Identifiant { get; set; }
        string MotDePasse { get; set; }
    }
}
