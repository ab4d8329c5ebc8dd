/*
 * COM-visible patient query that adds string views of the inherited birth-date and sex filters.
 */
using DorleMex.Moneo.Client.DataSource.Requete.Interface;using DorleMex.Moneo.Commun.Utils;using System.Runtime.InteropServices;using DorleMex.Moneo.Commun.Model.Enumeration;namespace DorleMex.Moneo.Client.DataSource.Requete{[Guid("A558FE44-3DD7-4802-B104-13045A9F4672")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GetPatientsRequete : Commun.DataSource.Requete.GetPatientsRequete, IGetPatientsRequete
    {
        public string StrDateNaissance
        {
            get { return ParseUtils.ToString(DateNaissance); }
            set { DateNaissance = DateUtils.ToNullableDateTime(value); }
        }

        public string StrSexe
        {
            // Sexe is nullable, so an unset value reads as an empty string.
            get { return Sexe.ToString(); }
            set
            {
                SexeEnumeration res;
                // Enum.TryParse is case-sensitive here and also accepts numeric text; unmatched or
                // null text clears Sexe to null.
                Sexe = !System.Enum.TryParse(value, out res) ? (SexeEnumeration?)null : res;
            }
        }
    }
}
