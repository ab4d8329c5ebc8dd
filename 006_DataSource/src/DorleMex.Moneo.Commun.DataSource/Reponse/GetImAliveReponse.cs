/*
 * Wraps the resultat JSON value as an ImAlive. The relative using directive is resolved against
 * the enclosing namespaces.
 */
namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    using Model.Inspecteur.Resultat;
    using Newtonsoft.Json;

    public class GetImAliveReponse
    {
        [JsonProperty(PropertyName = "resultat")]
        public ImAlive Resultat { get; set; }
    }
}
