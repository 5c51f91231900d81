/*
 * Bit flags for information classes, each a single bit from 1 to 128; NONE is zero, and ALL, 255,
 * sets all eight.
 */
namespace ValneTro.Natives
{
    public enum RILINFOCLASS : int
    {
        RIL_INFOCLASS_NONE = 0,
        RIL_INFOCLASS_VOICE = 1,
        RIL_INFOCLASS_DATA = 2,
        RIL_INFOCLASS_FAX = 4,
        RIL_INFOCLASS_SMS = 8,
        RIL_INFOCLASS_DATACIRCUITSYNC = 16,
        RIL_INFOCLASS_DATACIRCUITASYNC = 32,
        RIL_INFOCLASS_PACKETACCESS = 64,
        RIL_INFOCLASS_PADACCESS = 128,
        RIL_INFOCLASS_ALL = 255
    }
}
