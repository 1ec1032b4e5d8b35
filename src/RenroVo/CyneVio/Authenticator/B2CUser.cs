using Microsoft.Identity.Client;

namespace RenroVo.CyneVio.Authenticator
{
    using Microsoft.IdentityModel.JsonWebTokens;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security.Claims;

    /// <summary>
    /// Defines the <see cref="B2CUser" />.
    /// </summary>
    public class B2CUser
    {
        /// <summary>
        /// Gets or sets the oid.
        /// </summary>
        public string oid { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="B2CUser"/> class.
        /// </summary>
        public B2CUser(){}

        /// <summary>
        /// Initializes a new instance of the <see cref="B2CUser"/> class.
        /// </summary>
        /// <param name="jtoken">The jtoken<see cref="JsonWebToken"/>.</param>
        public B2CUser(JsonWebToken jtoken) : this()
        {
            // Takes the first claim whose type is ClaimConstants.ObjectId; if the token has no
            // such claim, oid is left null rather than throwing, so callers must handle a missing
            // object identifier.
            oid = jtoken.Claims.FirstOrDefault(x => x.Type == ClaimConstants.ObjectId)?.Value;
        }
    }
}
