/*
 * COM-visible contract for a professional reference: client id, licence, reference type, names,
 * territory, request date and hour, profession type, and a nested ProfessionnelReferant for the
 * referrer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("C1413D17-9805-4D08-965B-5D965E6499FE")]
    public interface IProfessionnelReference
    {
        string IdClient { get; set; }

        string Licence { get; set; }

        string TypeReferenceProfessionnel { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        string Territoire { get; set; }

        string StrDateDemande { get; set; }

        string HeureDemande { get; set; }

        string TypeProfession { get; set; }

        ProfessionnelReferant ProfessionnelReferant { get; set; }
    }
}
