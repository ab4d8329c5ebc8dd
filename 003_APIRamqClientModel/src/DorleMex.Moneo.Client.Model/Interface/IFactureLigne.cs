/*
 * COM-visible contract for one invoice line: number, role, service dates and hours, received and
 * preliminary amounts as strings, the billing code, reference data and an optional dental detail.
 * Context elements and other professionals are child lists reached through Add, index getter and
 * count members.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("5167A13C-C6AA-4F3B-9A00-C178B54929F9")]
    public interface IFactureLigne
    {
        string IdClient { get; set; }

        string StrNumero { get; set; }

        string StrRole { get; set; }

        string StrDateService { get; set; }

        string StrDateFinService { get; set; }

        string HeureDebutService { get; set; }

        string HeureFinService { get; set; }

        string StrMontantPercu { get; set; }

        string StrMontantPreliminaire { get; set; }

        CodeFacturation CodeFacturation { get; set; }

        string CodeReference { get; set; }

        string CodeOMIM { get; set; }

        string TypeLieuReference { get; set; }

        /// <summary>
        /// LieuReference reuses the LieuDispensation type. TypeLieuReference is a separate string
        /// beside it.
        /// </summary>
        LieuDispensation LieuReference { get; set; }

        ProfessionnelReference ReferenceProfessionnel { get; set; }

        DetailFactureLigneDentiste DetailDentiste { get; set; }

        string StrDateAutorisationProtheseAcrylique { get; set; }

        string StrDateRealisationExamen { get; set; }

        string HeureRealisationExamen { get; set; }

        string StrDateReceptionAppel { get; set; }

        string HeureReceptionAppel { get; set; }

        void AddElementContexte(ElementContexte item);
        ElementContexte GetElementContexteByIndex(Int32 index);
        int ElementsContextesCount { get; }
        /// <summary>
        /// Other professionals reuse ProfessionnelReference, the same type as
        /// ReferenceProfessionnel.
        /// </summary>
        void AddAutreProfessionnel(ProfessionnelReference item);
        ProfessionnelReference GetAutreProfessionnelByIndex(Int32 index);
        int AutresProfessionnelsCount { get; }
    }
}
