using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Historique des factures de vacation d'un professionnel, commun aux rémunérations mixtes et aux tarifs horaires.
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "HistoriqueFacturesVacation")]
    public abstract class HistoriqueFacturesVacation
    {
        /// <summary>
        /// Id Agence
        /// </summary>
        [DataMember(Name = "idAgence", IsRequired = true)]
        public string IdAgence { get; set; }

        /// <summary>
        /// ProfessionnelLot
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = true)]
        public ProfessionnelLot Professionnel { get; set; }
    }
}
