/*
 * Dental detail of an invoice line: tooth, surface combination, treatment reason and site, each as
 * its own nested serialized object, plus the medications consumed. Medications are added one at a
 * time through AddMedicamentConsomme into a private ListeTableau, and MedicamentsConsommes reads
 * that list back as the array that gets serialized.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Détail dentiste d'une ligne de facture.
    /// </summary>
    [Guid("4DF16D6D-5D8C-4C4B-8251-DF6201B03672")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "DetailDentiste")]
    public class DetailDentiste : IDetailDentiste
    {
        /// <summary>
        /// Backing store shared by the medication getter and adder, created with the instance so
        /// that adding needs no prior setup.
        /// </summary>
        private ListeTableau<Medicament> _medicamentsConsommes = new ListeTableau<Medicament>();

        [DataMember(Name = "numeroDent", IsRequired = false)]
        public NumeroDent NumeroDent { get; set; }

        [DataMember(Name = "combinaisonSurfaceDent", IsRequired = false)]
        public CombinaisonSurfaceDent CombinaisonSurfaceDent { get; set; }

        [DataMember(Name = "typeRaisonTraitementDentaire", IsRequired = false)]
        public TypeRaisonTraitementDentaire TypeRaisonTraitementDentaire { get; set; }

        [DataMember(Name = "raisonTraitementDentaire", IsRequired = false)]
        public RaisonTraitementDentaire RaisonTraitementDentaire { get; set; }

        [DataMember(Name = "typeSiteTraitementDentaire", IsRequired = false)]
        public TypeSiteTraitementDentaire TypeSiteTraitementDentaire { get; set; }

        [DataMember(Name = "siteTraitementDentaire", IsRequired = false)]
        public SiteTraitementDentaire SiteTraitementDentaire { get; set; }

        /// <summary>
        /// A plain string, unlike the object-typed reason and site members above.
        /// </summary>
        [DataMember(Name = "typeMedicamentConsomme", IsRequired = false)]
        public string TypeMedicamentConsomme { get; set; }

        [DataMember(Name = "medicamentsConsommes", IsRequired = false)]
        public Medicament[] MedicamentsConsommes
        {
            get { return _medicamentsConsommes.Tableau; }
        }

        /// <summary>
        /// The only way to add a medication, because MedicamentsConsommes has no setter.
        /// </summary>
        public void AddMedicamentConsomme(Medicament item)
        {
            _medicamentsConsommes.Add(item);
        }
    }
}
