/*
 * Static client for the reference API. GetReferenceDelta and GetReferenceVersion build a query
 * string, put the reference code into the route and send a GET through HttpUtils. Each request
 * uses its own credential, or else the shared one. ObtenirJetonAuthentification fills that shared
 * credential once through GetAuthentification. GetAuthentification caches tokens per client code
 * and username for seven hours. Requests without their own credential rely on
 * ObtenirJetonAuthentification having succeeded first.
 */
using log4net;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Http;
using DorleMex.Moneo.Commun.Utils.Securite;
using Dorlemex.Commun.DataSource.Reponse;
using Dorlemex.Commun.DataSource.Requete;
using Dorlemex.Commun.DataSource.Model;
using System;
using System.Runtime.Caching;

namespace Dorlemex.Commun.DataSource.Route
{
	public static class DorlemexApi
	{
		private static readonly String urlAuthentification = "/Authentication?api-version=1.0";
		/// <summary>
		/// {0} takes the reference code; the query string is appended after formatting.
		/// </summary>
		private const string urlGetReferenceDelta   = "/v1.0/reference/{0}/delta";
		private const string urlGetReferenceVersion = "/v1.0/reference/{0}/version";

		private static object _credentialLockObject = new object();

		private static readonly ILog _log = LogManager.GetLogger(typeof(DorlemexApi));


		private static Uri _baseAddress;
		/// <summary>
		/// Shared fallback credential, set only by a successful ObtenirJetonAuthentification.
		/// </summary>
		private static DorlemexCredential _credential { get; set; }
		/// <summary>
		/// Once true, ObtenirJetonAuthentification returns without contacting the server again.
		/// </summary>
		private static bool _jetonObtenu;

		/// <summary>
		/// Cherche les delta d'une reference.
		/// </summary>
		/// <param name="requete">Requete.</param>
		/// <returns>Réponse.</returns>
		public static RechercheReponse<ReferenceDelta> GetReferenceDelta(GetReferenceDeltaRequete requete)
		{
			var querystring = new QueryString();
			// Paging is always sent, defaulting to 0 and 100 from RechercheRequete.
			querystring.Add("startIndex", requete.StartIndex);
			querystring.Add("maxItems", requete.MaxItems);
			// Subset and currentVersion are omitted entirely when unset rather than sent empty.
			if (!string.IsNullOrEmpty(requete.Subset))
			{
				querystring.Add("subset", requete.Subset);
			}
			if (requete.CurrentVersion != null)
			{
				querystring.Add("currentVersion", requete.CurrentVersion.Value.ToString());
			}

			// For ReferenceCode "DIAG" this gives "/v1.0/reference/DIAG/delta" followed by
			// whatever the QueryString renders.
			var url        = string.Format(urlGetReferenceDelta, requete.ReferenceCode) + querystring;
			// A credential on the request takes precedence over the shared one.
			var credential = requete.Credential ?? _credential;
			var reponse    = HttpUtils.GetJson<RechercheReponse<ReferenceDelta>>(url, credential, requete.BaseAddress);

			return reponse;
		}

		/// <summary>
		/// Cherche la version d'une référence.
		/// </summary>
		/// <param name="requete">Requete.</param>
		/// <returns>Réponse.</returns>
		public static GetReferenceVersionReponse GetReferenceVersion(GetReferenceVersionRequete requete)
		{
			var querystring = new QueryString();
			if (!string.IsNullOrEmpty(requete.Subset))
			{
				querystring.Add("subset", requete.Subset);
			}

			var url        = string.Format(urlGetReferenceVersion, requete.ReferenceCode) + querystring;
			var credential = requete.Credential ?? _credential;
			var reponse    = HttpUtils.GetJson<GetReferenceVersionReponse>(url, credential, requete.BaseAddress);

			return reponse;
		}

		public static DorlemexCredential GetAuthentification(RequeteBase requete)
		{
			// Serializes the cache check and token fetch so concurrent callers for one account
			// post only once.
			lock (_credentialLockObject)
			{
				// recuperer du cache
				var credential = CacheUtil.Get<DorlemexCredential>(requete.Credential.ClientCode + requete.Credential.Username);
				// On a cache hit the stored credential is returned and the request's own
				// credential object is left untouched.
				if (credential != null)
				{
					return credential;
				}

				// obtenir le jeton
				credential = requete.Credential;
				var token  = HttpUtils.PostJson(urlAuthentification, null, credential, 600000, requete.BaseAddress); //600 secondes

				if (token == null)
				{
					_log.Error("Moneo: Get_authentification: " + credential.Username + " clientCode: " + credential.ClientCode);
				}

				// Surrounding quotes are stripped from the raw response and the result is prefixed
				// with "Bearer". This modifies the request's credential object itself, which is
				// then cached.
				credential.Token = string.Format("Bearer {0}", token.Trim('\"'));

				// After seven hours the entry expires and the next call posts for a new token.
				var cacheItemPolicy = new CacheItemPolicy
				                      {
					                      AbsoluteExpiration = DateTimeOffset.Now.AddHours(7)
				                      };
				CacheUtil.Add(credential, credential.ClientCode + credential.Username, cacheItemPolicy);
				return credential;
			}
		}

		/// <summary>
		/// Obtient le Jwt Authentification et volue les variables globales du Route.
		/// Le retour de méthode indique si le jeton a été bien obtenu.
		/// </summary>
		/// <param name="requete">Requete.</param>
		/// <returns>True si réussi, sinon false.</returns>
		public static Boolean ObtenirJetonAuthentification(RequeteBase requete)
		{
			if (_jetonObtenu)
			{
				return true;
			}

			if (_credential == null)
			{
				try
				{
					// Only the first successful request sets the shared state; later requests'
					// credentials are ignored here.
					_baseAddress = requete.BaseAddress;
					_credential = GetAuthentification(requete);
					_jetonObtenu = true;
				}
				catch (Exception ex)
				{
					_jetonObtenu = false;
					// The original failure becomes the inner exception; the flag stays false, so a
					// later call retries.
					throw new Exception("Erreur lors de l'obtention du jeton d'authentification pour l'API Dorlemex.", ex);
				}
			}

			return _jetonObtenu;
		}
	}
}
