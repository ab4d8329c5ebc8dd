using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Supercode with its ordered lines. Id and Ordre are nullable, while EstChoixMultiple and
    /// EstPrefere read as false when absent. The group, speciality, professional and place are
    /// independent references, and nothing here checks that they agree.
    /// </summary>
    public class Supercode
    {
        /// <summary>
        /// Initializes nothing, so Lignes and every reference stay null until set. Callers adding
        /// lines must create the list first.
        /// </summary>
        public Supercode()
        {
        }

        /// <summary>
        /// Obtient ou définit l'ID externe associé au supercode.
        /// </summary>
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// Obtient ou définit l'ID.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        /// <summary>
        /// Obtient ou définit le nom.
        /// </summary>
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Obtient ou définit l'ordre.
        /// </summary>
        [JsonProperty(PropertyName = "ordre")]
        public int? Ordre { get; set; }

        /// <summary>
        /// Obtient ou définit la condition du choix multiple.
        /// </summary>
        [JsonProperty(PropertyName = "estChoixMultiple")]
        public bool EstChoixMultiple { get; set; }

        /// <summary>
        /// Obtient ou définit la condition du préféré.
        /// </summary>
        [JsonProperty(PropertyName = "estPrefere")]
        public bool EstPrefere { get; set; }

        /// <summary>
        /// Obtient ou définit le groupe de supercode.
        /// </summary>
        [JsonProperty(PropertyName = "groupe")]
        public GroupeSupercode Groupe { get; set; }

        /// <summary>
        /// Obtient ou définit la spécialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        /// <summary>
        /// Obtient ou définit le professionnel.
        /// </summary>
        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        /// <summary>
        /// Obtient ou définit le lieu de dispensation.
        /// </summary>
        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des lignes de supercode.
        /// </summary>
        [JsonProperty(PropertyName = "lignes")]
        public List<LigneSupercode> Lignes { get; set; }
    }
}
