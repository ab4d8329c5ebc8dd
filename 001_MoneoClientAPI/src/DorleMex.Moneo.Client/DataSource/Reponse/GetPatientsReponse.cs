/*
 * COM-visible patient result that exposes the Patients array through index and count accessors;
 * unlike the invoice result, it carries no paging fields.
 */
using DorleMex.Moneo.Client.DataSource.Reponse.Interface;using DorleMex.Moneo.Client.Model;using System.Collections.Generic;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Reponse{[Guid("52A84FFC-36D3-4DFD-98FD-4F77F998619E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GetPatientsReponse : IGetPatientsReponse
    {
        public Patient[] Patients { get; set; }

        public Patient GetPatientByIndex(int index)
        {
            // An out-of-range index or a null Patients array throws.
            return Patients[index];
        }

        public int PatientsCount()
        {
            return Patients.Length;
        }
    }
}
