/*
 * Groups dental treatment reasons under one integer type and a description. Raisons starts empty.
 * Callers append with AddRaison and read back by position with GetRaisonByIndex and RaisonsCount,
 * which take and return only an int or an element so a COM client can walk the list.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FDC46D1F-4DEB-47D1-8AC0-E3059900E695")]
    [ComVisible(true)]
    public class TypeRaisonTraitementDentaire : ITypeRaisonTraitementDentaire
    {
        public int TypeRaison { get; set; }
        public string Description { get; set; }
        public List<RaisonTraitementDentaire> Raisons { get; set; } = new List<RaisonTraitementDentaire>();

        public void AddRaison(RaisonTraitementDentaire item)
        {
            Raisons.Add(item);
        }
        public RaisonTraitementDentaire GetRaisonByIndex(int index)
        {
            // An index outside the list, or a null list, returns the default instead of throwing.
            return Raisons?.ElementAtOrDefault(index);
        }
        public int RaisonsCount {
            get
            {
                return Raisons?.Count ?? 0;
            }
        }
    }
}
