using Newtonsoft.Json;

using System;



using System.Runtime.Serialization;




namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Résumé d'une demande de traitement ou facture du type mesure particulière exécutée par un professionnel pour un patient, au cours duquel la RAMQ a versé un montant à un professionnel. Inclut les montants considérés.

    /// </summary>

    [DataContract(Name = "ECDetailReglementR2")]

    public class ECDetailReglementR2

    {

        /// <summary>

        /// Type de la mesure particulière faisant l’objet du versement du paiement par la RAMQ.

        /// </summary>

        [DataMember(Name = "typeMesureParticuliere", IsRequired = true)]

        public string TypeMesureParticuliere { get; set; }



        /// <summary>

        /// Libellé du type de la mesure particulière faisant l’objet du versement du paiement par la RAMQ.

        /// </summary>

        [DataMember(Name = "libelleTypeMesureParticuliere", IsRequired = false)]

        public string LibelleTypeMesureParticuliere { get; set; }



        /// <summary>

        /// Type d’application (par exemple, si l’effort consenti par le professionnel justifie son ajout ou s’il remplace le montant).

        /// </summary>

        [DataMember(Name = "typeApplication", IsRequired = false)]

        public string TypeApplication { get; set; }



        /// <summary>

        /// Montant versé par la RAMQ au titre ou en compensation de ce service.

        /// </summary>

        [DataMember(Name = "montantPaye", IsRequired = true)]

        public int MontantPaye { get; set; }



        /// <summary>

        /// Montant considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantConsidere", IsRequired = false)]

        public int MontantConsidere { get; set; }



        /// <summary>

        /// Montant précédemment considéré par la RAMQ pour ce service.

        /// </summary>

        [DataMember(Name = "montantConsidereAnterieurement", IsRequired = false)]

        public int MontantConsidereAnterieurement { get; set; }

    }

}
