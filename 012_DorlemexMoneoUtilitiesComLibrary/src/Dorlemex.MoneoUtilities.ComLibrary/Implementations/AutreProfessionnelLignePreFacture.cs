/*
 * Describes another professional tied to a pre-invoice line: the request date and time, licence,
 * name, territory, reference type and profession type. It is exposed to COM through
 * IAutreProfessionnelLignePreFacture and serialized under the camelCase names set on each member.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Autre professionnel d'une ligne de pré-facture.
    /// </summary>
    [Guid("DE79BDFA-7E63-41B6-AC3E-A5A6580FC2B8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "AutreProfessionnelLignePreFacture")]
    public class AutreProfessionnelLignePreFacture : IAutreProfessionnelLignePreFacture
    {
        /// <summary>
        /// The date and the time are kept as separate strings and are not parsed or checked here.
        /// Their format is whatever the caller or the JSON supplies.
        /// </summary>
        [DataMember(Name = "dateDemande", IsRequired = false)]
        public string DateDemande { get; set; }

        [DataMember(Name = "heureDemande", IsRequired = false)]
        public string HeureDemande { get; set; }

        [DataMember(Name = "licence", IsRequired = false)]
        public string Licence { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [DataMember(Name = "territoire", IsRequired = false)]
        public string Territoire { get; set; }

        [DataMember(Name = "typeReference", IsRequired = false)]
        public string TypeReference { get; set; }

        [DataMember(Name = "typeProfession", IsRequired = false)]
        public string TypeProfession { get; set; }
    }
}
