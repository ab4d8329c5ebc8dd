/*
 * Profile record with an id, a licence, names, a group, a GMF flag, a principal flag and an
 * invoice count; a new profile starts not principal and with zero invoices.
 */
namespace DorleMex.Moneo.Client.DataSource.Model
{
    public class Profil
    {
        public Profil()
        {
            this.IsPrincipal = false;
            this.NbFacture = 0;
        }

        public int Id { get; set; }
        public string Licence { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Groupe { get; set; }
        public bool IsGmf { get; set; }
        public bool IsPrincipal { get; set; }
        public int NbFacture { get; set; }
    }
}
