/*
 * A closed two-value type: the constructor is private, so SUCCESS and FAILURE are the only
 * instances and can be compared by reference. isSuccess gives the flag, and ToString gives the
 * constant's own name.
 */
namespace com.obrotro.wing
{
    /// <summary>
    /// Whether an access token was accepted.
    /// </summary>
    public sealed class AccessTokenValidationResult
    {
        public static readonly AccessTokenValidationResult SUCCESS = new AccessTokenValidationResult("SUCCESS", true);
        public static readonly AccessTokenValidationResult FAILURE = new AccessTokenValidationResult("FAILURE", false);

        private readonly System.String text;
        private readonly bool success;

        private AccessTokenValidationResult(System.String text, bool success)
        {
            this.text = text;
            this.success = success;
        }

        public bool isSuccess()
        {
            return success;
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
