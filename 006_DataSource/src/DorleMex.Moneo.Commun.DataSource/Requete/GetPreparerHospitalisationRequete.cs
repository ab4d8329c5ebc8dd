/*
 * Carries an agency, a professional licence and a DateDebut to DateFin window for preparing
 * hospitalisations. Either bound of the window may be null.
 */
using System;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetPreparerHospitalisationRequete
    {
        public GetPreparerHospitalisationRequete()
        {
        }

        public string IdAgence { get; set; }
        public string LicenceProfessionnel { get; set; }
        public DateTime? DateDebut { get; set; }
        public DateTime? DateFin { get; set; }
    }
}
