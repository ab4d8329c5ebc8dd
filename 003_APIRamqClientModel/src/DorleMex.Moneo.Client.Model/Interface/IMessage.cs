/*
 * COM-visible contract that wraps one MessageDetail, which carries the French and English text.
 */
using System;
using DorleMex.Moneo.Commun.Erreur;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("F43DFFA6-DA9B-4991-AA63-B3649C217EED")]
    public interface IMessage
    {
        MessageDetail MessageDetail { get; set; }
    }
}
