// Stand-in for the maker's sign-in service (the identity provider the suite signs its users in with, OpenID Connect
// code flow with PKCE): below "signin/" the discovery document, its signing key, a plain sign-in page that takes an
// e-mail address (no password, no account store), the token endpoint (authorization code and refresh token) and user
// info. Below "id/telemetry/login" the ID service hands out the sign-in details that name this provider.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace CloudServicesStandIn
{
    internal sealed class SignInApi
    {
        /// <summary>The client the sign-in details name; the suite passes it back as client_id.</summary>
        public const string ClientId = "automation-suite";

        /// <summary>The redirect the sign-in details name; the suite's embedded browser catches it, nothing serves it.</summary>
        public const string Redirect = "http://127.0.0.1/signin-callback";

        private readonly CloudServer _server;
        private readonly RSACryptoServiceProvider _key = new RSACryptoServiceProvider(2048);
        private readonly string _keyId = Guid.NewGuid().ToString("N");
        private readonly ConcurrentDictionary<string, Grant> _codes = new ConcurrentDictionary<string, Grant>();
        private readonly ConcurrentDictionary<string, Grant> _refreshTokens = new ConcurrentDictionary<string, Grant>();
        private readonly ConcurrentDictionary<string, Grant> _accessTokens = new ConcurrentDictionary<string, Grant>();

        public SignInApi(CloudServer server)
        {
            _server = server;
        }

        private string Issuer => _server.BaseUri + "signin";

        /// <summary>id/telemetry/login: the sign-in details of the ID service.</summary>
        public void LoginDetails(Reply reply)
        {
            reply.SetJson(new
            {
                provider = Issuer,
                clientId = ClientId,
                scopes = "openid profile email offline_access",
                redirect = Redirect,
                useIdentityToken = true,
                loadIdentityProfile = false
            });
        }

        public void Handle(Request request, Reply reply)
        {
            var path = string.Join("/", request.Segments).ToLowerInvariant();
            switch (path)
            {
                case ".well-known/openid-configuration":
                    Discovery(reply);
                    break;
                case "jwks":
                    Keys(reply);
                    break;
                case "authorize":
                    Authorize(request, reply);
                    break;
                case "token":
                    Token(request, reply);
                    break;
                case "userinfo":
                    UserInfo(request, reply);
                    break;
                default:
                    reply.NotFound("signin/" + path);
                    break;
            }
        }

        private void Discovery(Reply reply)
        {
            reply.SetJson(new
            {
                issuer = Issuer,
                authorization_endpoint = Issuer + "/authorize",
                token_endpoint = Issuer + "/token",
                userinfo_endpoint = Issuer + "/userinfo",
                jwks_uri = Issuer + "/jwks",
                response_types_supported = new[] { "code" },
                grant_types_supported = new[] { "authorization_code", "refresh_token" },
                subject_types_supported = new[] { "public" },
                id_token_signing_alg_values_supported = new[] { "RS256" },
                code_challenge_methods_supported = new[] { "S256", "plain" },
                scopes_supported = new[] { "openid", "profile", "email", "offline_access" },
                token_endpoint_auth_methods_supported = new[] { "none", "client_secret_post" }
            });
        }

        private void Keys(Reply reply)
        {
            var parameters = _key.ExportParameters(false);
            reply.SetJson(new
            {
                keys = new[]
                {
                    new { kty = "RSA", use = "sig", alg = "RS256", kid = _keyId, n = Base64Url(parameters.Modulus), e = Base64Url(parameters.Exponent) }
                }
            });
        }

        /// <summary>
        /// GET shows the sign-in page; POST (the page's form) with an e-mail address redirects to the client's redirect with
        /// a one-time code for that address.
        /// </summary>
        private void Authorize(Request request, Reply reply)
        {
            var fields = request.Method == "POST" ? HttpUtility.ParseQueryString(request.Body) : request.Query;
            if (fields["client_id"] != ClientId || string.IsNullOrEmpty(fields["redirect_uri"]) || fields["response_type"] != "code")
            {
                reply.Status = 400;
                reply.SetJson(new { error = "invalid_request" });
                return;
            }

            var email = fields["email"];
            if (request.Method != "POST" || string.IsNullOrWhiteSpace(email))
            {
                reply.ContentType = "text/html; charset=utf-8";
                var hidden = string.Concat(new[] { "client_id", "redirect_uri", "response_type", "scope", "state", "nonce", "code_challenge", "code_challenge_method" }
                    .Where(name => fields[name] != null)
                    .Select(name => $"<input type=\"hidden\" name=\"{name}\" value=\"{WebUtility.HtmlEncode(fields[name])}\"/>"));
                reply.Body = Encoding.UTF8.GetBytes(
                    "<!DOCTYPE html><html><head><title>Sign in</title></head><body><form method=\"post\">" + hidden +
                    "<label>E-mail <input type=\"email\" name=\"email\" autofocus/></label> <button type=\"submit\">Sign in</button>" +
                    "</form></body></html>");
                return;
            }

            var code = NewToken();
            _codes[code] = new Grant(email.Trim(), fields["nonce"], fields["code_challenge"], fields["code_challenge_method"], fields["redirect_uri"]);
            var location = fields["redirect_uri"] + (fields["redirect_uri"].Contains("?") ? "&" : "?") +
                           "code=" + Uri.EscapeDataString(code) +
                           (fields["state"] != null ? "&state=" + Uri.EscapeDataString(fields["state"]) : string.Empty) +
                           "&iss=" + Uri.EscapeDataString(Issuer);
            reply.Status = 302;
            reply.Headers["Location"] = location;
        }

        private void Token(Request request, Reply reply)
        {
            var fields = HttpUtility.ParseQueryString(request.Body);
            Grant grant;
            switch (fields["grant_type"])
            {
                case "authorization_code":
                    if (!_codes.TryRemove(fields["code"] ?? string.Empty, out grant) || grant.RedirectUri != fields["redirect_uri"] || !grant.Verifies(fields["code_verifier"]))
                    {
                        TokenError(reply, "invalid_grant");
                        return;
                    }

                    break;
                case "refresh_token":
                    if (!_refreshTokens.TryRemove(fields["refresh_token"] ?? string.Empty, out grant))
                    {
                        TokenError(reply, "invalid_grant");
                        return;
                    }

                    break;
                default:
                    TokenError(reply, "unsupported_grant_type");
                    return;
            }

            var accessToken = NewToken();
            var refreshToken = NewToken();
            _accessTokens[accessToken] = grant;
            _refreshTokens[refreshToken] = grant;
            reply.Headers["Cache-Control"] = "no-store";
            reply.SetJson(new
            {
                access_token = accessToken,
                token_type = "Bearer",
                expires_in = 3600,
                refresh_token = refreshToken,
                id_token = IdentityToken(grant)
            });
        }

        private void UserInfo(Request request, Reply reply)
        {
            var authorization = request.Headers["Authorization"] ?? string.Empty;
            const string bearer = "Bearer ";
            if (!authorization.StartsWith(bearer, StringComparison.OrdinalIgnoreCase) ||
                !_accessTokens.TryGetValue(authorization.Substring(bearer.Length).Trim(), out var grant))
            {
                reply.Status = 401;
                reply.SetJson(new { error = "invalid_token" });
                return;
            }

            reply.SetJson(new { sub = Subject(grant.Email), email = grant.Email, name = grant.Email, upn = grant.Email });
        }

        private static void TokenError(Reply reply, string error)
        {
            reply.Status = 400;
            reply.SetJson(new { error });
        }

        /// <summary>The identity token: signed with the key of <c>jwks</c>, for the client, naming the address as upn.</summary>
        private string IdentityToken(Grant grant)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var header = CloudServer.ToJson(new { alg = "RS256", typ = "JWT", kid = _keyId });
            var payload = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                iss = Issuer,
                aud = ClientId,
                sub = Subject(grant.Email),
                upn = grant.Email,
                email = grant.Email,
                name = grant.Email,
                nonce = grant.Nonce,
                iat = now,
                auth_time = now,
                exp = now + 3600
            }, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore });
            var signed = Base64Url(Encoding.UTF8.GetBytes(header)) + "." + Base64Url(Encoding.UTF8.GetBytes(payload));
            var signature = _key.SignData(Encoding.ASCII.GetBytes(signed), CryptoConfig.MapNameToOID("SHA256"));
            return signed + "." + Base64Url(signature);
        }

        private static string Subject(string email)
        {
            using (var sha = SHA256.Create())
            {
                return Base64Url(sha.ComputeHash(Encoding.UTF8.GetBytes(email.ToLowerInvariant())));
            }
        }

        private static string NewToken()
        {
            var bytes = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            return Base64Url(bytes);
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private sealed class Grant
        {
            private readonly string _challenge;
            private readonly string _challengeMethod;

            public Grant(string email, string nonce, string challenge, string challengeMethod, string redirectUri)
            {
                Email = email;
                Nonce = nonce;
                _challenge = challenge;
                _challengeMethod = challengeMethod;
                RedirectUri = redirectUri;
            }

            public string Email { get; }

            public string Nonce { get; }

            public string RedirectUri { get; }

            /// <summary>The PKCE check: the verifier must give the challenge the sign-in started with (none: no check).</summary>
            public bool Verifies(string verifier)
            {
                if (string.IsNullOrEmpty(_challenge))
                {
                    return true;
                }

                if (string.IsNullOrEmpty(verifier))
                {
                    return false;
                }

                if (_challengeMethod == "S256")
                {
                    using (var sha = SHA256.Create())
                    {
                        return Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(verifier))) == _challenge;
                    }
                }

                return verifier == _challenge;
            }
        }
    }
}
