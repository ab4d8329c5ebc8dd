/*
 * Person other than the patient, that COM clients reach: name, first name, identification number,
 * sex, person type and an optional birth date. The birth date's text view parses with
 * DateUtils.ToNullableDateTime on write.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("DDB92785-0C80-4C65-89C0-99C8C9918B65")]
    [ComVisible(true)]   
    [ClassInterface(ClassInterfaceType.None)]
    public class PersonneAutreQuePatient : IPersonneAutreQuePatient
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string NumeroIdentification { get; set; }
        public string Sexe { get; set; }
        public DateTime? DateNaissance { get; set; }
        public string StrDateNaissance
        {
            get => ParseUtils.ToString(DateNaissance);
            set => DateNaissance = DateUtils.ToNullableDateTime(value);
        }
        public string TypePersonne { get; set; }
    }
    #endregion
}
