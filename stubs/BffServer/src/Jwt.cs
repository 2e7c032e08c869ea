// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The sign-in token: a plain stand-in of the server's JWT, with no real signing service. It is
// header.payload.signature, each part base64url; the payload is JSON with the claims
// Common.FkV1JwtDto reads plus iat/exp, and the signature is a fixed "stand-in" text.
using System;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BffServer
{
    internal static class StandInJwt
    {
        private static readonly string Header = Encode("{\"alg\":\"none\",\"typ\":\"JWT\"}");
        private static readonly string Signature = Encode("stand-in");

        /// <summary>Writes the claims and the expiry into a token.</summary>
        public static string Create(Common.FkV1JwtDto claims, DateTime issuedAtUtc, DateTime expiresUtc)
        {
            var payload = JObject.FromObject(claims);
            payload["iat"] = ToUnixTime(issuedAtUtc);
            payload["exp"] = ToUnixTime(expiresUtc);
            return Header + "." + Encode(payload.ToString(Formatting.None)) + "." + Signature;
        }

        /// <summary>
        /// Reads a token written by <see cref="Create"/>; null when it is not one or has expired.
        /// </summary>
        public static Common.FkV1JwtDto Read(string token, DateTime nowUtc)
        {
            var parts = (token ?? string.Empty).Split('.');
            if (parts.Length != 3 || parts[0] != Header || parts[2] != Signature)
            {
                return null;
            }
            try
            {
                var payload = JObject.Parse(Decode(parts[1]));
                var exp = payload.Value<long?>("exp");
                if (exp == null || exp.Value <= ToUnixTime(nowUtc))
                {
                    return null;
                }
                return payload.ToObject<Common.FkV1JwtDto>();
            }
            catch (Exception ex) when (ex is FormatException || ex is JsonException || ex is ArgumentException)
            {
                return null;
            }
        }

        private static long ToUnixTime(DateTime utc)
        {
            return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        private static string Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static string Decode(string part)
        {
            var base64 = part.Replace('-', '+').Replace('_', '/');
            base64 += new string('=', (4 - base64.Length % 4) % 4);
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }
}
