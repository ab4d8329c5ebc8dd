/*
 * Defines an inscription result as a Patient plus ResultatInscriptionDetail entries, which can be
 * read as an array or by index. It also has summary flags, a message count and a ResultatErreur.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("A50A65A0-6700-4F48-B8F8-7CFFDEE24C10")]
    [ComVisible(true)]
    public interface IResultatInscription
    {
        /// <summary>
        /// These are getter-only on this interface, so COM clients cannot assign Success,
        /// PartialSuccess or MessagesTraitementInscriptionCount.
        /// </summary>
        bool Success { get; }
        bool PartialSuccess { get; }
        int MessagesTraitementInscriptionCount { get; }
        Patient Patient { get; set; }
        ResultatInscriptionDetail[] Resultats { get; set; }
        int ResultatsCount { get; }

        ResultatInscriptionDetail GetResultat(int index);
        ResultatErreur ResultatErreur { get; set; }
    }
}
