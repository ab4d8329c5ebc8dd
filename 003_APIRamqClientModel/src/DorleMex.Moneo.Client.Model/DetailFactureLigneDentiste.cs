/*
 * Dental detail of a billing line: tooth number, surface combination, treatment reason and site
 * with their types, and the medications consumed. The medications sit in a list that COM callers
 * fill and read through add, index and count helpers.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("C284BB7F-2B85-489A-B31E-693BD3A4B242")]
    [ComVisible(true)]  
    [ClassInterface(ClassInterfaceType.None)]
    public class DetailFactureLigneDentiste : IDetailFactureLigneDentiste
    {
        public NumeroDent NumeroDent { get; set; }
        public CombinaisonSurfaceDent CombinaisonSurfaceDent { get; set; }
        public TypeRaisonTraitementDentaire TypeRaisonTraitementDentaire { get; set; }
        public RaisonTraitementDentaire RaisonTraitementDentaire { get; set; }
        public TypeSiteTraitementDentaire TypeSiteTraitementDentaire { get; set; }
        public SiteTraitementDentaire SiteTraitementDentaire { get; set; }
        public List<Medicament> MedicamentsConsommes { get; set; } = new List<Medicament>();
        public string TypeMedicamentConsomme { get; set; }

        /// <summary>
        /// Add has no null guard, so it throws if MedicamentsConsommes was replaced by null. The
        /// getter and the count below tolerate a null list and yield null and 0.
        /// </summary>
        public void AddMedicamentConsomme(Medicament item) => MedicamentsConsommes.Add(item);
        public Medicament GetMedicamentConsommeByIndex(int index) => MedicamentsConsommes?.ElementAtOrDefault(index);
        public int MedicamentsConsommesCount => MedicamentsConsommes?.Count ?? 0;
    }
    #endregion
}
