/*
 * Patient search criteria with inherited paging. Sexe is a nullable enum, so an unset value stays
 * null rather than taking the enum's zero value.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;
using System;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetPatientsRequete : PagingRequete
    {
        public string Nam { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public DateTime? DateNaissance { get; set; }
        public SexeEnumeration? Sexe { get; set; }
    }
}
