/*
 * Declares the COM-visible contract for a suggestion: settable string and flag properties, a
 * read-only Patient, and three index-getter and count pairs through which callers read billing
 * codes and context elements.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Regles;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// The fixed Guid keeps this interface's identity stable for COM clients from one build to the
    /// next.
    /// </summary>
    [Guid("B691DCE9-485B-452D-8835-F3AC62ED676C")]
    [ComVisible(true)]
    public interface ISuggestion
    {
        string TypeSuggestion { get; set; }
        string StrRole { get; set; }
        string StrNouvelleDateFinService { get; set; }
        string NouvelleHeureFinService { get; set; }
        string SupplementHeureDebutService { get; set; }
        string StrSupplementDateService { get; set; }
        string StrSupplementDateFinService { get; set; }
        string SupplementHeureFinService { get; set; }
        bool CopieReferenceProfessionnel { get; set; }
        bool EstForfait { get; set; }
        Patient Patient { get; }
        /// <summary>
        /// Collections are reached through an index getter paired with a count rather than exposed
        /// as lists, so a COM caller loops up to the matching count.
        /// </summary>
        CodeFacturation GetCodeFacturationByIndex(int index);
        int CodesFacturationCount { get; }
        ElementContexte GetElementContexteByIndex(int index);
        int ElementsContexteCount { get; }
        ElementContexte GetSupplementElementContexte(int index);
        int SupplementElementsContextesCount { get; }
    }
}
