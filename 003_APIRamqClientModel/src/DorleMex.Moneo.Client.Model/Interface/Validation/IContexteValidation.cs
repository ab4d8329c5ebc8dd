/*
 * COM-visible validation context that carries a Facture, a language and flags, exposes three
 * sub-contexts read-only, and collects history entries and day strings through add methods.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Validation;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("B28FA900-02F8-43A1-B945-D982F90C388D")]
    [ComVisible(true)]
    public interface IContexteValidation
    {
        Facture Facture { get; set; }
        string StrNiveauHistorique { get; set; }
        /// <summary>
        /// These sub-contexts are getter-only, so callers change the returned objects in place
        /// rather than replacing them.
        /// </summary>
        DorleMex.Moneo.Client.Model.Validation.ValidationPortee Portee { get; }
        DorleMex.Moneo.Client.Model.Validation.ContexteInscription ContexteInscription { get; }
        DorleMex.Moneo.Client.Model.Validation.ContexteRemunerationMixte ContexteRemunerationMixte { get; }
        string Langue { get; set; }
        bool EstForfait { get; set; }
        void AddHistoriqueFacture(Facture item);
        void AddJourFerie(string item);
        void Initialiser();
    }
}
