using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Montants facturés et payés par la RAMQ au même professionnel pour les intérêts sur les mises en recouvrement ainsi que sur les comptes à recevoir, les avances sur comptes à recevoir et les intérêts sur les soldes négatifs relatifs aux rémunérations de ce professionnel.

    /// </summary>

    [DataContract(Name = "ECInteretsEtAvances")]

    public class ECInteretsEtAvances

    {

        /// <summary>

        /// Montant facturé par le professionnel pour les intérêts sur les mises en recouvrement relatifs aux rémunérations de ce professionnel. Ce montant peut être présent si elle est facturée par le professionnel.

        /// </summary>

        [DataMember(Name = "interetRecouvrement", IsRequired = false)]

        public int? InteretRecouvrement { get; set; }



        /// <summary>

        /// Montant facturé par le professionnel pour les intérêts sur les comptes à recevoir, les avances sur comptes à recevoir relatifs aux rémunérations de ce professionnel. Ce montant peut être présent si elle est facturée par le professionnel.

        /// </summary>

        [DataMember(Name = "interetAvance", IsRequired = false)]

        public int? InteretAvance { get; set; }



        /// <summary>

        /// Montant payé au professionnel pour les avances sur comptes à recevoir émises relatives aux rémunérations de ce professionnel.

        /// </summary>

        [DataMember(Name = "avancesEmises", IsRequired = false)]

        public int? AvancesEmises { get; set; }



        /// <summary>

        /// Montant payé au professionnel pour les avances sur comptes à recevoir recouvrées relatives aux rémunérations de ce professionnel.

        /// </summary>

        [DataMember(Name = "avancesRecouvrees", IsRequired = false)]

        public int? AvancesRecouvrees { get; set; }



        /// <summary>

        /// Montant payé au professionnel pour les intérêts sur les soldes négatifs relatifs aux rémunérations de ce professionnel.

        /// </summary>

        [DataMember(Name = "interetSurSoldeNegatif", IsRequired = false)]

        public int? InteretSurSoldeNegatif { get; set; }

    }

}
