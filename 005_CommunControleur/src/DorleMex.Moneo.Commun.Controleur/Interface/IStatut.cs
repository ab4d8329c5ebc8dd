/*
 * Write-only status text that the ETL code updates with progress messages.
 */
namespace DorleMex.Moneo.Commun.Controleur.Interface
{
    public interface IStatut
    {
        string TextStatut { set; }
    }
}
