/*
 * Holds a Patient array from the v1 model namespace and carries no paging fields.
 */
using DorleMex.Moneo.Commun.Model.v1;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetPatientsReponse
    {
        public Patient[] Patients { get; set; }
    }
}
