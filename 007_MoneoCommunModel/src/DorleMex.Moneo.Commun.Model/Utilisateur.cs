/*
 * Holds a user's names, email, username, sex and title as settable properties, with no
 * serialization attributes.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model
{
    public class Utilisateur
    {
        public string Nom { get; set; }

        public string Prenom { get; set; }

        public string Email { get; set; }

        public string Username { get; set; }

        public SexeEnumeration Sexe { get; set; }

        public string Titre { get; set; }
    }
}
