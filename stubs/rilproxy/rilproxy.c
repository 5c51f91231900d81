/* Stand-in for the phone's RIL driver (rilproxy.dll): the calls ValneTroService makes
 * (RIL_GetNumberOfModems, RIL_Initialize, RIL_GetCurrentRegStatus, RIL_Deinitialize), answered
 * from the registration statuses the drive hands in through RilProxy_SetModemCount and
 * RilProxy_SetRegStatus (stubs/RilDriver.cs). Built by src/ValneTro.csproj with gcc. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define S_OK 0
#define E_FAIL ((int32_t)0x80004005)
#define E_INVALIDARG ((int32_t)0x80070057)
#define RIL_RESULT_OK 1
#define RIL_RESULT_ERROR 2
#define MAX_MODEMS 8
#define MAX_HANDLES 32

/* The records as src/Natives declares them (sequential, 4-byte fields, UTF-16 names). */
typedef struct
{
    uint32_t cbSize, dwParams, dwSystemType;
    uint32_t dwKind; /* dwGsmKind, dwUmtsKind or dwLteKind, as dwSystemType says */
} RILACCESSTECHNOLOGY;

typedef struct
{
    uint32_t cbSize, dwParams, dwSystemType;
    uint16_t wszLongName[32], wszShortName[16], wszNumName[16], wszCountryCode[8];
} RILOPERATORNAMES;

typedef struct
{
    uint32_t cbSize, dwParams, dwExecutor, dwMCC, dwMNC, dwSID, dwNID, dwRI;
} RILNETWORKCODE;

typedef struct
{
    uint32_t cbSize, dwParams, dwExecutor, hUiccApp, dwRegStatus;
    RILACCESSTECHNOLOGY ratAccessTechnology;
    uint32_t dwSystemCaps, dwRegRejectReason;
    RILOPERATORNAMES ronCurrentOperator;
    uint32_t dwVoiceDomain;
    RILNETWORKCODE rncNetworkCode;
} RILREGSTATUSINFO;

_Static_assert(sizeof(RILREGSTATUSINFO) == 236, "RILREGSTATUSINFO must match Marshal.SizeOf in the app");

typedef void (*RILRESULTCALLBACK)(void *hRil, uint32_t dwCode, void *lpContext, const void *lpData, uint32_t cbData, void *lpParam);
typedef void (*RILNOTIFYCALLBACK)(void *hRil, uint32_t dwCode, const void *lpData, uint32_t cbData, void *lpParam);

typedef struct
{
    int active, modem;
    RILRESULTCALLBACK result;
    RILNOTIFYCALLBACK notify;
    void *param;
} Handle;

typedef struct
{
    RILRESULTCALLBACK result;
    void *hRil, *context, *param;
    int ok;
    RILREGSTATUSINFO info;
} Request;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int modemCount;
static int hasStatus[MAX_MODEMS];
static RILREGSTATUSINFO statuses[MAX_MODEMS];
static Handle handles[MAX_HANDLES];

/* A handle is its slot number plus one, so it is never NULL. */
static Handle *find(void *hRil)
{
    intptr_t slot = (intptr_t)hRil - 1;
    return slot >= 0 && slot < MAX_HANDLES && handles[slot].active ? &handles[slot] : NULL;
}

/* A new modem count starts a new drive: no modem has a status until it is given one. */
void RilProxy_SetModemCount(int32_t count)
{
    pthread_mutex_lock(&lock);
    modemCount = count < 0 ? 0 : count > MAX_MODEMS ? MAX_MODEMS : count;
    memset(hasStatus, 0, sizeof hasStatus);
    pthread_mutex_unlock(&lock);
}

/* The kind that belongs to the system type goes into the union; a system type without a kind
 * (none, CDMA, ...) leaves it 0. operatorName may be NULL. */
