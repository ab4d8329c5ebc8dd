/*
 * Exposes to COM the dental details of a billed act: tooth number, surface combination, treatment
 * reason and site with their types, and the medicines consumed.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("C703DBE3-92A6-4E1D-823F-992341DD69B3")]
    [ComVisible(true)]
    public interface IDetailDentiste
    {
        NumeroDent NumeroDent { get; set; }
        CombinaisonSurfaceDent CombinaisonSurfaceDent { get; set; }
        TypeRaisonTraitementDentaire TypeRaisonTraitementDentaire { get; set; }
        RaisonTraitementDentaire RaisonTraitementDentaire { get; set; }
        TypeSiteTraitementDentaire TypeSiteTraitementDentaire { get; set; }
        SiteTraitementDentaire SiteTraitementDentaire { get; set; }
        string TypeMedicamentConsomme { get; set; }

        /// <summary>
        /// This interface gives the array no setter, so medicines are added through
        /// AddMedicamentConsomme.
        /// </summary>
        Medicament[] MedicamentsConsommes { get; }
        void AddMedicamentConsomme(Medicament item);
    }
}
