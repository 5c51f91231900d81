/*
 * Embeds a full 528-byte RILADDRESS and a RILSUBADDRESS by value, so both travel inside this
 * struct, not behind pointers.
 */
namespace ValneTro.Natives
{
    public struct RILCALLFORWARDINGSETTINGS
    {
        public uint cbSize;
        public uint dwParams;
        public RILSERVICESETTINGSSTATUS dwStatus;
        public uint dwInfoClasses;
        public RILADDRESS raAddress;
        public RILSUBADDRESS rsaSubAddress;
        public uint dwDelayTime;
    }
}
