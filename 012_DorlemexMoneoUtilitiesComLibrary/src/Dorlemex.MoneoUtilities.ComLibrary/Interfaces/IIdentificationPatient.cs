/*
 * Wraps a single PatientEdition record, so COM callers can pass patient identification as one
 * object.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("FAD8DAB6-F76C-4134-904D-4F10F2711E27")]
    public interface IIdentificationPatient
    {
        PatientEdition PatientEdition { get; set; }
    }
}
