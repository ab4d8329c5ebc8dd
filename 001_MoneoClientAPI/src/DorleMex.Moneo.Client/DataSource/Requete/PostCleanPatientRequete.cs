using DorleMex.Moneo.Client.DataSource.Requete.Interface;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Requete{[Guid("1B402706-423D-49E4-B566-D1A7256AEBC5")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PostCleanPatientRequete : Commun.DataSource.Requete.PostCleanPatientRequete , IPostCleanPatientRequete 
    {
    }
}
