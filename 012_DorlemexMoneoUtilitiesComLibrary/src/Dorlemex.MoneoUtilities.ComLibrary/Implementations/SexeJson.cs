using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Sexe reçu sous forme d'objet {id, description} plutôt que de texte.
    /// </summary>
    [Guid("3D537717-D3F0-4263-9615-4E0D3F920408")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "SexeJson")]
    public class SexeJson : ISexeJson
    {
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// Valeur lue du JSON : un objet devient un <see cref="SexeJson"/>, un texte reste un texte.
        /// </summary>
        internal static object Lire(object valeur)
        {
            var objet = valeur as JObject;
            return objet != null ? objet.ToObject<SexeJson>() : valeur;
        }

        /// <summary>
        /// Le code du sexe : le texte lui-même ou l'id de l'objet.
        /// </summary>
        internal static string Texte(object valeur)
        {
            var sexe = valeur as ISexeJson;
            return sexe != null ? sexe.Id : valeur as string;
        }
    }
}
