/*
 * Keeps locally stored reference tables in step with the Dorlemex API.
 * ObtenirJetonAuthentification stores the mapped credential and asks for a token. Initialiser then
 * takes a per-station lock and runs MettreAJour, but only when that credential holds a token. For
 * every reference source the local data source lists, MettreAJour pages through deltas from the
 * stored version, reads the current version and hands the rows and version back to the data
 * source.
 */
using System.Collections.Generic;using System.Configuration;using System.Linq;using AutoMapper;using Dorlemex.Commun.DataSource.Model;using Dorlemex.Commun.DataSource.Reponse;using Dorlemex.Commun.DataSource.Requete;using Dorlemex.Commun.DataSource.Route;using DorleMex.Moneo.Client.Controleur.Interface;using DorleMex.Moneo.Client.DataSource.Controleur;using DorleMex.Moneo.Client.DataSource.Factory;using DorleMex.Moneo.Client.DataSource.Model.Reference;using DorleMex.Moneo.Client.Model;using DorleMex.Moneo.Commun.Utils.Securite;using System;

namespace DorleMex.Moneo.Client.Controleur{
        public class ReferenceControleur
        {
            /// <summary>
            /// Read once per instance from the app setting urlDorlemexApi. An empty or missing
            /// setting gives null, which makes ObtenirJetonAuthentification return false; a
            /// malformed value makes the constructor throw UriFormatException.
            /// </summary>
            private readonly System.Uri _dorlemexApiBaseAddress = !string.IsNullOrEmpty(ConfigurationManager.AppSettings["urlDorlemexApi"])
            ? new Uri(ConfigurationManager.AppSettings["urlDorlemexApi"])
            : null;

            private Commun.Utils.Securite.DorlemexCredential _credential;
            private readonly DataSource.Controleur.ReferenceControleur _datasource;
            private Station _station;
            private VerrouControleur _verrouControleur;

            public ReferenceControleur()
            {
                _datasource = new DataSource.Controleur.ReferenceControleur();
            }

            public void Initialiser(MoneoClientInitArguments arguments)
            {
                // Without a token from ObtenirJetonAuthentification the call does nothing, not
                // even store the station.
                if (string.IsNullOrEmpty(_credential?.Token)) return;

                _station = arguments.Station;
                _verrouControleur = new VerrouControleur(_station, "MiseAJourReference");

                MettreAJour();
            }

            public bool JetonEstValide => !string.IsNullOrEmpty(_credential?.Token);

            public bool ObtenirJetonAuthentification(Model.DorlemexCredential credential)
            {
                if (string.IsNullOrEmpty(_dorlemexApiBaseAddress?.AbsoluteUri)) return false;
                // A null credential yields a null Username here, so the Password read below never
                // dereferences null.
                if (string.IsNullOrEmpty(credential?.Username)) return false;
                if (string.IsNullOrEmpty(credential.Password)) return false;
                try
                {
                    // _credential is replaced before the API call, so it holds the new user even
                    // if the call throws.
                    _credential = Mapper.Map<Commun.Utils.Securite.DorlemexCredential>(credential);
                    var requete = new RequeteBase
                    {
                        BaseAddress = _dorlemexApiBaseAddress,
                        Credential = _credential
                    };
                    DorlemexApi.ObtenirJetonAuthentification(requete);
                    return true;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
            }

            private void MettreAJour()
            {
                // If another holder has the station lock, this pass is skipped silently; the
                // finally block releases the lock even when a source fails midway.
                if (!_verrouControleur.ObtenirVerrou()) return;

                try
                {
                    foreach (var referenceSource in _datasource.ListReferenceSource())
                    {
                        // An empty subset is sent as null, and a null subset stays null.
                        var subset = referenceSource.Subset != string.Empty ? referenceSource.Subset : null;
                        var requete = new GetReferenceDeltaRequete
                        {
                            ReferenceCode = referenceSource.Code,
                            Subset = subset,
                            CurrentVersion = referenceSource.Version
                        };

                        var lignes = new List<Reference>();
                        var hasMore = true;

                        while (hasMore)
                        {
                            var deltaReponse = ObtenirDelta(requete);

                            lignes.AddRange(deltaReponse.Results.Select(ReferenceFactory.Creer).Where(r => r != null));

                            // Pages advance by MaxItems. For example, starting at 0 with MaxItems
                            // 100, StartIndex goes 0, 100, 200 until a reply has HasMore false;
                            // null results from ReferenceFactory.Creer are dropped.
                            requete.StartIndex += requete.MaxItems;
                            hasMore = deltaReponse.HasMore;
                        }

                        var versionRequete = new GetReferenceVersionRequete
                        {
                            ReferenceCode = referenceSource.Code,
                            Subset = subset
                        };
                        // The version is read only after all pages arrive, and it is saved
                        // together with the collected rows.
                        referenceSource.Version = ObtenirVersion(versionRequete);

                        _datasource.MettreAJour(referenceSource, lignes);
                    }
                }
                finally
                {
                    _verrouControleur.LibererVerrou();
                }
            }

            private int ObtenirVersion(GetReferenceVersionRequete requete)
            {
                requete.BaseAddress = _dorlemexApiBaseAddress;
                requete.Credential = _credential;

                var res = DorlemexApi.GetReferenceVersion(requete);
                // A missing CurrentVersion becomes 0.
                return res.CurrentVersion.GetValueOrDefault();
            }

            private RechercheReponse<ReferenceDelta> ObtenirDelta(GetReferenceDeltaRequete requete)
            {
                requete.BaseAddress = _dorlemexApiBaseAddress;
                requete.Credential = _credential;

                return DorlemexApi.GetReferenceDelta(requete);
            }
        }
}
