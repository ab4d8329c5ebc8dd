/*
 * Defines one detail entry as a TypeTransaction, a Success flag and a MessageTraitementInscription
 * array, which can also be read one item at a time.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("D5A8AA0F-130C-4BEB-A7DD-8C03A30A0949")]
    [ComVisible(true)]
    public interface IResultatInscriptionDetail
    {
        string TypeTransaction { get; set; }
        bool Success { get; set; }
        MessageTraitementInscription[] MessagesTraitementInscription { get; set; }
        /// <summary>
        /// This is getter-only, and it is the count that goes with the index given to
        /// GetMessageTraitementInscription.
        /// </summary>
        int MessagesTraitementInscriptionCount { get; }

        MessageTraitementInscription GetMessageTraitementInscription(int index);
    }
}
