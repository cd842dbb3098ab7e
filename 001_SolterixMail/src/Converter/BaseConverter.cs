/*
 * Resolves an Exchange distinguished name to an SMTP address through a map that subclasses may
 * set, returning null while none is set.
 */
using Rebex.Mail;
using System;
using Rebex.Mime.Headers;

namespace Solterix.Mail.Converter 
{
    class BaseConverter
    {
        protected LegacyExchangeDNMap exchangeDNMap;

        protected string GetSmtpAddressByExchangeDn(string dn)
        {
            if (exchangeDNMap == null)
            {
                return null;
            }
            return exchangeDNMap.GetAddress(dn);
        }
    }
}
