/*
 * Pairs an IdAgence with the Hospitalisation to put, with the same shape as
 * PostHospitalisationRequete.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PutHospitalisationRequete
    {
        public string IdAgence { get; set; }
        public Hospitalisation Hospitalisation { get; set; }
    }
}
