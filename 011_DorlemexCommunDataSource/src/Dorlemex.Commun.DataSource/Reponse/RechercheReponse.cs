using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dorlemex.Commun.DataSource.Reponse
{
	public class RechercheReponse<T>
	{
		public RechercheReponse(int firstIndex, bool hasMore, IEnumerable<T> results)
		{
			FirstIndex = firstIndex;
			HasMore = hasMore;
			Results = results;
		}

		/// <summary>
		/// Index de départ du premier élément.
		/// </summary>
		[JsonProperty(PropertyName = "firstIndex")]
		public int FirstIndex { get; }

		/// <summary>
		/// Résultat contient d'autres résultats.
		/// </summary>
		[JsonProperty(PropertyName = "hasMore")]
		public bool HasMore { get; }

		/// <summary>
		/// Résultat.
		/// </summary>
		[JsonProperty(PropertyName = "results")]
		public IEnumerable<T> Results { get; }
	}
}
