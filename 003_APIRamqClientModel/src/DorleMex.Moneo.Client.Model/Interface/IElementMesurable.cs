/*
 * COM-visible contract for a measurable element: code, description, unit of measure and value,
 * each held as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("8BA537BD-2841-46F5-A0CD-A8032C93705D")]
    public interface IElementMesurable
    {
        string StrCode { get; set; }
        string Description { get; set; }
        string StrUniteMesure { get; set; }
        string StrValeur { get; set; }
    }
}
