/*
 * Holds fourteen text settings of one streamed launch as plain fields, each with its own getter
 * and setter. Nothing is checked or converted: a setter stores exactly what it is given, null
 * included, and the matching getter hands that same value back. The fields are independent of one
 * another, so they may be set in any order and any subset may stay unset.
 */
namespace com.obrotro.wing
{
    /// <summary>
    /// The settings of one streamed launch, read by Support.convertToRADFile. Every value starts
    /// null (not set).
    /// </summary>
    public class StreamedAppLaunchInfo
    {
        /// <summary>
        /// No setter reads or changes any field but its own, so setting one value never disturbs
        /// another.
        /// </summary>
        private System.String internalName;
        private System.String friendlyName;
        private System.String commandLine;
        /// <summary>
        /// Kept apart from commandLine; no member here joins the two, so each must be set and read
        /// on its own.
        /// </summary>
        private System.String extraCmdLine;
        private System.String runSaferLevel;
        private System.String publisherName;
        private System.String routing;
        private System.String initialApp;
        private System.String launchTicket;
        private System.String packageLocation;
        private System.String userName;
        private System.String domain;
        private System.String domainType;
        private System.String licenseType;

        /// <summary>
        /// The constructor assigns nothing, so every getter returns null until its setter has been
        /// called.
        /// </summary>
        public StreamedAppLaunchInfo()
        {
        }

        public System.String getInternalName()
        {
            return internalName;
        }

        /// <summary>
        /// A null argument is stored as given and puts the field back in its not-set state; empty
        /// text is not rejected either.
        /// </summary>
        public void setInternalName(System.String value)
        {
            internalName = value;
        }

        public System.String getFriendlyName()
        {
            return friendlyName;
        }

        public void setFriendlyName(System.String value)
        {
            friendlyName = value;
        }

        public System.String getCommandLine()
        {
            return commandLine;
        }

        public void setCommandLine(System.String value)
        {
            commandLine = value;
        }

        public System.String getExtraCmdLine()
        {
            return extraCmdLine;
        }

        public void setExtraCmdLine(System.String value)
        {
            extraCmdLine = value;
        }

        public System.String getRunSaferLevel()
        {
            return runSaferLevel;
        }

        public void setRunSaferLevel(System.String value)
        {
            runSaferLevel = value;
        }

        public System.String getPublisherName()
        {
            return publisherName;
        }

        public void setPublisherName(System.String value)
        {
            publisherName = value;
        }

        public System.String getRouting()
        {
            return routing;
        }

        public void setRouting(System.String value)
        {
            routing = value;
        }

        public System.String getInitialApp()
        {
            return initialApp;
        }

        public void setInitialApp(System.String value)
        {
            initialApp = value;
        }

        public System.String getLaunchTicket()
        {
            return launchTicket;
        }

        public void setLaunchTicket(System.String value)
        {
            launchTicket = value;
        }

        public System.String getPackageLocation()
        {
            return packageLocation;
        }

        public void setPackageLocation(System.String value)
        {
            packageLocation = value;
        }

        /// <summary>
        /// The getter returns the stored reference itself; strings are immutable, so a caller
        /// cannot change the held value through it.
        /// </summary>
        public System.String getUserName()
        {
            return userName;
        }

        public void setUserName(System.String value)
        {
            userName = value;
        }

        public System.String getDomain()
        {
            return domain;
        }

        public void setDomain(System.String value)
        {
            domain = value;
        }

        public System.String getDomainType()
        {
            return domainType;
        }

        public void setDomainType(System.String value)
        {
            domainType = value;
        }

        public System.String getLicenseType()
        {
            return licenseType;
        }

        /// <summary>
        /// As with every setter here, the text is kept with no trimming or case change, so a later
        /// read returns it unchanged.
        /// </summary>
        public void setLicenseType(System.String value)
        {
            licenseType = value;
        }
    }
}
