/*
 * Bundles a user, a machine identifier, a machine password with its MotDePasseMachineCrypte flag,
 * and a Nam value into a plain parameter object without data-contract attributes.
 */
namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    public class ParametresInformationInscriptionsPatient
    {
        public string Utilisateur { get; set; }

        public string IdentifiantMachine { get; set; }

        public string MotDePasseMachine { get; set; }

        public bool MotDePasseMachineCrypte { get; set; }

        public string Nam { get; set; }
    }
}
