/*
 * Describes one line of a pre-invoice returned with an attendance, as a data contract that is also
 * exposed to COM. Scalar members map one-to-one to JSON names. The two arrays, context elements
 * and other professionals, each come with a count property and a zero-based getter, so COM callers
 * can walk them one item at a time. The nullable amount is also available as a string through a
 * wrapper property.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using DorleMex.Moneo.Commun.Utils;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Ligne d'une pré-facture retournée avec la présence
    /// </summary>
    [Guid("DE86DB40-F755-4CD3-92BC-8DD9588F678D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "LignePreFacture")]
    public class LignePreFacture : ILignePreFacture
    {
        /// <summary>
        /// Both arrays start empty rather than null, so a new line reports 0 items and is
        /// serialized with empty arrays.
        /// </summary>
        public LignePreFacture()
        {
            ElementsContexte = new ElementContexte[0];
            AutresProfessionnels = new AutreProfessionnelLignePreFacture[0];
        }

        [DataMember(Name = "numero", IsRequired = false)]
        public int Numero { get; set; }

        [DataMember(Name = "codeFacturation", IsRequired = false)]
        public CodeFacturationPreFacture CodeFacturation { get; set; }

        [DataMember(Name = "role", IsRequired = false)]
        public int Role { get; set; }

        [DataMember(Name = "elementsMesurables", IsRequired = false)]
        public string ElementsMesurables { get; set; }

        [DataMember(Name = "heureDebutService", IsRequired = false)]
        public string HeureDebutService { get; set; }

        [DataMember(Name = "licenceReferenceProfessionnel", IsRequired = false)]
        public string LicenceReferenceProfessionnel { get; set; }

        [DataMember(Name = "nomReferenceProfessionnel", IsRequired = false)]
        public string NomReferenceProfessionnel { get; set; }

        [DataMember(Name = "prenomReferenceProfessionnel", IsRequired = false)]
        public string PrenomReferenceProfessionnel { get; set; }

        [DataMember(Name = "territoireReferenceProfessionnel", IsRequired = false)]
        public string TerritoireReferenceProfessionnel { get; set; }

        [DataMember(Name = "typeProfessionReferenceProfessionnel", IsRequired = false)]
        public string TypeProfessionReferenceProfessionnel { get; set; }

        [DataMember(Name = "typeReferenceProfessionnel", IsRequired = false)]
        public string TypeReferenceProfessionnel { get; set; }

        /// <summary>
        /// StrMontantPercu reads and writes this same value through ParseUtils, so the int and
        /// string views never disagree.
        /// </summary>
        [DataMember(Name = "montantPercu", IsRequired = false)]
        public int? MontantPercu { get; set; }

        /// <summary>
        /// Montant perçu
        /// </summary>
        public string StrMontantPercu { get { return ParseUtils.ToString(MontantPercu); } set { MontantPercu = ParseUtils.ToNullableInt(value); } }

        [DataMember(Name = "dateDemandeReference", IsRequired = false)]
        public string DateDemandeReference { get; set; }

        [DataMember(Name = "heureDemandeReference", IsRequired = false)]
        public string HeureDemandeReference { get; set; }

        [DataMember(Name = "dateRealisationExamen", IsRequired = false)]
        public string DateRealisationExamen { get; set; }

        [DataMember(Name = "heureRealisationExamen", IsRequired = false)]
        public string HeureRealisationExamen { get; set; }

        [DataMember(Name = "dateReceptionAppel", IsRequired = false)]
        public string DateReceptionAppel { get; set; }

        [DataMember(Name = "heureReceptionAppel", IsRequired = false)]
        public string HeureReceptionAppel { get; set; }

        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public ElementContexte[] ElementsContexte { get; set; }

        [DataMember(Name = "autresProfessionnels", IsRequired = false)]
        public AutreProfessionnelLignePreFacture[] AutresProfessionnels { get; set; }

        /// <summary>
        /// Returns 0 when the array is null, for example after a caller or the JSON assigns null,
        /// instead of throwing. For three context elements it returns 3.
        /// </summary>
        public int ElementsContexteCount
        {
            get { return ElementsContexte == null ? 0 : ElementsContexte.Count(); }
        }

        /// <summary>
        /// Valid indexes run from 0 to ElementsContexteCount - 1. There is no range check: an
        /// out-of-range index throws IndexOutOfRangeException, and a null array throws
        /// NullReferenceException.
        /// </summary>
        public ElementContexte GetElementContexte(int index)
        {
            return ElementsContexte[index];
        }

        /// <summary>
        /// Follows the same rule as ElementsContexteCount: 0 when AutresProfessionnels is null,
        /// otherwise the array length.
        /// </summary>
        public int AutresProfessionnelsCount
        {
            get { return AutresProfessionnels == null ? 0 : AutresProfessionnels.Count(); }
        }

        /// <summary>
        /// Does not check the index. Callers should stay below AutresProfessionnelsCount, because a
        /// bad index or a null array throws.
        /// </summary>
        public AutreProfessionnelLignePreFacture GetAutreProfessionnel(int index)
        {
            return AutresProfessionnels[index];
        }
    }
}
