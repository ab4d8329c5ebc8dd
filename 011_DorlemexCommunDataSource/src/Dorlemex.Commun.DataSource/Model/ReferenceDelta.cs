using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using Dorlemex.Commun.DataSource.Enumeration;

namespace Dorlemex.Commun.DataSource.Model
{
	public class ReferenceDelta
	{
		public const string _DiagnosticReferenceCode     = "DIAG";
        public const string _PractitionerReferenceCode   = "PRACTITIONER";
		public const string _ErrorMessageRamqReferenceCode = "RAMQERRORMESSAGE";

		/// <summary>
		/// Code de la reference.
		/// </summary>
		[JsonProperty(PropertyName = "referenceCode")]
		public string ReferenceCode { get; set; }

		/// <summary>
		/// Subset.
		/// </summary>
		[JsonProperty(PropertyName = "subset")]
		public string Subset { get; set; }

		/// <summary>
		/// Version du delta précedent.
		/// </summary>
		[JsonProperty(PropertyName = "previousVersion")]
		public int? PreviousVersion { get; set; }

		/// <summary>
		/// Version du delta.
		/// </summary>
		[JsonProperty(PropertyName = "version")]
		public int Version { get; set; }

		/// <summary>
		/// Opération effectuée.
		/// </summary>
		[JsonProperty(PropertyName = "operation")]
		[JsonConverter(typeof(EnumConverter))]
		public DeltaOperationEnumeration Operation { get; set; }

		/// <summary>
		/// Donnée du delta.
		/// </summary>
		[JsonProperty(PropertyName = "data")]
		public ReferenceDeltaData Data { get; set; }
	}
}
