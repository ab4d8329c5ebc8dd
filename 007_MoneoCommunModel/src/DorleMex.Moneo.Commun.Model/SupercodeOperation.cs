/*
 * Extends Supercode with an Operation value that EnumConverter reads and writes in JSON under
 * "operation"; being virtual, subclasses may override it.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class SupercodeOperation : Supercode
    {
        public SupercodeOperation()
        {
        }

        /// <summary>
        /// Obtient ou définit l'opération.
        /// </summary>
        [JsonProperty(PropertyName = "operation")]
        [JsonConverter(typeof(EnumConverter))]
        public virtual OperationEnumeration Operation { get; set; }
    }
}
