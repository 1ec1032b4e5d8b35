// Stand-in for Azure AD B2C sign-in: command line of the tool that writes the MSAL token cache
// file for one test user; not the vendor's code.
using System;
using System.Collections.Generic;

namespace SignIn
{
    public static class Program
    {
        private const string Usage =
            "usage: SignIn --cache PATH --oid OID --name NAME [--email EMAIL] --client-id ID --authority URL --scopes \"S1 S2\"";

        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!args[i].StartsWith("--"))
                    break;
                options[args[i].Substring(2)] = args[i + 1];
            }

            string[] required = { "cache", "oid", "name", "client-id", "authority", "scopes" };
            foreach (string key in required)
            {
                if (!options.ContainsKey(key) || options[key].Length == 0)
                {
                    Console.Error.WriteLine("missing --" + key);
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
            }

            string email;
            options.TryGetValue("email", out email);
            string[] scopes = options["scopes"].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            TokenCacheWriter.Write(options["cache"], options["client-id"], options["authority"], scopes,
                                   options["oid"], options["name"], email);
            Console.WriteLine("wrote " + options["cache"]);
            return 0;
        }
    }
}
