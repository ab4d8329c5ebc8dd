using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Informations minimales de la présence du patient retourné par le client
    /// </summary>
    [Guid("95F5FD3E-9E61-42A8-BD8A-3B3A766EED27")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PresenceAjout")]
    public class PresenceAjout : IPresenceAjout
    {
        /// <summary>
        ///     Licence du professionnel aillant réalisé la présence
        /// </summary>
        [DataMember(Name = "licenceProfessionnel", IsRequired = true)]
        public string LicenceProfessionnel { get; set; }

        /// <summary>
        ///     Date de début de présence
        ///     Format « yyyy-MM-dd »
        /// </summary>
        [DataMember(Name = "datePresence", IsRequired = true)]
        public string DatePresence { get; set; }

        /// <summary>
        ///     Heure de début de présence
        ///     Format « HH:mm:ss »
        /// </summary>
        [DataMember(Name = "heurePresence", IsRequired = false)]
        public string HeurePresence { get; set; }

        /// <summary>
        ///     Patient ayant reçu le service
        /// </summary>
        [DataMember(Name = "patient", IsRequired = true)]
        public Patient Patient { get; set; }

        /// <summary>
        ///     Lieu où la présence a eu lieu
        /// </summary>
        [DataMember(Name = "codeLieuDispensation", IsRequired = true)]
        public string CodeLieuDispensation { get; set; }

        /// <summary>
        ///     Identifiant unique interne au logiciel si le web service est utilisé
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }
    }
}
