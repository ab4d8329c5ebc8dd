/*
 * COM-visible contract for a billing code with its code, description and agreement number as
 * strings, plus a list of measurable elements reached only through add, get-by-index and count
 * members.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("E2A7BAF2-0666-4C9F-9632-3760C6AFCB1A")]
    public interface ICodeFacturation
    {
        string StrCode { get; set; }
        string Description { get; set; }
        string StrNumeroEntente { get; set; }

        void AddElementMesurable(ElementMesurable item);
        ElementMesurable GetElementMesurable(Int32 index);
        Int32 ElementsMesurableCount { get; }
    }
}
