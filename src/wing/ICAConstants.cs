namespace com.obrotro.wing
{
    /// <summary>
    /// Helpers for values written into ICA files.
    /// </summary>
    public sealed class ICAConstants
    {
        private ICAConstants()
        {
        }

        /// <summary>
        /// "On" for true, "Off" for false.
        /// </summary>
        public static System.String booleanToIcaConstant(bool value)
        {
            return value ? "On" : "Off";
        }

        /// <summary>
        /// "On" or "Off", or def when value is null.
        /// </summary>
        public static System.String booleanToIcaConstant(java.lang.Boolean value, System.String def)
        {
            return value == null ? def : booleanToIcaConstant(value.booleanValue());
        }
    }
}
