/*
 * COM-visible contract for one set of login data keyed by agency id: username, password and token.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("04407799-2E08-4C29-ACFB-7E6BA3FF6AA0")]
    public interface IMoneoCredential
    {
        string IdAgence { get; set; }

        string Password { get; set; }

        string Token { get; set; }

        string Username { get; set; }
    }
}
