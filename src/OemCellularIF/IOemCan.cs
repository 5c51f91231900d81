/*
 * Declares COM interfaces derived directly from IUnknown that form a chain: an
 * IOemCellularModemExistenceChange sink receives IOemCellularModem objects; a modem accepts an
 * IOemCellularCanAvailabilityChange sink; that sink receives IOemCan objects; and an IOemCan takes
 * a completion callback for position info. Methods bind to vtable slots in declaration order.
 * Because PreserveSig is not set, a failing HRESULT is thrown as an exception.
 */
using Windows.Foundation;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using System;

namespace OemCellularIF
{
    /// <summary>
    /// The Guid is the interface ID that QueryInterface uses when a native object is cast to this
    /// interface.
    /// </summary>
    [ComImport]
    [Guid("A3822E4E-FFB5-4E46-8980-0182B8454E2E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOemCan
    {
        // Slots preceding GetPositionInfo in the native vtable
        void ReservedSlot1();
        void ReservedSlot2();
        void ReservedSlot3();
        /// <summary>
        /// Being the fourth declared method, this binds to the fourth slot after IUnknown's three.
        /// It takes a completion sink and an int context.
        /// </summary>
        void GetPositionInfo([In, MarshalAs(UnmanagedType.Interface)] IPositionInfoCompletion pCallback, [In] int context);
    }

    [ComImport]
    [Guid("CF34841C-A795-4EC6-B1BC-C3744A2D6DCA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOemCellularCanAvailabilityChange
    {
        void OnOemCanAdded([In, MarshalAs(UnmanagedType.Interface)] IOemCan pCan);
        void OnOemCanRemoved([In, MarshalAs(UnmanagedType.Interface)] IOemCan pCan);
        void OnOemCanDone();
    }

    [ComImport]
    [Guid("82F4E49E-1E6B-43C9-8769-FE3D437AE8A9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOemCellularModem
    {
        void RegisterForOemCanAvailabilityChanges([In, MarshalAs(UnmanagedType.Interface)] IOemCellularCanAvailabilityChange pCallback);
        void UnregisterForOemCanAvailabilityChanges([In, MarshalAs(UnmanagedType.Interface)] IOemCellularCanAvailabilityChange pCallback);
    }

    [ComImport]
    [Guid("A2CBC3C1-79D5-4F9D-A6F9-FDE497848EC1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOemCellularModemExistenceChange
    {
        void OnOemModemAdded([In, MarshalAs(UnmanagedType.Interface)] IOemCellularModem pModem);
        void OnOemModemRemoved([In, MarshalAs(UnmanagedType.Interface)] IOemCellularModem pModem);
        void OnOemModemExistenceDone();
    }
}
