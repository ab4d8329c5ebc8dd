/*
 * COM-visible contract for the dental detail of an invoice line: tooth number, surface
 * combination, treatment reason and site, each paired with its type object, plus an indexed list
 * of consumed medications.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("F9AA5A53-34C7-4A96-BF53-E08ED078A936")]
    public interface IDetailFactureLigneDentiste
    {
        NumeroDent NumeroDent { get; set; }

        CombinaisonSurfaceDent CombinaisonSurfaceDent { get; set; }

        TypeRaisonTraitementDentaire TypeRaisonTraitementDentaire { get; set; }

        RaisonTraitementDentaire RaisonTraitementDentaire { get; set; }

        TypeSiteTraitementDentaire TypeSiteTraitementDentaire { get; set; }

        SiteTraitementDentaire SiteTraitementDentaire { get; set; }

        void AddMedicamentConsomme(Medicament item);

        Medicament GetMedicamentConsommeByIndex(Int32 index);

        int MedicamentsConsommesCount { get; }

        /// <summary>
        /// A single string on the detail, separate from each Medicament's own identifier type.
        /// </summary>
        string TypeMedicamentConsomme { get; set; }
    }
}
