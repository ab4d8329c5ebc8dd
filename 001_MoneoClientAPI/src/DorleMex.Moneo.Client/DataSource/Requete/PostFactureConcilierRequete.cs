using DorleMex.Moneo.Client.DataSource.Requete.Interface;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Requete{[Guid("024E8251-30F2-4BA1-84F1-BEB904F89FDA")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PostFactureConcilierRequete : Commun.DataSource.Requete.PostFactureConcilierRequete, IPostFactureConcilierRequete
    {
    }
}
