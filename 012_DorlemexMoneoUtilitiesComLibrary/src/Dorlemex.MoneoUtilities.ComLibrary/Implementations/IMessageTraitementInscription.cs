/*
 * Exposes to COM one message from registration processing: an application code, a sequential
 * number, a severity code, and the text in French and in English.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations {
    [Guid("13B48BB7-6F77-4551-9D56-2824A1DBD277")]
    [ComVisible(true)]
    public interface IMessageTraitementInscription
    {
        string CodeApplication { get; set; }
        int NoSequentielMessage { get; set; }
        string CodeSeverite { get; set; }
        string TexteMessageFrancais { get; set; }
        string TexteMessageAnglais { get; set; }
    }
}
