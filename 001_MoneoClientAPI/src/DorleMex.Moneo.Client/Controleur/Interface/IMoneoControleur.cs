/*
 * Declares the COM-visible contract for the client's remote calls: queries and posts each take
 * their own request object and return a response type, a bool or a Facture, and two token methods
 * take a MoneoCredential.
 */
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.DataSource.Reponse;
using DorleMex.Moneo.Client.DataSource.Requete;
using DorleMex.Moneo.Client.Model;

namespace DorleMex.Moneo.Client.Controleur.Interface
{
    /// <summary>
    /// A fixed Guid keeps the interface identity stable for registered COM callers.
    /// </summary>
    [Guid("E90AF46B-9A5D-4836-B7DE-DB267D3373FD")]
    [ComVisible(true)]
    public interface IMoneoControleur
    {
        GetFacturesReponse GetFactures(GetFacturesRequete requete);
        GetPatientsReponse GetPatients(GetPatientsRequete requete);
        GetSystemeParametreReponse GetSystemeParametre();
        void InitialiserJetonAuthentification(MoneoCredential credential);
        void ObtenirJetonAuthentification(MoneoCredential credential);
        bool PostFacturesConcilier(PostFactureConcilierRequete requete);
        PostCleanPatientReponse PostCleanPatient(PostCleanPatientRequete requete);

        Facture PostFacturesConcilierNonRecevable(PostFactureConcilierNonRecevableRequete requete);
    }
}
