/*
 * COM-visible invoice query that adds string views of the base request's nullable date filters,
 * plus constant names for sort keys and sort order.
 */
using DorleMex.Moneo.Client.DataSource.Requete.Interface;using DorleMex.Moneo.Commun.Utils;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Requete{[Guid("2E05E1E9-F08D-45B1-AC2C-C0DBFBDC8B15")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GetFacturesRequete : Commun.DataSource.Requete.GetFacturesRequete, IGetFacturesRequete
    {
        public string StrDateSaisieDebutPeriode
        {
            get { return ParseUtils.ToString(DateSaisieDebutPeriode); }
            // Setting converts the text through DateUtils.ToNullableDateTime into the inherited
            // nullable date, and getting formats it back with ParseUtils.ToString, so both views
            // share one stored value.
            set { DateSaisieDebutPeriode = DateUtils.ToNullableDateTime(value); }
        }

        public string StrDateSaisieFinPeriode
        {
            get { return ParseUtils.ToString(DateSaisieFinPeriode); }
            set { DateSaisieFinPeriode = DateUtils.ToNullableDateTime(value); }
        }

        public string StrDateCoupure
        {
            get { return ParseUtils.ToString(DateCoupure); }
            set { DateCoupure = DateUtils.ToNullableDateTime(value); }
        }

        /// <summary>
        /// These five constants are read-only text values; reading them changes nothing on the
        /// request.
        /// </summary>
        public string _TrierParDateSaisie => "dateSaisie";

        public string _TrierParLicenceProfessionnelDateSaisie => "licenceProfessionnelDateSaisie";

        public string _TrierParNumeroRAMQ => "numeroRAMQ";

        public string _OrdreAscendant => "ascendant";

        public string _OrdreDescendant => "descendant";
    }
}
