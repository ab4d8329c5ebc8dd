using DorleMex.Moneo.Client.DataSource.Reponse.Interface;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Reponse{[Guid("33BC22C6-F6B6-4E1B-833D-A4546BE4B80B")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PostCleanPatientReponse : Commun.DataSource.Reponse.PostCleanPatientReponse , IPostCleanPatientReponse
    {
    }
}
