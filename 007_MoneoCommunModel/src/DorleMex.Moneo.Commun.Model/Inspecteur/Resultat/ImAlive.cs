/*
 * A liveness reply serialized as statut and texte; the constructor sets true and the ImAlive text,
 * so a new instance already reports alive.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class ImAlive
    {
        public const string CONST_I_AM_ALIVE = "ImAlive";

        public ImAlive()
        {
            Statut = true;
            Texte = CONST_I_AM_ALIVE;
        }
             
        [JsonProperty(PropertyName = "statut")]
        public bool Statut { get; set; }

        [JsonProperty(PropertyName = "texte")]
        public string Texte { get; set; }
    }
}
