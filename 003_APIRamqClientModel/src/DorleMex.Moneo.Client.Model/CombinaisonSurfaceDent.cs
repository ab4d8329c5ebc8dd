/*
 * Tooth-surface combination that COM clients reach, holding its surfaces in a list with add, index
 * and count helpers.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("B5E46663-282D-491F-AAB0-6809D8F07445")]
    [ComVisible(true)]    
    [ClassInterface(ClassInterfaceType.None)]
    public class CombinaisonSurfaceDent : ICombinaisonSurfaceDent
    {
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Set on its own and not derived from Surfaces.Count.
        /// </summary>
        public int NombreSurface { get; set; }
        public List<SurfaceDent> Surfaces { get; set; } = new List<SurfaceDent>();

        public void AddSurface(SurfaceDent item) => Surfaces.Add(item);
        /// <summary>
        /// ElementAtOrDefault returns null for an index outside the list, and the ?. operator
        /// returns null if the list itself was set to null.
        /// </summary>
        public SurfaceDent GetSurfaceByIndex(int index) => Surfaces?.ElementAtOrDefault(index);
        public int SurfacesCount => Surfaces?.Count ?? 0;
    }
    #endregion
}
