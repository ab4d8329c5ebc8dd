using Newtonsoft.Json;

using System;



using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une facture du type non admissible exécutée par un professionnel pour un patient, au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementE2")]

    public class ECDetailReglementE2

    {

        /// <summary>

        /// Numéro de l’entente en vertu de laquelle le professionnel exécute un service de santé ou un service psychosocial.

        /// </summary>

        [DataMember(Name = "numeroEntente", IsRequired = true)]

        public string NumeroEntente { get; set; }



        /// <summary>

        /// Type d’assurance responsabilité lié à l’entente du professionnel.

        /// </summary>

        [DataMember(Name = "typeAssuranceResponsabilite", IsRequired = true)]

        public string TypeAssuranceResponsabilite { get; set; }



        /// <summary>

        /// Libellé du type d’assurance responsabilité lié à l’entente du professionnel.

        /// </summary>

        [DataMember(Name = "libelleTypeAssuranceResponsabilite", IsRequired = true)]

        public string LibelleTypeAssuranceResponsabilite { get; set; }



        /// <summary>

        /// Montant versé par la RAMQ au titre ou en compensation de ce service.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Montant considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantCumule", IsRequired = false)]

        public int MontantCumule { get; set; }



        /// <summary>

        /// Montant précédemment considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantCumuleAnterieurement", IsRequired = false)]

        public int MontantCumuleAnterieurement { get; set; }

    }

}
