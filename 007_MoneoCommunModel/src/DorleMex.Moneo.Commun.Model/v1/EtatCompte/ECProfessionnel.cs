using System;





using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Numéro unique d'inscription attribué par le MSSS au professionnel ou numéro du compte administratif associé au professionnel.

    /// </summary>

    [DataContract(Name = "ECProfessionnel")]

    public class ECProfessionnel

    {

        /// <summary>

        /// Numéro unique d'inscription attribué au professionnel par le ministère de la Santé et des Services sociaux du Québec (MSSS).

        /// </summary>

        [DataMember(Name = "numeroLicence", IsRequired = true)]

        public int NumeroLicence { get; set; }



        /// <summary>

        /// Lettre de validation du numéro de licence du professionnel.

        /// </summary>

        [DataMember(Name = "valideurLicence", IsRequired = true)]

        public int ValideurLicence { get; set; }



        /// <summary>

        /// Type de compte du professionnel.

        /// </summary>

        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]

        public string TypeCompteProfessionnel { get; set; }



        /// <summary>

        /// Numéro unique et virtuel attribué au professionnel par la RAMQ si le type de compte du professionnel est administratif.

        /// </summary>

        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]

        public int? NumeroCompteAdministratif { get; set; }

    }

}
