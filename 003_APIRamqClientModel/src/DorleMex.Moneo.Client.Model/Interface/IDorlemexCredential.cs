/*
 * COM-visible contract for one set of login data: client code, username, password and a token
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("247CE705-0172-41F7-926B-8E0BD2CC2A2C")]
    public interface IDorlemexCredential
    {
        string ClientCode { get; set; }

        string Password { get; set; }

        string Token { get; set; }

        string Username { get; set; }
    }
}
