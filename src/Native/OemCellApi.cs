/*
 * Tracks the cellular modems reported by OemCellular and the cans each modem exposes, and turns
 * position-info replies into a .NET event. Init creates the OemCellular instance and registers for
 * modem add/remove callbacks. Each added modem is registered for can callbacks, which fill
 * canList. RequestModemInfo queries every known can. Each completion is wrapped in
 * PositionInfoEventArgs and raised through GotPositionInfo. Dispose unregisters from the modems
 * and from OemCellular.
 */
using System;
using System.Collections.Generic;
using OemCellularIF;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ValneTro.Native
{
    class OemCellApi : IOemCellularModemExistenceChange, IOemCellularCanAvailabilityChange, IPositionInfoCompletion, IDisposable
    {
        private OemCellular oemCellular;

        private List<IOemCellularModem> modemList;
        private List<IOemCan> canList;

        public bool IsInited { get; private set; }

        public OemCellApi()
        {
            modemList = new List<IOemCellularModem>();
            canList = new List<IOemCan>();
        }

        public void Init()
        {
            // Repeated calls do nothing, so the modem callbacks are registered at most once.
            if (!IsInited)
            {
                oemCellular = new OemCellular();
                oemCellular.RegisterForOemModemExistenceChanges(this);
                IsInited = true;
            }
        }

        public void OnOemModemAdded(IOemCellularModem pModem)
        {
            // The modem is kept in modemList so that Dispose can later unregister these can
            // callbacks.
            pModem.RegisterForOemCanAvailabilityChanges(this);
            modemList.Add(pModem);
        }

        public void OnOemModemRemoved(IOemCellularModem pModem)
        {
            modemList.Remove(pModem);
        }

        public void OnOemModemExistenceDone()
        {

        }

        public void OnOemCanAdded(IOemCan pCan)
        {
            canList.Add(pCan);
        }

        public void OnOemCanRemoved(IOemCan pCan)
        {
            canList.Remove(pCan);
        }

        public void OnOemCanDone()
        {
        }

        public void RequestModemInfo()
        {
            for (int i = 0; i < this.canList.Count; i++)
            {
                // The can's list index is passed as context and comes back as Context in the
                // completion. It matches the list order at request time, so it shifts if an
                // earlier can is removed.
                this.canList[i].GetPositionInfo(this, i);
            }
        }

        public void OnGetPositionInfoCompletion(int result, ref RILPOSITIONINFO_V2 lpPositionInfo, int context)
        {
            OnGotPositionInfo(new PositionInfoEventArgs() { PositionInfo = lpPositionInfo, Context = context, Result = result });
        }

        public event EventHandler<PositionInfoEventArgs> GotPositionInfo;
        protected virtual void OnGotPositionInfo(PositionInfoEventArgs e)
        {
            // With no subscribers the completion is silently dropped.
            GotPositionInfo?.Invoke(this, e);
        }


        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                foreach (var modem in modemList)
                {
                    modem.UnregisterForOemCanAvailabilityChanges(this);
                }

                // Dispose before Init leaves oemCellular null, so only the modem loop runs.
                if (oemCellular != null)
                {
                    oemCellular.UnregisterForOemModemExistenceChanges(this);
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
    }
}
