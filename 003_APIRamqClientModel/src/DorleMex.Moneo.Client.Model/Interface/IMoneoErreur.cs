/*
 * COM-visible, read-only contract for an error: status and message type strings and a bilingual
 * MessageDetail title.
 */
using System;
using DorleMex.Moneo.Commun.Erreur;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("F9B3340F-C2D0-4F3D-A22C-0D6E4B7625BE")]
    public interface IMoneoErreur
    {
        string Status { get; }

        string TypeMessage { get; }

        MessageDetail Titre { get; }
    }
}
