using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Patient d'une présence, d'une facture ou d'une inscription
    /// </summary>
    [Guid("AD935EB6-9105-4D54-97EA-559988CB148A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Patient")]
    public class Patient : PatientInscrit, IPatient
    {
        /// <summary>
        ///     Le sexe du parent du bénéficiaire : un texte ou un objet {id, description} (<see cref="SexeJson"/>)
        /// </summary>
        [DataMember(Name = "sexeParent", IsRequired = false)]
        public object SexeParentObj { get; set; }

        /// <summary>
        ///     Le code du sexe du parent, lu dans <see cref="SexeParentObj"/>
        /// </summary>
        public string SexeParent
        {
            get { return SexeJson.Texte(SexeParentObj); }
            set { SexeParentObj = value; }
        }

        [DataMember(Name = "codeRaisonCessation", IsRequired = false)]
        public string CodeRaisonCessation { get; set; }

        [OnDeserialized]
        private void LireSexeParent(StreamingContext context)
        {
            SexeParentObj = SexeJson.Lire(SexeParentObj);
        }
    }
}
