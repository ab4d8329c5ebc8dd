using System.Runtime.Serialization;

using Newtonsoft.Json;



namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte

{
    /// <summary>

    /// Facture en attente d’autorisation du supérieur immédiat par exécution du processus de validation par la RAMQ.

    /// </summary>

    [DataContract(Name = "ECFactureAttenteRevision")]

    public class ECFactureAttenteRevision

    {

        /// <summary>

        /// Numéro unique de la facture déterminé par la RAMQ.

        /// </summary>

        [DataMember(Name = "numeroFactureRamq", IsRequired = true)]

        public long NumeroFactureRamq { get; set; }



        /// <summary>

        /// Nom abrégé du patient pour qui le service a été offert.

        /// </summary>

        [DataMember(Name = "nomAbregePatient", IsRequired = false)]

        public string NomAbregePatient { get; set; }



        /// <summary>

        /// Code de transaction du type de facture visée, par exemple facture du type redressement (3).

        /// </summary>

        [DataMember(Name = "codeTransaction", IsRequired = true)]

        public int CodeTransaction { get; set; }

    }

}
