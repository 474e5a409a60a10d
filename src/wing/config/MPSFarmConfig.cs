namespace com.obrotro.wing.config
{
    /// <summary>
    /// The settings of one farm. Passed to its source factory under the key "MPSFarmConfig".
    /// </summary>
    public class MPSFarmConfig
    {
        private readonly System.String farmName;

        public MPSFarmConfig(System.String farmName)
        {
            this.farmName = farmName;
        }

        public System.String getFarmName()
        {
            return this.farmName;
        }
    }
}
