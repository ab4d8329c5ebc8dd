/*
 * Holds a machine identifier and password, a bool that flags whether the password is encrypted, a
 * renewal date string and a message.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("9DC7521B-4752-467E-BE09-4D42CBBF3C8E")]
    public interface IIdentifiantMachine
    {
        string DateRenouvellement { get; set; }
        string Identifiant { get; set; }
        string MotDePasse { get; set; }
        bool MotDePasseCrypte { get; set; }
        string Message { get; set; }
    }
}
