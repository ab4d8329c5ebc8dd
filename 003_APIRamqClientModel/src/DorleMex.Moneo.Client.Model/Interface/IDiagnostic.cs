/*
 * COM-visible contract for a diagnostic: a code and its description, both read-write strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("13ECE657-C472-4F9A-8969-AC0A85438F7F")]
    public interface IDiagnostic
    {
        string Code { get; set; }
        string Description { get; set; }
    }
}
