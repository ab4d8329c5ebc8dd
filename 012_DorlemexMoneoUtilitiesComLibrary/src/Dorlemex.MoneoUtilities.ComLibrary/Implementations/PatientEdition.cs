/*
 * Extends the shared patient identity with an id, the sex, the parent's sex, the follow-up place
 * and Nas, for sending a patient being edited. Patient reads sexeParent as text or as an object
 * through SexeJson, but this class takes sexeParent as a plain string.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Patient en édition, envoyé avec une facture ou pour synchroniser son inscription
    /// </summary>
    [Guid("CBF3DE32-8075-47E9-888C-95207402A11F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PatientEdition")]
    public class PatientEdition : PatientIdentite, IPatientEdition
    {
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "sexe", IsRequired = false)]
        public string Sexe { get; set; }

        [DataMember(Name = "sexeParent", IsRequired = false)]
        public string SexeParent { get; set; }

        [DataMember(Name = "lieuSuiviPriseCharge", IsRequired = false)]
        public LieuDispensationAjout LieuSuiviPriseCharge { get; set; }

        /// <summary>
        /// Nas is nullable, so an absent number stays null rather than 0. StrNas is a string view
        /// over this same value, converted through ParseUtils.
        /// </summary>
        [DataMember(Name = "nas", IsRequired = false)]
        public int? Nas { get; set; }

        /// <summary>
        ///     Numéro d'assurance sociale
        /// </summary>
        public string StrNas { get { return ParseUtils.ToString(Nas); } set { Nas = ParseUtils.ToNullableInt(value); } }
    }
}
