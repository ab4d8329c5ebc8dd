/*
 * Exposes to COM a pre-invoice billing code with its measurable elements. The elements can be read
 * as a whole array or one at a time through the count and the indexed getter.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("9D1FA963-39C8-4147-87BC-27712A0804F6")]
    [ComVisible(true)]
    public interface ICodeFacturationPreFacture
    {
        int Id { get; set; }
        string Description { get; set; }
        ElementMesurable[] ElementsMesurable { get; set; }
        int ElementMesurablesCount { get; }
        ElementMesurable GetElementsMesurable(int index);
    }
}