void RilProxy_SetRegStatus(int32_t modem, uint32_t systemType, uint32_t gsmKind, uint32_t umtsKind, uint32_t lteKind, const uint16_t *operatorName)
{
    if (modem < 0 || modem >= MAX_MODEMS)
        return;
    RILREGSTATUSINFO s;
    memset(&s, 0, sizeof s);
    s.cbSize = sizeof s;
    s.dwParams = 0x08; /* RIL_PARAM_REGSI_ACCESSTECHNOLOGY */
    s.ratAccessTechnology.cbSize = sizeof s.ratAccessTechnology;
    s.ratAccessTechnology.dwSystemType = systemType;
    s.ratAccessTechnology.dwKind = systemType == 4 ? gsmKind : systemType == 8 ? umtsKind : systemType == 16 ? lteKind : 0;
    s.ratAccessTechnology.dwParams = s.ratAccessTechnology.dwKind ? 0x3 : 0x1; /* SYSTEMTYPE | SYSTEMKIND */
    if (operatorName && operatorName[0])
    {
        s.dwParams |= 0x40; /* RIL_PARAM_REGSI_CURRENTOPERATOR */
        s.ronCurrentOperator.cbSize = sizeof s.ronCurrentOperator;
        s.ronCurrentOperator.dwParams = 0x11; /* RIL_PARAM_ON_LONGNAME | RIL_PARAM_ON_SYSTEMTYPE */
        s.ronCurrentOperator.dwSystemType = systemType;
        for (int i = 0; i < 31 && operatorName[i]; i++)
            s.ronCurrentOperator.wszLongName[i] = operatorName[i];
    }
    pthread_mutex_lock(&lock);
    statuses[modem] = s;
    hasStatus[modem] = 1;
    pthread_mutex_unlock(&lock);
}

int32_t RIL_GetNumberOfModems(uint32_t *lpdwNumModem)
{
    if (!lpdwNumModem)
        return E_INVALIDARG;
    pthread_mutex_lock(&lock);
    *lpdwNumModem = (uint32_t)modemCount;
    pthread_mutex_unlock(&lock);
    return S_OK;
}

/* dwIndex is the modem number plus one, as the app counts them. Notifications are stored but
 * none are ever sent. */
int32_t RIL_Initialize(uint32_t dwIndex, RILRESULTCALLBACK pfnResult, RILNOTIFYCALLBACK pfnNotify, uint32_t *lpdwNotifications, uint32_t dwNotificationCount, void *lpParam, const uint16_t *pwszClientName, void **lphRil)
{
    int32_t hr = E_INVALIDARG;
    pthread_mutex_lock(&lock);
    if (lphRil && pfnResult && dwIndex >= 1 && (int)dwIndex <= modemCount)
    {
        hr = E_FAIL;
        for (int i = 0; i < MAX_HANDLES; i++)
        {
            if (!handles[i].active)
            {
                handles[i] = (Handle){ 1, (int)dwIndex - 1, pfnResult, pfnNotify, lpParam };
                *lphRil = (void *)(intptr_t)(i + 1);
                hr = S_OK;
                break;
            }
        }
    }
    pthread_mutex_unlock(&lock);
    return hr;
}

int32_t RIL_Deinitialize(void *hRil)
{
    pthread_mutex_lock(&lock);
    Handle *h = find(hRil);
    if (h)
        h->active = 0;
    pthread_mutex_unlock(&lock);
    return h ? S_OK : E_INVALIDARG;
}

static void *answer(void *arg)
{
    Request *r = arg;
    r->result(r->hRil, r->ok ? RIL_RESULT_OK : RIL_RESULT_ERROR, r->context, r->ok ? &r->info : NULL, r->ok ? sizeof r->info : 0, r->param);
    free(r);
    return NULL;
}

/* Answers on a thread of its own through the result callback: RIL_RESULT_OK with the handle's
 * modem's status, or RIL_RESULT_ERROR and no data when the modem has none. */
int32_t RIL_GetCurrentRegStatus(void *hRil, void *lpContext, uint32_t dwExecutor)
{
    Request *r = calloc(1, sizeof *r);
    if (!r)
        return E_FAIL;
    pthread_mutex_lock(&lock);
    Handle *h = find(hRil);
    if (h)
    {
        *r = (Request){ h->result, hRil, lpContext, h->param, h->modem < modemCount && hasStatus[h->modem] };
        if (r->ok)
            r->info = statuses[h->modem];
    }
    pthread_mutex_unlock(&lock);
    pthread_t thread;
    if (!h || pthread_create(&thread, NULL, answer, r) != 0)
    {
        free(r);
        return h ? E_FAIL : E_INVALIDARG;
    }
    pthread_detach(thread);
    return S_OK;
}
