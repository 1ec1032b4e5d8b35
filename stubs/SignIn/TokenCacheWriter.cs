// Stand-in for Azure AD B2C sign-in: writes the MSAL.NET token cache file (MSAL v3 JSON) for one
// test user, as a real B2C sign-in would leave it, so a silent sign-in finds the account with no
// network; not the vendor's code.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SignIn
{
    public static class TokenCacheWriter
    {
        // Lifetime of the id token and the access token. MSAL ignores (and refreshes over the
        // network) an access token that expires more than about ten years ahead, so not 2099.
        private const int LifetimeYears = 5;
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Writes the cache file for the user <paramref name="oid"/> signed in to
        /// <paramref name="authority"/> (https://{host}/tfp/{tenant}/{policy} or https://{host}/{tenant}/{policy})
        /// with an access token for exactly <paramref name="scopes"/>. <paramref name="email"/> may be null.
        /// </summary>
        public static void Write(string cachePath, string clientId, string authority, string[] scopes,
                                 string oid, string name, string email)
        {
            var uri = new Uri(authority);
            string[] segments = uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string tenant = segments[segments.Length - 2];
            string policy = segments[segments.Length - 1];
            string environment = uri.Host.ToLowerInvariant();

            // The tenant's id (a GUID, the "tid" claim) is not in the authority; derive a stable one
            // from its name.
            string tenantId = TenantId(tenant);
            // As MSAL stores a B2C sign-in: the client_info B2C returns has uid = "{oid}-{policy}" and
            // utid = tenant id, the home account id is "{uid}.{utid}" in lower case, the realm is the
            // tenant as the authority names it, and the user name is the "name" claim (B2C id tokens
            // have no preferred_username).
            string uid = (oid + "-" + policy).ToLowerInvariant();
            string homeAccountId = uid + "." + tenantId;
            string clientInfo = Base64Url(Encoding.UTF8.GetBytes("{" + Pair("uid", uid) + "," + Pair("utid", tenantId) + "}"));
            string realm = tenant;
            string target = string.Join(" ", scopes);

            DateTime now = DateTime.UtcNow;
            string nowSeconds = Seconds(now);
            string expirySeconds = Seconds(now.AddYears(LifetimeYears));
            string issuer = "https://" + environment + "/" + tenantId + "/v2.0/";

            var idClaims = new StringBuilder();
            AddClaim(idClaims, "iss", issuer);
            AddClaim(idClaims, "sub", oid);
            AddClaim(idClaims, "aud", clientId);
            AddNumber(idClaims, "exp", expirySeconds);
            AddNumber(idClaims, "nbf", nowSeconds);
            AddNumber(idClaims, "iat", nowSeconds);
            AddNumber(idClaims, "auth_time", nowSeconds);
            AddClaim(idClaims, "oid", oid);
            AddClaim(idClaims, "name", name);
            if (!string.IsNullOrEmpty(email))
                idClaims.Append(",\"emails\":[").Append(Quote(email)).Append(']');
            AddClaim(idClaims, "tid", tenantId);
            AddClaim(idClaims, "tfp", policy);
            AddClaim(idClaims, "ver", "1.0");
            // Both tokens have alg none and an empty signature part, while the tokens Azure AD B2C
            // issues are signed, so any check of their signature fails.
            string idToken = UnsignedJwt(idClaims);

            var accessClaims = new StringBuilder();
            AddClaim(accessClaims, "iss", issuer);
            AddClaim(accessClaims, "sub", oid);
            AddClaim(accessClaims, "aud", scopes.Length > 0 ? Resource(scopes[0]) : clientId);
            AddNumber(accessClaims, "exp", expirySeconds);
            AddNumber(accessClaims, "nbf", nowSeconds);
            AddNumber(accessClaims, "iat", nowSeconds);
            AddClaim(accessClaims, "oid", oid);
            AddClaim(accessClaims, "azp", clientId);
            AddClaim(accessClaims, "scp", string.Join(" ", scopes.Select(ScopeName)));
            AddClaim(accessClaims, "tid", tenantId);
            AddClaim(accessClaims, "tfp", policy);
            string accessToken = UnsignedJwt(accessClaims);

            // The refresh token is 32 random bytes in base64url that the service never issued,
            // unlike the token a real sign-in stores, so the service would not accept it for a
            // refresh.
            string refreshToken = Base64Url(Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray());

            string accountKey = Key(homeAccountId, environment, realm);
            string idTokenKey = Key(homeAccountId, environment, "idtoken", clientId, realm, "");
            string accessTokenKey = Key(homeAccountId, environment, "accesstoken", clientId, realm, target);
            string refreshTokenKey = Key(homeAccountId, environment, "refreshtoken", clientId, "", "");
            string appMetadataKey = Key("appmetadata", environment, clientId);

            var json = new StringBuilder();
            json.Append('{');

            json.Append("\"Account\":{").Append(Quote(accountKey)).Append(":{");
            json.Append(Pair("home_account_id", homeAccountId)).Append(',');
            json.Append(Pair("environment", environment)).Append(',');
            json.Append(Pair("client_info", clientInfo)).Append(',');
            json.Append(Pair("realm", realm)).Append(',');
            json.Append(Pair("local_account_id", oid)).Append(',');
            json.Append(Pair("username", name)).Append(',');
            json.Append(Pair("name", name)).Append(',');
            json.Append(Pair("authority_type", "MSSTS"));
            json.Append("}},");

            json.Append("\"IdToken\":{").Append(Quote(idTokenKey)).Append(":{");
            json.Append(Pair("home_account_id", homeAccountId)).Append(',');
            json.Append(Pair("environment", environment)).Append(',');
            json.Append(Pair("credential_type", "IdToken")).Append(',');
            json.Append(Pair("client_id", clientId)).Append(',');
            json.Append(Pair("secret", idToken)).Append(',');
            json.Append(Pair("realm", realm));
            json.Append("}},");

            json.Append("\"AccessToken\":{").Append(Quote(accessTokenKey)).Append(":{");
            json.Append(Pair("home_account_id", homeAccountId)).Append(',');
            json.Append(Pair("environment", environment)).Append(',');
            json.Append(Pair("credential_type", "AccessToken")).Append(',');
            json.Append(Pair("client_id", clientId)).Append(',');
            json.Append(Pair("secret", accessToken)).Append(',');
            json.Append(Pair("realm", realm)).Append(',');
            json.Append(Pair("target", target)).Append(',');
            json.Append(Pair("cached_at", nowSeconds)).Append(',');
            json.Append(Pair("expires_on", expirySeconds)).Append(',');
            json.Append(Pair("extended_expires_on", expirySeconds));
            json.Append("}},");

            json.Append("\"RefreshToken\":{").Append(Quote(refreshTokenKey)).Append(":{");
            json.Append(Pair("home_account_id", homeAccountId)).Append(',');
            json.Append(Pair("environment", environment)).Append(',');
            json.Append(Pair("client_info", clientInfo)).Append(',');
            json.Append(Pair("credential_type", "RefreshToken")).Append(',');
            json.Append(Pair("client_id", clientId)).Append(',');
            json.Append(Pair("secret", refreshToken));
            json.Append("}},");

            json.Append("\"AppMetadata\":{").Append(Quote(appMetadataKey)).Append(":{");
            json.Append(Pair("environment", environment)).Append(',');
            json.Append(Pair("client_id", clientId));
            json.Append("}}");

            json.Append('}');

            string directory = Path.GetDirectoryName(Path.GetFullPath(cachePath));
            Directory.CreateDirectory(directory);
            File.WriteAllText(cachePath, json.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// The tenant id is the 16 MD5 bytes of the lower-cased tenant name read as a GUID, so one
        /// name always gives one id; Azure AD B2C instead assigns each tenant its own GUID, and
        /// this value will not match it.
        /// </summary>
        private static string TenantId(string tenant)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(tenant.ToLowerInvariant()))).ToString();
        }

        // "https://host/api/items.read" -> "https://host/api"
        private static string Resource(string scope)
        {
            int slash = scope.LastIndexOf('/');
            return slash > 0 ? scope.Substring(0, slash) : scope;
        }

        // "https://host/api/items.read" -> "items.read"
        private static string ScopeName(string scope)
        {
            return scope.Substring(scope.LastIndexOf('/') + 1);
        }

        // Cache keys are the parts joined by '-', in lower case.
        private static string Key(params string[] parts)
        {
            return string.Join("-", parts).ToLowerInvariant();
        }

        private static string Seconds(DateTime utc)
        {
            return ((long)(utc - Epoch).TotalSeconds).ToString(CultureInfo.InvariantCulture);
        }

        private static string UnsignedJwt(StringBuilder claims)
        {
            string header = "{\"alg\":\"none\",\"typ\":\"JWT\"}";
            string payload = "{" + claims.ToString().TrimStart(',') + "}";
            return Base64Url(Encoding.UTF8.GetBytes(header)) + "." + Base64Url(Encoding.UTF8.GetBytes(payload)) + ".";
        }

        private static void AddClaim(StringBuilder claims, string name, string value)
        {
            claims.Append(',').Append(Pair(name, value));
        }

        private static void AddNumber(StringBuilder claims, string name, string value)
        {
            claims.Append(',').Append(Quote(name)).Append(':').Append(value);
        }

        private static string Pair(string name, string value)
        {
            return Quote(name) + ":" + Quote(value);
        }

        private static string Quote(string value)
        {
            var text = new StringBuilder("\"");
            foreach (char c in value)
            {
                if (c == '"' || c == '\\')
                    text.Append('\\').Append(c);
                else if (c < ' ')
                    text.Append("\\u").Append(((int)c).ToString("x4"));
                else
                    text.Append(c);
            }
            return text.Append('"').ToString();
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
