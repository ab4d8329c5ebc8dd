/*
 * Holds a billing code of a pre-invoice line together with its measurable elements. Besides the
 * whole array, COM clients can read the elements one at a time through ElementMesurablesCount and
 * GetElementsMesurable.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Code de facturation d'une ligne de pré-facture et ses éléments mesurables.
    /// </summary>
    [Guid("4CA978D6-C1A9-4145-9B05-A53FE3148A29")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "CodeFacturationPreFacture")]
    public class CodeFacturationPreFacture : ICodeFacturationPreFacture
    {
        public CodeFacturationPreFacture()
        {
            // Starts with an empty array so that ElementMesurablesCount returns 0 on a new
            // instance. LINQ Count() needs a non-null array.
            ElementsMesurable = new ElementMesurable[0];
        }

        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

        [DataMember(Name = "elementsMesurable", IsRequired = false)]
        public ElementMesurable[] ElementsMesurable { get; set; }

        public int ElementMesurablesCount
        {
            get { return ElementsMesurable.Count(); }
        }

        public ElementMesurable GetElementsMesurable(int index)
        {
            // Valid indexes run from 0 to ElementMesurablesCount - 1. Any other index throws
            // IndexOutOfRangeException.
            return ElementsMesurable[index];
        }
    }
}
