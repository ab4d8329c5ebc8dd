/*
 * Hospitalisation list filters by Licence, DateHospitalisation and CodeLieuPratique, with no
 * paging fields.
 */
using System;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetHospitalisationsRequete
    {
        public string Licence { get; set; }
        public DateTime? DateHospitalisation { get; set; }
        public string CodeLieuPratique { get; set; }
    }
}
