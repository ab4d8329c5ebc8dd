/*
 * Gives COM clients access to Moneo invoice, patient, system-parameter and reconciliation calls.
 * Because the class uses ClassInterfaceType.None, callers reach its members only through
 * IMoneoControleur. Each data method forwards its request to the static DataSource.Route.Moneo
 * inside TryCatch, which turns HTTP failures into readable messages. The two token methods act on
 * the session held by Commun.DataSource.Route.Moneo, and they do nothing while IsInit is true.
 */
using DorleMex.Moneo.Client.Controleur.Interface;using DorleMex.Moneo.Client.DataSource.Reponse;using DorleMex.Moneo.Client.DataSource.Requete;using DorleMex.Moneo.Client.DataSource.Route;using DorleMex.Moneo.Client.Model;using System;using System.Runtime.InteropServices;using System.Web;using Newtonsoft.Json;using DorleMex.Moneo.Commun.Erreur;

namespace DorleMex.Moneo.Client.Controleur{[Guid("AA78F97B-E597-4FB0-9BE5-16874E195C4F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MoneoControleur : IMoneoControleur
    {
        public GetFacturesReponse GetFactures(GetFacturesRequete requete)
        {
            return TryCatch(() => DataSource.Route.Moneo.GetFactures(requete));
        }

        public GetPatientsReponse GetPatients(GetPatientsRequete requete)
        {
            return TryCatch(() => DataSource.Route.Moneo.GetPatients(requete));
        }

        public GetSystemeParametreReponse GetSystemeParametre()
        {
            return TryCatch(() => DataSource.Route.Moneo.GetSystemeParametre());
        }

        public void InitialiserJetonAuthentification(MoneoCredential credential)
        {
            try
            {
                // While a session reports IsInit, new credentials are ignored, so changing user or
                // agency needs that state reset first.
                if (!Commun.DataSource.Route.Moneo.IsInit)
                {
                    Commun.DataSource.Route.Moneo.InitialiserSession(credential.Username, credential.Password, credential.IdAgence, credential.Token);

                };
            }
            catch (Exception ex)
            {
                // Any failure becomes a plain Exception whose message is the full ToString text,
                // including the type and stack trace, so callers can no longer catch by the
                // original exception type.
                throw new Exception(ex.ToString());
            }
        }
        public void ObtenirJetonAuthentification(MoneoCredential credential)
        {
            try
            {
                if (!Commun.DataSource.Route.Moneo.IsInit)
                {
                    // Same guard as InitialiserJetonAuthentification, but the session is opened
                    // from username, password and agency without a prepared token.
                    Commun.DataSource.Route.Moneo.OuvertureDeSession(credential.Username, credential.Password, credential.IdAgence);

                };
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public bool PostFacturesConcilier(PostFactureConcilierRequete requete)
        {
            return TryCatch(() => DataSource.Route.Moneo.PostFacturesConcilier(requete));
        }

        public PostCleanPatientReponse PostCleanPatient(PostCleanPatientRequete requete)
        {
            return TryCatch(() => DataSource.Route.Moneo.PostCleanPatient(requete));
        }

        public Facture PostFacturesConcilierNonRecevable(PostFactureConcilierNonRecevableRequete requete)
        {
            return TryCatch(() => DataSource.Route.Moneo.PostFacturesConcilierNonRecevable(requete));
        }
        /// <summary>
        /// Only HttpException is handled here; any other exception passes through unchanged.
        /// </summary>
        public static T TryCatch<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (HttpException ex)
            {
                MoneoErreur error = null;
                try
                {
                    // The message may be a JSON error body; if it is not, deserialization fails
                    // silently and error stays null.
                    error = JsonConvert.DeserializeObject<MoneoErreur>(ex.Message);
                }
                catch{}
              
                if (error!= null)
                {
                    throw new HttpException(error.ToString());
                }
                // An int code formatted with "d" is never blank. For example, 404 with message Not
                // Found gives "Status: 404 Not Found", and Trim drops the trailing space when the
                // message is empty.
                var statusCode = ex.GetHttpCode().ToString("d");
                if (!string.IsNullOrWhiteSpace(statusCode))
                {
                    throw new HttpException(string.Format("Status: {0} {1}", statusCode, ex.Message).Trim());
                }
                throw;
            }
        }
    }
}
