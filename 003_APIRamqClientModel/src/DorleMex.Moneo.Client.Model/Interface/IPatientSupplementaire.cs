/*
 * COM-visible contract for an extra patient on an invoice, identified only by Nam.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("5C018156-F2F9-477E-924F-70DFB62FAB71")]
    public interface IPatientSupplementaire
    {
        string Nam { get; set; }
    }
}
