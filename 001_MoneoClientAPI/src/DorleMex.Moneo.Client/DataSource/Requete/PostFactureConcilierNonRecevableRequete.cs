using DorleMex.Moneo.Client.DataSource.Requete.Interface;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Requete{[Guid("2F6C04F1-DC4B-4E47-9D56-CD32DE4E65D1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PostFactureConcilierNonRecevableRequete : Commun.DataSource.Requete.PostFactureConcilierNonRecevableRequete, IPostFactureConcilierNonRecevableRequete
    {
    }
}
