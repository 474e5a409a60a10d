namespace com.obrotro.wing
{
    /// <summary>
    /// The answer of one farm about an access token.
    /// </summary>
    public class AccessTokenValidity
    {
        private AccessTokenValidationResult validationResult;

        public AccessTokenValidity(AccessTokenValidationResult validationResult)
        {
            this.validationResult = validationResult;
        }

        public AccessTokenValidationResult getValidationResult()
        {
            return validationResult;
        }
    }
}
