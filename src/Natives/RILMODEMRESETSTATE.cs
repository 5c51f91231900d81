/*
 * Modem reset states 1 to 3; MAX repeats FAILED, and zero has no name.
 */
namespace ValneTro.Natives
{
    public enum RILMODEMRESETSTATE : int
    {
        RIL_MODEMRESETSTATE_STARTED = 1,
        RIL_MODEMRESETSTATE_RECOVERED = 2,
        RIL_MODEMRESETSTATE_FAILED = 3,
        RIL_MODEMRESETSTATE_MAX = 3
    }
}
