/*
 * Holds three strings, Numero, Nom and Prenom, with no logic.
 */
namespace DorleMex.Moneo.Client.DataSource.Model
{
    public class Personne
    {
        public string Numero { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
    }
}
