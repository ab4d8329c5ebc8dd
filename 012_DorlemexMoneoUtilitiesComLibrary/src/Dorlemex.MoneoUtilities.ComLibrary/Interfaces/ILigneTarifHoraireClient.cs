using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une ligne de tarif horaire d'une Facture.
    /// </summary>
    [Guid("7532DBAC-6E9E-497C-B014-E7914276C835")]
    [ComVisible(true)]
    public interface ILigneTarifHoraireClient
    {
        /// <summary>
        /// Permet d'ajouter une <see cref="ActiviteLigneTarifHoraireClient"/>.
        /// </summary>
        void AddActiviteLigneTarifHoraireClient(ActiviteLigneTarifHoraireClient item);
        /// <summary>
        /// Retourne le quantième.
        /// </summary>
        string Quantieme { get; set; }
        /// <summary>
        /// Retourne le mode de rémunération.
        /// </summary>
        string ModeRemuneration { get; set; }
        /// <summary>
        /// Retourne True si la période est dans la nuit sinon retourne False.(Cet indicateur fait souvent partie de la règle de facturation tel que le Tarif Horaire)
        /// </summary>
        bool Nuit { get; set; }
        /// <summary>
        /// Retourne True si la période est dans l'avant-midi sinon retourne False.(Cet indicateur fait souvent partie de la règle de facturation tel que le Tarif Horaire)
        /// </summary>
        bool AM { get; set; }
        /// <summary>
        /// Retourne True si la période est dans l'après-midi sinon retourne False.(Cet indicateur fait souvent partie de la règle de facturation tel que le Tarif Horaire)
        /// </summary>
        bool PM { get; set; }
        /// <summary>
        /// Retourne True si la période est dans le soir sinon retourne False.(Cet indicateur fait souvent partie de la règle de facturation tel que le Tarif Horaire)
        /// </summary>
        bool Soir { get; set; }

        /// <summary>
        /// Réinitialisation objet LigneTarifHoraireClient
        /// </summary>
        void Clear();
    }
}
