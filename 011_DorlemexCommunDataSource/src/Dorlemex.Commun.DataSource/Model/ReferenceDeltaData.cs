using Newtonsoft.Json;

namespace Dorlemex.Commun.DataSource.Model
{
	public class ReferenceDeltaData
	{
		/// <summary>
		/// Clé de la donnée.
		/// </summary>
		[JsonProperty(PropertyName = "key")]
		public string Key { get; set; }

		/// <summary>
		/// Donnée.
		/// ATTENTION - ce propriété n'est pas strictement une chaine et vaut mieux être deserialisé manuellement plutot que par Newtonsoft.
		/// </summary>
		[JsonProperty(PropertyName = "data")]
		public string Data { get; set; }
	}
}
