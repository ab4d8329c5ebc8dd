using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Patient tel que Moneo le connaît : identifiant externe, sexe, fin de prise en charge, catégorie et particularités.
    /// Commune à Patient et PatientDetail.
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "PatientInscrit")]
    public abstract class PatientInscrit : PatientIdentite
    {
        private ListeTableau<Particularite> _particularites = new ListeTableau<Particularite>();

        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        /// <summary>
        ///     Le sexe du bénéficiaire : un texte ou un objet {id, description} (<see cref="SexeJson"/>)
        /// </summary>
        [DataMember(Name = "sexe", IsRequired = false)]
        public object SexeObj { get; set; }

        /// <summary>
        ///     Le code du sexe du bénéficiaire, lu dans <see cref="SexeObj"/>
        /// </summary>
        public string Sexe
        {
            get { return SexeJson.Texte(SexeObj); }
            set { SexeObj = value; }
        }

        [DataMember(Name = "dateFinPriseCharge", IsRequired = false)]
        public string DateFinPriseCharge { get; set; }

        [DataMember(Name = "categorieInscription", IsRequired = false)]
        public string CategorieInscription { get; set; }

        [DataMember(Name = "particularites", IsRequired = false)]
        public Particularite[] Particularites
        {
            get { return _particularites.Tableau; }
            set { _particularites.Tableau = value; }
        }

        public int ParticularitesCount
        {
            get { return _particularites.Count; }
        }

        public void AddParticularite(Particularite item)
        {
            _particularites.Add(item);
        }

        public void ClearParticularite()
        {
            _particularites.Clear();
        }

        public Particularite GetParticularite(int index)
        {
            return _particularites[index];
        }

        [OnDeserialized]
        private void LireSexe(StreamingContext context)
        {
            SexeObj = SexeJson.Lire(SexeObj);
        }
    }
}
