/*
 * Base for every outgoing request: target address and credential, both kept out of serialized
 * JSON.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Securite;
using System;

namespace Dorlemex.Commun.DataSource.Requete
{
	public class RequeteBase
	{
		[JsonIgnore]
		public Uri BaseAddress { get; set; }

		/// <summary>
		/// Credential.
		/// </summary>
		[JsonIgnore]
		public DorlemexCredential Credential { get; set; }
	}
}
