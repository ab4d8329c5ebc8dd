/*
 * Exposes to COM an event record: name, source, agency id and operation, a ResultatScenario
 * payload and an ErreurMoneo error. EvenementMoneorHandler returns an EvenementMoneoEventArgs
 * object.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("416D52D5-2F49-4F4E-9506-C794CDA3B854")]
    [ComVisible(true)]
    public interface IEvenementMoneoEventArgs
    {
        string Nom { get; set; }
        string Source { get; set; }
        string IdAgence { get; set; }
        string Operation { get; set; }
        ResultatScenario Data { get; set; }
        ErreurMoneo Erreur { get; set; }
    }
}
