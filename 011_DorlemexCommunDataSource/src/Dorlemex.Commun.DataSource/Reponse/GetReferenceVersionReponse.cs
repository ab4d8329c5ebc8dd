using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using Dorlemex.Commun.DataSource.Enumeration;

namespace Dorlemex.Commun.DataSource.Reponse
{
	public class GetReferenceVersionReponse
	{
		/// <summary>
		/// Code Référence.
		/// </summary>
		[JsonProperty(PropertyName = "referenceCode")]
		public string ReferenceCode { get; set; }

		/// <summary>
		/// Sub set.
		/// </summary>
		[JsonProperty(PropertyName = "subset")]
		public string Subset { get; set; }

		/// <summary>
		/// Nom du fichier pour la version courante.
		/// </summary>
		[JsonProperty(PropertyName = "currentVersionFilename")]
		public string CurrentVersionFilename { get; set; }

		/// <summary>
		/// Nom du fichier pour la version suivante.
		/// </summary>
		[JsonProperty(PropertyName = "nextVersionFilename")]
		public string NextVersionFilename { get; set; }

		/// <summary>
		/// Version courante de la référence.
		/// </summary>
		[JsonProperty(PropertyName = "currentVersion")]
		public int? CurrentVersion { get; set; }

		/// <summary>
		/// Version prochaine de la référence.
		/// </summary>
		[JsonProperty(PropertyName = "nextVersion")]
		public int? NextVersion { get; set; }

		/// <summary>
		/// Status de la version courante de la référence.
		/// </summary>
		[JsonProperty(PropertyName = "status")]
		[JsonConverter(typeof(EnumConverter))]
		public VersionStatusEnumeration Status { get; set; }
	}
}
