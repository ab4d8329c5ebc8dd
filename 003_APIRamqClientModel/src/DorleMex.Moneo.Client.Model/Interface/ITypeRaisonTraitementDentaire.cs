/*
 * COM-visible contract for a category of dental treatment reasons: an integer type, a description
 * and an indexed list of RaisonTraitementDentaire items.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("A5C3388A-8862-402C-B241-51BC1020DBE8")]
    public interface ITypeRaisonTraitementDentaire
    {
        int TypeRaison { get; set; }
        string Description { get; set; }

        void AddRaison(RaisonTraitementDentaire item);
        RaisonTraitementDentaire GetRaisonByIndex(Int32 index);
        int RaisonsCount { get; }
    }
}
