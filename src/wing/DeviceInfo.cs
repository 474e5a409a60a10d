/*
 * Declares the client-device contract: a client name and device id as strings, two addresses
 * (detected and supplied) that can each be set from text or from an Address, and the display size
 * as a long width and height. getAddress takes a trustClient flag; this interface does not fix how
 * it picks between the two addresses.
 */
namespace com.obrotro.wing
{
    /// <summary>
    /// What is known about the client device: names, addresses and display size.
    /// </summary>
    public interface DeviceInfo
    {
        System.String getClientName();
        void setClientName(System.String value);
        System.String getDeviceId();
        void setDeviceId(System.String value);
        com.obrotro.wing.types.Address getDetectedAddress();
        void setDetectedAddress(System.String value);
        void setDetectedAddress(com.obrotro.wing.types.Address value);
        com.obrotro.wing.types.Address getSuppliedAddress();
        void setSuppliedAddress(System.String value);
        void setSuppliedAddress(com.obrotro.wing.types.Address value);
        com.obrotro.wing.types.Address getAddress(bool trustClient);
        long getDisplayWidth();
        void setDisplayWidth(long value);
        long getDisplayHeight();
        void setDisplayHeight(long value);
    }
}
