/*
 * Records a reference to another professional: identity fields, the territory, the request date
 * and time, the profession type and a nested ProfessionnelReferant. DateDemande has a string twin
 * that converts through DateUtils and shares one stored value, while HeureDemande is a separate
 * plain string that nothing here joins to the date.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4850B454-DF70-4C8E-87E5-54575E93B9BB")]
    [ComVisible(true)]
    public class ProfessionnelReference : IProfessionnelReference
    {
        public string IdClient { get; set; }
        public string Licence { get; set; }
        public string TypeReferenceProfessionnel { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Territoire { get; set; }

        public DateTime? DateDemande { get; set; }
        public string StrDateDemande { get { return DateUtils.ToDateString(DateDemande); } set { DateDemande = DateUtils.ToNullableDateTime(value); } }
        public string HeureDemande { get; set; }
        public string TypeProfession { get; set; }

        public ProfessionnelReferant ProfessionnelReferant { get; set; }
    }
}
