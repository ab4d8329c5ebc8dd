/*
 * COM-visible contract for an explanatory message: an integer code, its text and a line number
 * held as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("D285F56C-E44C-4B6F-82E2-E5F20038A052")]
    public interface IMessageExplicatif
    {
        int Code { get; set; }

        string Texte { get; set; }

        string StrNumeroLigne { get; set; }
    }
}
