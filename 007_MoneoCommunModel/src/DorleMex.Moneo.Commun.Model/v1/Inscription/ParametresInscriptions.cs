/*
 * Bundles the same user and machine credentials as ParametresInformationInscriptionsPatient, plus
 * a licence number, a Gmf number and a registration type, into a plain parameter object with no
 * serialization attributes.
 */
namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    public class ParametresInscriptions
    {
        public string Utilisateur { get; set; }

        public string IdentifiantMachine { get; set; }

        public string MotDePasseMachine { get; set; }
        
        public bool MotDePasseMachineCrypte { get; set; }

        public string NumeroLicence { get; set; }

        public string NumeroGmf { get; set; }

        public string TypeInscriptionPriseCharge { get; set; }
    }
}
