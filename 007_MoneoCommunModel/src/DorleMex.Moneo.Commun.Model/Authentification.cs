/*
 * Carries agency, user name and password as public fields under those names.
 */
namespace DorleMex.Moneo.Commun.Model
{
    public class Authentification
    {
        public string agency;
        public string password;
        public string username;
    }
}
