/*
 * Payments of one invoice together with its paid lines. COM callers walk Lignes by reading
 * LignesCount, then calling GetLigne for each index below it.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Paiement d'une facture dans l'explication du calcul de l'état de compte.
    /// </summary>
    [Guid("6B6CBB7A-35AC-41EF-82F6-F9DE459443DE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ECPaiement")]
    public class ECPaiement : IECPaiement
    {
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long NumeroFactureRamq { get; set; }

        [DataMember(Name = "lignes", IsRequired = false)]
        public ECLigneFacturePaiement[] Lignes { get; set; }

        /// <summary>
        /// Yields 0 when Lignes is null, so that loop simply runs zero times.
        /// </summary>
        public int LignesCount { get { return Lignes == null ? 0 : Lignes.Count(); } }

        public ECLigneFacturePaiement GetLigne(int index)
        {
            // Unchecked: an index outside 0 to LignesCount-1 throws.
            return Lignes[index];
        }
    }
}
