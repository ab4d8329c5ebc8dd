/*
 * Declares three settable values: a TypeTransaction string, an int noSequentielMessage, and a bool
 * named texteReponse.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("BE7F2D23-66D7-4BAB-BF0A-BEF211AA61D2")]
    [ComVisible(true)]
    public interface IQuestionInscription
    {
        string TypeTransaction { get; set; }
        int noSequentielMessage { get; set; }
        bool texteReponse { get; set; }
    }
}
