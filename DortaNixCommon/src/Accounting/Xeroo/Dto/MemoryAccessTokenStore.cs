/*
 * Stores the Xero API token for each account package in the AccountPackageRefreshToken column of
 * that package's database row, using the token's UserId, read as a number, as the package's
 * primary key. Find loads and deserializes the stored text, Add serializes a token over it, and
 * Delete blanks it. Exceptions raised while loading, converting or saving are logged and
 * swallowed, so callers get null or no change rather than an error.
 */
using System;

using Xero.Api.Infrastructure.Interfaces;
using Xero.Api.Infrastructure.OAuth;

using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace DortaNix.Common.Accounting.Xeroo.Dto
{
    public class MemoryAccessTokenStore : Xero.Api.Infrastructure.Interfaces.ITokenStore
    {
        #region ITokenStore Members

        /// <summary>
        /// Returns null in four cases: userId is blank, userId does not convert to a positive id,
        /// no AccountPackage row has that key, or loading or deserializing throws. For example,
        /// "42" loads package 42 and turns its stored text into a Token.
        /// </summary>
        public IToken Find(String userId)
        {
            if (String.IsNullOrWhiteSpace(userId))
            {
                return null;
            }

            long idAccountPackage = userId.ToLong();
            if (idAccountPackage <= 0)
            {
                return null;
            }

            IToken result = null;

            try
            {
                var c = new AccountPackage();
                if (c.LoadByPrimaryKey(idAccountPackage))
                {
                    result = c.AccountPackageRefreshToken.Deserialize<Token>();
                }
            }
            catch (Exception e)
            {
                e.Log();
            }

            return result;
        }

        /// <summary>
        /// Overwrites the stored token of an existing package only; a non-positive id or a missing
        /// row is skipped silently. token must not be null, because UserId is read before the try.
        /// </summary>
        public void Add(IToken token)
        {
            var accountPackageId = token.UserId.ToLong();

            if (accountPackageId > 0)
            {
                try
                {
                    AccountPackage accountPackage = new AccountPackage();
                    if (accountPackage.LoadByPrimaryKey(accountPackageId))
                    {
                        accountPackage.AccountPackageRefreshToken = token.Serialize();
                        accountPackage.Save();
                    }
                }
                catch (Exception e)
                {
                    e.Log();
                }
            }
        }

        /// <summary>
        /// Clears the token column but keeps the package row itself, and the row is saved with an
        /// empty string.
        /// </summary>
        public void Delete(IToken token)
        {
            var accountPackageId = token.UserId.ToLong();
            if (accountPackageId > 0)
            {
                try
                {
                    AccountPackage accountPackage = new AccountPackage();
                    if (accountPackage.LoadByPrimaryKey(accountPackageId))
                    {
                        accountPackage.AccountPackageRefreshToken = string.Empty;
                        accountPackage.Save();
                    }
                }
                catch (Exception e)
                {
                    e.Log();
                }
            }
        }

        #endregion
    }
}
