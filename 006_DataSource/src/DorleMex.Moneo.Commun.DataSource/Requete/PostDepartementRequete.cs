/*
 * Wraps one Departement for a post request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostDepartementRequete
    {
        public Departement Departement { get; set; }
    }
}
