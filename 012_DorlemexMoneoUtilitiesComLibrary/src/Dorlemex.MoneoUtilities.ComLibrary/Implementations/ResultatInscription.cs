using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Résultat d'une transaction d'inscription (ajout, modification, suppression).
    /// Le succès se déduit des résultats de chaque transaction.
    /// </summary>
    [Guid("DB56F9CC-A953-4367-904B-90E256EA3F15")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatInscription")]
    public class ResultatInscription : ResultatMoneo, IResultatInscription
    {
        public ResultatInscription()
        {
            Resultats = new ResultatInscriptionDetail[0];
        }

        [DataMember(Name = "patient", IsRequired = false)]
        public Patient Patient { get; set; }

        [DataMember(Name = "resultats", IsRequired = false)]
        public ResultatInscriptionDetail[] Resultats { get; set; }

        /// <summary>
        ///     Vrai si toutes les transactions ont réussi
        /// </summary>
        public bool Success
        {
            get { return ResultatsCount > 0 && Resultats.All(r => r.Success); }
        }

        /// <summary>
        ///     Vrai si une partie seulement des transactions a réussi
        /// </summary>
        public bool PartialSuccess
        {
            get { return ResultatsCount > 0 && Resultats.Any(r => r.Success) && !Success; }
        }

        /// <summary>
        ///     Nombre de messages de traitement de toutes les transactions
        /// </summary>
        public int MessagesTraitementInscriptionCount
        {
            get { return ResultatsCount > 0 ? Resultats.Sum(r => r.MessagesTraitementInscriptionCount) : 0; }
        }

        public int ResultatsCount
        {
            get { return Resultats != null ? Resultats.Count() : 0; }
        }

        public ResultatInscriptionDetail GetResultat(int index)
        {
            return Resultats[index];
        }
    }
}
