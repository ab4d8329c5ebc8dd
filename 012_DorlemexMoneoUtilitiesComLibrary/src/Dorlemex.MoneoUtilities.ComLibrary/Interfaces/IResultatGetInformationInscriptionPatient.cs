/*
 * Exposes two lists, InformationInscription and MessageTraitementInscription, without array
 * properties. Each list is read through its count and a Get method, and the interface also carries
 * an InformationProfessionnelDelegue object and a ResultatErreur.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("B881C188-2745-487D-B740-E6223055C352")]
    [ComVisible(true)]
    public interface IResultatGetInformationInscriptionPatient
    {
        /// <summary>
        /// This is getter-only, and it is the count that goes with the index given to
        /// GetInformationInscription.
        /// </summary>
        int InformationsInscriptionCount { get; }
        InformationInscription GetInformationInscription(int index);
        InformationProfessionnelDelegue InformationProfessionnelDelegue { get; set; }
        int MessagesTraitementCount { get; }

        MessageTraitementInscription GetMessageTraitement(int index);
        ResultatErreur ResultatErreur { get; set; }
    }
}
