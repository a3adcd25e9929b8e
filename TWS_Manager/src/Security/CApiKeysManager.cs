/*
 * Builds an API key by joining the protocol code, scope, server name, a fixed field, a UTC
 * timestamp and a generated suffix with pipes, then encrypting that string with the class's static
 * key.
 */
using System;
using TWS_Constants;
using TWS_Database;
using DaldaTor;

namespace TWS_Manager.Security {
    public class CApiKeysManager   {

        static string _cryptKey = "CRYPT_KEY_PLACEHOLDER";
        /// <summary>
        /// Twelve digits, from year down to minute, with no separators.
        /// </summary>
        static string _dateFormat = "yyyyMMddHHmm";

        public static string Create(string serverName, EApiKeyScope scope = EApiKeyScope.WsAccess) {
            string strApiKey = "";
            // Enums are written as their integer values.
            strApiKey += (int)ECryptProtocol.Api +  "|";
            strApiKey += (int)scope +  "|";
            strApiKey += serverName + "|";
            strApiKey += "unknown" + "|";
            strApiKey += DateTime.UtcNow.ToString(_dateFormat) + "|";
            strApiKey += CTools.GeneratePassword(3);
            CCryptage crpt = new CCryptage(_cryptKey);

            // Decrypting needs the same key.
            return crpt.EncrypterChaine(strApiKey);
        }
    }
}
