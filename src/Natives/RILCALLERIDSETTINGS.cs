/*
 * Holds a service's status and provisioning for one executor, typed as enums rather than raw
 * uints.
 */
namespace ValneTro.Natives
{
    public struct RILCALLERIDSETTINGS
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public RILSERVICESETTINGSSTATUS dwStatus;
        public RILSERVICEPROVISIONINGSTATUS dwProvisioning;
    }
}
