/*
 * Values group by their high part: the IN_ values are 65536 plus a low code (1, 2, 8 or 32), the
 * OUT_ values are 131072 plus 1 or 32, and BC_GENERAL is 262144 plus 2.
 */
namespace ValneTro.Natives
{
    public enum RILMESSAGETYPE : int
    {
        RIL_MSGTYPE_IN_DELIVER = 65537,
        RIL_MSGTYPE_IN_STATUS = 65538,
        RIL_MSGTYPE_IN_IS637STATUS = 65544,
        RIL_MSGTYPE_IN_CDMADELIVER = 65568,
        RIL_MSGTYPE_OUT_SUBMIT = 131073,
        RIL_MSGTYPE_OUT_CDMASUBMIT = 131104,
        RIL_MSGTYPE_BC_GENERAL = 262146,
    }
}
