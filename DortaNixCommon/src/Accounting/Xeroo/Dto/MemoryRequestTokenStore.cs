/*
 * Stores Xero OAuth tokens on AccountPackage records, using the token's user id as the record's
 * primary key. Find loads the record and deserializes its stored token, Add serializes a token
 * onto it and Delete empties it. Each method first loads the record and does nothing if none is
 * found. Exceptions are logged and not rethrown, so callers see null or an unchanged record.
 */
using BusinessObjects;
using System;
using Xero.Api.Infrastructure.Interfaces;
using Xero.Api.Infrastructure.OAuth;

namespace DortaNix.Common.Accounting.Xeroo.Dto
{
    public class MemoryRequestTokenStore : ITokenStore
    {

        public IToken Find(string userId)
        {
            if (string.IsNullOrWhiteSpace(userId))
            {
                return null;
            }

            // Ids that convert to zero or less are rejected before any load.
            long accountPackageId = userId.ToLong();
            if (accountPackageId <= 0)
            {
                return null;
            }

            IToken token = null;

            try
            {
                var accountPackage = new AccountPackage();
                if (accountPackage.LoadByPrimaryKey(accountPackageId))
                {
                    token = accountPackage.AccountPackageToken.Deserialize<Token>();
                }
            }
            catch (Exception x)
            {
                // A load or deserialization failure returns null, just as a missing record does.
                x.Log();
            }

            return token;
        }

        public void Add(IToken token)
        {
            var accountPackageId = token.UserId.ToLong();
            if (accountPackageId > 0)
            {
                try
                {
                    var accountPackage = new AccountPackage();
                    if (accountPackage.LoadByPrimaryKey(accountPackageId))
                    {
                        accountPackage.AccountPackageToken = token.Serialize();
                        accountPackage.Save();
                    }
                }
                catch (Exception x)
                {
                    x.Log();
                }
            }
        }

        public void Delete(IToken token)
        {
            var accountPackageId = token.UserId.ToLong();
            if (accountPackageId > 0)
            {
                try
                {
                    var accountPackage = new AccountPackage();
                    if (accountPackage.LoadByPrimaryKey(accountPackageId))
                    {
                        // The package record itself stays; only its stored token is emptied.
                        accountPackage.AccountPackageToken = string.Empty;
                        accountPackage.Save();
                    }
                }
                catch (Exception x)
                {
                    x.Log();
                }
            }
        }
    }
}
