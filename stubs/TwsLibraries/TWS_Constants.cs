// Stand-in for the TWS server's shared constants library: the enums and utilities that the add-on and its
// TWS client use, with only the values they name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TWS_Constants
{
    public enum EApiKeyScope { WsAccess, External }

    public enum ECryptProtocol { Api }

    public enum EGuidType { person, application }

    public enum EContactInfoType { PHONE, MOBILE, ADDRESS, OTHERS }

    public enum EConnectionState
    {
        all, idle, initiated, originated, predelivered, delivered, notified, queued, blocked, established,
        held, retrieved, conferenced, transfered, diverted, failed, cleared, disconnected
    }

    public enum EConnectionDirection { in_, outgoing }

    public enum ECCoType { call, conference }

    public enum EStateCCO { Active, Clear }

    public enum EStateReason { Normal, ConfSplit }

    public enum EProtocol { }

    public enum ETwsVariant { }

    public enum EDialingPlanRuleType { }

    public enum EDialingPlanRuleDirection { }

    public static class CUtils
    {
        /// <summary>Drops the characters that XML 1.0 does not allow.</summary>
        public static string ReplaceInvalidXmlCharacters(string text)
        {
            return text == null ? null : new string(text.Where(c => c == '\t' || c == '\n' || c == '\r' || (c >= ' ' && c != '\uFFFE' && c != '\uFFFF')).ToArray());
        }

        /// <summary>Escapes the XML special characters, e.g. a quote becomes &amp;quot;.</summary>
        public static string ReplaceValidXmlCharacters(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        public static bool IsNumber(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^\+?[0-9]+$");
        }

        /// <summary>
        /// Splits a command line the way Windows programs read theirs: blanks separate arguments, quotes group,
        /// 2n backslashes before a quote give n backslashes, 2n+1 give n and a literal quote.
        /// </summary>
        public static string[] CommandLineToArgs(string commandLine)
        {
            var args = new List<string>();
            var current = new StringBuilder();
            bool inQuotes = false, hasArg = false;
            for (int i = 0; i < commandLine.Length; i++)
            {
                char c = commandLine[i];
                if (c == '\\')
                {
                    int count = 0;
                    while (i < commandLine.Length && commandLine[i] == '\\') { count++; i++; }
                    if (i < commandLine.Length && commandLine[i] == '"')
                    {
                        current.Append('\\', count / 2);
                        if (count % 2 == 1) current.Append('"');
                        else inQuotes = !inQuotes;
                    }
                    else
                    {
                        current.Append('\\', count);
                        i--;
                    }
                    hasArg = true;
                }
                else if (c == '"')
                {
                    inQuotes = !inQuotes;
                    hasArg = true;
                }
                else if (char.IsWhiteSpace(c) && !inQuotes)
                {
                    if (hasArg) args.Add(current.ToString());
                    current.Clear();
                    hasArg = false;
                }
                else
                {
                    current.Append(c);
                    hasArg = true;
                }
            }
            if (hasArg) args.Add(current.ToString());
            return args.ToArray();
        }

        public static string XmlSerializeUTF8<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }

    public static class CTools
    {
        private const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";

        public static string GeneratePassword(int length)
        {
            var bytes = new byte[length];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            return new string(bytes.Select(b => Chars[b % Chars.Length]).ToArray());
        }

        public static T XmlDeserializeUTF8<T>(string xml)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
    }

    /// <summary>AES with a key and IV drawn from the given pass phrase; the cipher text is Base64.</summary>
    public class CCryptage
    {
        private readonly byte[] _key;
        private readonly byte[] _iv;

        public CCryptage(string passPhrase)
        {
            using (var derive = new Rfc2898DeriveBytes(passPhrase, Encoding.UTF8.GetBytes("CCryptage"), 1000))
            {
                _key = derive.GetBytes(32);
                _iv = derive.GetBytes(16);
            }
        }

        public string EncrypterChaine(string text)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(_key, _iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
