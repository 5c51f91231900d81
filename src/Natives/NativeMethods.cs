/*
 * Declares managed entry points for functions exported by rilproxy.dll, so C# code can call them
 * through platform invoke. RIL_Initialize comes first: it takes two callback delegates and a list
 * of notification codes, and writes a handle into lphRil. Every other function except
 * RIL_GetNumberOfModems takes that handle as its first argument, hRil. Each declaration returns
 * only an int, and many query calls, such as RIL_GetIMSI and RIL_GetSignalQuality, have no output
 * parameter, so that int is all the call itself hands back. The class keeps no state: the handle,
 * delegates, strings and buffers all belong to the caller.
 */
namespace ValneTro.Natives
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The class holds only static extern declarations, with no fields or bodies, and each call
    /// goes straight to the export named by EntryPoint. SetLastError is left at its default of
    /// false, so Marshal.GetLastWin32Error says nothing about these calls. In RIL_Initialize the
    /// marshaller turns the RILRESULTCALLBACK and RILNOTIFYCALLBACK delegates into native function
    /// pointers but does not keep the delegates alive, so the caller must hold references to both
    /// for as long as native code may call them. Its pwszClientName and lpParam are raw IntPtr
    /// values, so the caller allocates and frees that memory.
    /// </summary>
    public class NativeMethods
    {
        // Begin of automatic generated declarations
        [DllImport("rilproxy.dll", EntryPoint = "RIL_Initialize")]
        internal static extern int RIL_Initialize(uint dwIndex, RILRESULTCALLBACK pfnResult, RILNOTIFYCALLBACK pfnNotify, ref uint lpdwNotifications, uint dwNotificationCount, IntPtr lpParam, IntPtr pwszClientName, ref IntPtr lphRil);

        /// <summary>
        /// Takes only the handle that RIL_Initialize wrote to lphRil, with no context pointer and
        /// no other argument.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_Deinitialize")]
        internal static extern int RIL_Deinitialize(IntPtr hRil);

        /// <summary>
        /// This is the one declaration here that takes no hRil, so it can be called before
        /// RIL_Initialize has produced a handle. The ref uint passes the address of the caller's
        /// variable, so the native side can store the modem count there.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetNumberOfModems")]
        internal static extern int RIL_GetNumberOfModems(ref uint lpdwNumModem);

        /// <summary>
        /// A ref uint paired with a count is how an array is passed. Call with ref codes[0] and the
        /// number of codes, for example ref codes[0] and 3 for a three-element array. The element
        /// is pinned for the call, and the native side reads dwNotificationCount values from that
        /// address, so the count must not exceed the array length. An empty array has no codes[0],
        /// so it throws IndexOutOfRangeException before any native call.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_EnableNotifications")]
        internal static extern int RIL_EnableNotifications(IntPtr hRil, IntPtr usersContext, ref uint lpdwNotifications, uint dwNotificationCount);

        /// <summary>
        /// Uses the same first-element-and-count convention as RIL_EnableNotifications, with the
        /// same usersContext and notification-code layout.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_DisableNotifications")]
        internal static extern int RIL_DisableNotifications(IntPtr hRil, IntPtr usersContext, ref uint lpdwNotifications, uint dwNotificationCount);

        /// <summary>
        /// The two version bounds are passed as plain uints. Nothing on the managed side checks
        /// that dwMinVersion is not above dwMaxVersion.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetDriverVersion")]
        internal static extern int RIL_GetDriverVersion(IntPtr hRil, IntPtr lpContext, uint dwMinVersion, uint dwMaxVersion);

        /// <summary>
        /// lpContext is passed through as an IntPtr without change, and nothing in these
        /// declarations reads or frees it.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetDevCaps")]
        internal static extern int RIL_GetDevCaps(IntPtr hRil, IntPtr lpContext, uint dwCapsType);

        /// <summary>
        /// dwId is passed by value, unlike the struct arguments of later calls that are marked ref
        /// and passed by address.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetDeviceInfo")]
        internal static extern int RIL_GetDeviceInfo(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILDEVICEINFORMATION dwId);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetEquipmentState")]
        internal static extern int RIL_GetEquipmentState(IntPtr hRil, IntPtr lpContext);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetEquipmentState")]
        internal static extern int RIL_SetEquipmentState(IntPtr hRil, IntPtr lpContext, uint dwEquipmentState);

        /// <summary>
        /// The mask and the state are two separate uints. The declaration does not tie them
        /// together.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetNotificationFilterState")]
        internal static extern int RIL_SetNotificationFilterState(IntPtr hRil, IntPtr lpContext, uint dwFilterMask, uint dwFilterState);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetNotificationFilterState")]
        internal static extern int RIL_GetNotificationFilterState(IntPtr hRil, IntPtr lpContext);

        /// <summary>
        /// The reset kind is passed by value as its own type, so its underlying size must match
        /// what the export expects.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_ResetModem")]
        internal static extern int RIL_ResetModem(IntPtr hRil, IntPtr lpContext, RILRESETMODEMKIND dwResetKind);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_EnumerateSlots")]
        internal static extern int RIL_EnumerateSlots(IntPtr hRil, IntPtr lpContext);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCardInfo")]
        internal static extern int RIL_GetCardInfo(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex);

        /// <summary>
        /// The MarshalAs Bool attribute sends the C# bool as a 4-byte Win32 BOOL, with true as 1
        /// and false as 0.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetSlotPower")]
        internal static extern int RIL_SetSlotPower(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, [MarshalAs(UnmanagedType.Bool)] bool fPowerOn);

        /// <summary>
        /// The file path struct is passed by reference, so the native side receives the address of
        /// the caller's variable.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccRecordStatus")]
        internal static extern int RIL_GetUiccRecordStatus(IntPtr hRil, IntPtr lpContext, ref RILUICCFILEPATH lpFilePath);

        /// <summary>
        /// lpbData and dwSize follow the buffer convention: pass ref data[0] and data.Length, so a
        /// 4-byte payload gives dwSize 4. lpParameters and lpLockVerification are C# ref
        /// parameters, not IntPtr, so a caller cannot pass null for them. Every call must supply a
        /// struct variable, even one left at its default value.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendRestrictedUiccCmd")]
        internal static extern int RIL_SendRestrictedUiccCmd(IntPtr hRil, IntPtr lpContext, RILUICCCOMMAND dwCommand, ref RILUICCCMDPARAMETERS lpParameters, ref byte lpbData, uint dwSize, ref RILUICCLOCKCREDENTIAL lpLockVerification);

        /// <summary>
        /// hUiccApp is a uint, not an IntPtr, so it stays 32 bits wide on every platform, unlike
        /// hRil, which is pointer-sized.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccPRLID")]
        internal static extern int RIL_GetUiccPRLID(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetIMSI")]
        internal static extern int RIL_GetIMSI(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetSubscriberNumbers")]
        internal static extern int RIL_GetSubscriberNumbers(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccATR")]
        internal static extern int RIL_GetUiccATR(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex);

        /// <summary>
        /// In this call the length comes before the buffer: dwAppIdLength, then ref pbAppId.
        /// Elsewhere the size follows the buffer. For a 7-byte application id, pass 7 and then ref
        /// appId[0].
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_OpenUiccLogicalChannel")]
        internal static extern int RIL_OpenUiccLogicalChannel(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, uint dwChannelGroup, uint dwAppIdLength, ref byte pbAppId, uint dwSelectP2Arg);

        /// <summary>
        /// Closes one channel, named by dwChannelId within a slot. RIL_CloseUiccLogicalChannelGroup
        /// below takes a dwChannelGroup instead.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_CloseUiccLogicalChannel")]
        internal static extern int RIL_CloseUiccLogicalChannel(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, uint dwChannelId);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_CloseUiccLogicalChannelGroup")]
        internal static extern int RIL_CloseUiccLogicalChannelGroup(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, uint dwChannelGroup);

        /// <summary>
        /// To send a 5-byte APDU held in apdu, pass dwAPDULength 5 and then ref apdu[0]. The array
        /// is pinned only while the call runs.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_ExchangeUiccAPDU")]
        internal static extern int RIL_ExchangeUiccAPDU(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, uint dwChannelId, uint dwAPDULength, ref byte bAPDU);

        /// <summary>
        /// The lock struct is passed by reference, so the caller's variable must stay in scope
        /// until the call returns.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccLockState")]
        internal static extern int RIL_GetUiccLockState(IntPtr hRil, IntPtr lpContext, ref RILUICCLOCK lpRilUiccLock);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccServiceLock")]
        internal static extern int RIL_GetUiccServiceLock(IntPtr hRil, IntPtr lpContext, ref RILUICCSERVICE lpService);

        /// <summary>
        /// The credential is a ref struct, so, as with every ref parameter here, a value must
        /// always be given.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_VerifyUiccLock")]
        internal static extern int RIL_VerifyUiccLock(IntPtr hRil, IntPtr lpContext, ref RILUICCLOCKCREDENTIAL lpVerification);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetUiccLockEnabled")]
        internal static extern int RIL_SetUiccLockEnabled(IntPtr hRil, IntPtr lpContext, ref RILUICCLOCKCREDENTIAL lpLockCredential, [MarshalAs(UnmanagedType.Bool)] bool fEnable);

        /// <summary>
        /// LPStr marshals the new password as a null-terminated ANSI string in the system code page
        /// for the duration of the call. Because BestFitMapping is false and ThrowOnUnmappableChar
        /// is true, a character with no mapping raises an exception instead of being swapped for a
        /// look-alike or a question mark. A null string is passed as a null pointer.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_UnblockUiccLock", BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int RIL_UnblockUiccLock(IntPtr hRil, IntPtr lpContext, ref RILUICCLOCKCREDENTIAL lpLockCredential, [In, MarshalAs(UnmanagedType.LPStr)] string lpszNewPassword);

        /// <summary>
        /// The new password uses the same ANSI conversion rules as RIL_UnblockUiccLock. The
        /// credential struct is passed by reference alongside it.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_ChangeUiccLockPassword", BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int RIL_ChangeUiccLockPassword(IntPtr hRil, IntPtr lpContext, ref RILUICCLOCKCREDENTIAL lpLockCredential, [In, MarshalAs(UnmanagedType.LPStr)] string lpszNewPassword);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccAppPersoCheckState")]
        internal static extern int RIL_GetUiccAppPersoCheckState(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetPersoDeactivationState")]
        internal static extern int RIL_GetPersoDeactivationState(IntPtr hRil, IntPtr lpContext, uint dwPersoFeature);

        /// <summary>
        /// The password follows the same ANSI rules, so unmappable characters throw before the
        /// native function runs.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_DeactivatePerso", BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int RIL_DeactivatePerso(IntPtr hRil, IntPtr lpContext, uint dwPersoFeature, [In, MarshalAs(UnmanagedType.LPStr)] string lpszPassword);

        /// <summary>
        /// The service is passed by value together with the uint application handle.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccServiceState")]
        internal static extern int RIL_GetUiccServiceState(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILUICCSERVICESERVICE dwService);

        /// <summary>
        /// This pairs a ref credential with a Win32 BOOL enable flag. Both the credential and the
        /// flag must be supplied on every call.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetUiccServiceState")]
        internal static extern int RIL_SetUiccServiceState(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILUICCSERVICESERVICE dwService, ref RILUICCLOCKCREDENTIAL lpLockCredential, [MarshalAs(UnmanagedType.Bool)] bool fEnable);

        /// <summary>
        /// The start and end indexes are plain uints. Nothing on the managed side checks that
        /// dwStartIndex is not greater than dwEndIndex.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_ReadPhonebookEntries")]
        internal static extern int RIL_ReadPhonebookEntries(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILPHONEENTRYSTORELOCATION dwStoreLocation, uint dwStartIndex, uint dwEndIndex);

        /// <summary>
        /// Both the entry and the lock verification are ref structs, so neither can be null from
        /// C#.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_WritePhonebookEntry")]
        internal static extern int RIL_WritePhonebookEntry(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILPHONEENTRYSTORELOCATION dwStoreLocation, ref RILPHONEBOOKENTRY lpEntry, ref RILUICCLOCKCREDENTIAL lpLockVerification);

        /// <summary>
        /// The entry is chosen by a uint index within dwStoreLocation. As with writing, the lock
        /// verification struct must always be given.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_DeletePhonebookEntry")]
        internal static extern int RIL_DeletePhonebookEntry(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILPHONEENTRYSTORELOCATION dwStoreLocation, uint dwIndex, ref RILUICCLOCKCREDENTIAL lpLockVerification);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetPhonebookOptions")]
        internal static extern int RIL_GetPhonebookOptions(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILPHONEENTRYSTORELOCATION dwStoreLocation);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetAllAdditionalNumberStrings")]
        internal static extern int RIL_GetAllAdditionalNumberStrings(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        /// <summary>
        /// The additional-number struct goes by reference, while RIL_DeleteAdditionalNumberString
        /// below picks an entry by the uint dwNumId.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_WriteAdditionalNumberString")]
        internal static extern int RIL_WriteAdditionalNumberString(IntPtr hRil, IntPtr lpContext, uint hUiccApp, ref RILPHONEBOOKADDITIONALNUMBERSTRING lpRilPBANS);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_DeleteAdditionalNumberString")]
        internal static extern int RIL_DeleteAdditionalNumberString(IntPtr hRil, IntPtr lpContext, uint hUiccApp, uint dwNumId);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetAllEmergencyNumbers")]
        internal static extern int RIL_GetAllEmergencyNumbers(IntPtr hRil, IntPtr lpContext);

        /// <summary>
        /// dwConfigIdx is a bare uint. Its valid range is not stated anywhere in this declaration.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetRadioConfiguration")]
        internal static extern int RIL_SetRadioConfiguration(IntPtr hRil, IntPtr lpContext, uint dwConfigIdx);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetRadioConfiguration")]
        internal static extern int RIL_GetRadioConfiguration(IntPtr hRil, IntPtr lpContext);

        /// <summary>
        /// The executor config is passed by reference together with the executor index.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetExecutorConfig")]
        internal static extern int RIL_SetExecutorConfig(IntPtr hRil, IntPtr lpContext, uint dwExecutor, ref RILEXECUTORCONFIG lpRilExecutorConfig);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetExecutorConfig")]
        internal static extern int RIL_GetExecutorConfig(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        /// <summary>
        /// There are two entry points for the same operation. This one takes
        /// RILSYSTEMSELECTIONPREFS_V1, and the next one takes RILSYSTEMSELECTIONPREFS_V2. Both use
        /// the same flags type, so the caller picks the export whose struct type it has filled in.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetSystemSelectionPrefs_V1")]
        internal static extern int RIL_SetSystemSelectionPrefs_V1(IntPtr hRil, IntPtr lpContext, RILSETSYSTEMSELECTIONPREFSFLAG dwFlags, ref RILSYSTEMSELECTIONPREFS_V1 lpRilSystemSelectionPrefs);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetSystemSelectionPrefs")]
        internal static extern int RIL_SetSystemSelectionPrefs(IntPtr hRil, IntPtr lpContext, RILSETSYSTEMSELECTIONPREFSFLAG dwFlags, ref RILSYSTEMSELECTIONPREFS_V2 lpRilSystemSelectionPrefs);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetSystemSelectionPrefs")]
        internal static extern int RIL_GetSystemSelectionPrefs(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        /// <summary>
        /// dwSystemTypes is a plain uint. RIL_CancelGetOperatorList, further down, takes only the
        /// executor index.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetOperatorList")]
        internal static extern int RIL_GetOperatorList(IntPtr hRil, IntPtr lpContext, uint dwExecutor, uint dwSystemTypes);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetPreferredOperatorList")]
        internal static extern int RIL_GetPreferredOperatorList(IntPtr hRil, IntPtr lpContext, uint hUiccApp, RILGETPREFERENCEDOPERATORLISTFORMAT dwFormat);

        /// <summary>
        /// dwPreferredListSize travels next to a single ref RILOPERATORNAMES, following the same
        /// count-plus-first-element shape as the notification calls.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetPreferredOperatorList")]
        internal static extern int RIL_SetPreferredOperatorList(IntPtr hRil, IntPtr lpContext, uint hUiccApp, uint dwPreferredListSize, ref RILOPERATORNAMES lpPreferredList);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCurrentRegStatus")]
        internal static extern int RIL_GetCurrentRegStatus(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetSignalQuality")]
        internal static extern int RIL_GetSignalQuality(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        /// <summary>
        /// Only the slot index is passed. The profile calls that follow use their own struct
        /// instead.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_RegisterUiccToolkitService")]
        internal static extern int RIL_RegisterUiccToolkitService(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetUiccToolkitProfile")]
        internal static extern int RIL_SetUiccToolkitProfile(IntPtr hRil, IntPtr lpContext, ref RILUICCTOOLKITPROFILE lpToolkitProfile);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetUiccToolkitProfile")]
        internal static extern int RIL_GetUiccToolkitProfile(IntPtr hRil, IntPtr lpContext);

        /// <summary>
        /// The response bytes come first and their size second: pass ref details[0] and
        /// details.Length.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendUiccToolkitCmdResponse")]
        internal static extern int RIL_SendUiccToolkitCmdResponse(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, ref byte pbDetails, uint dwDetailSize);

        /// <summary>
        /// The envelope bytes use the same order as the command response: ref envelope[0] followed
        /// by envelope.Length.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendUiccToolkitEnvelope")]
        internal static extern int RIL_SendUiccToolkitEnvelope(IntPtr hRil, IntPtr lpContext, uint dwSlotIndex, ref byte pbEnvelope, uint dwEnvelopeSize);

        /// <summary>
        /// Like RIL_Dial_V1, the export with the _V1 suffix takes the address by reference and the
        /// options as a plain uint.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_Dial_V1")]
        internal static extern int RIL_Dial_V1(IntPtr hRil, IntPtr lpContext, uint dwExecutor, ref RILADDRESS lpraAddress, uint dwOptions);

        /// <summary>
        /// The command is passed by value, and dwID selects the call it applies to.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_ManageCalls_V1")]
        internal static extern int RIL_ManageCalls_V1(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILMANAGECALLPARAMSCOMMAND dwCommand, uint dwID);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCallList")]
        internal static extern int RIL_GetCallList(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_EmergencyModeControl")]
        internal static extern int RIL_EmergencyModeControl(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILEMERGENCYMODECONTROLPARAMSCONTROL dwEmergencyModeControl);

        /// <summary>
        /// fAllClasses is sent as a Win32 BOOL, with dwInfoClasses beside it as a separate uint.
        /// The declaration sets no rule linking the two.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCallForwardingSettings")]
        internal static extern int RIL_GetCallForwardingSettings(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLFORWARDINGSETTINGSREASON dwReason, [MarshalAs(UnmanagedType.Bool)] bool fAllClasses, uint dwInfoClasses);

        /// <summary>
        /// This takes the same reason, class flag and class mask as the query above, plus a status
        /// value passed by value.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetCallForwardingStatus")]
        internal static extern int RIL_SetCallForwardingStatus(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLFORWARDINGSETTINGSREASON dwReason, [MarshalAs(UnmanagedType.Bool)] bool fAllClasses, uint dwInfoClasses, RILSERVICESETTINGSSTATUS dwStatus);

        /// <summary>
        /// The forwarding settings struct is passed by reference together with the reason.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_AddCallForwarding")]
        internal static extern int RIL_AddCallForwarding(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLFORWARDINGSETTINGSREASON dwReason, ref RILCALLFORWARDINGSETTINGS lpSettings);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_RemoveCallForwarding")]
        internal static extern int RIL_RemoveCallForwarding(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLFORWARDINGSETTINGSREASON dwReason, uint dwInfoClasses);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCallBarringStatus")]
        internal static extern int RIL_GetCallBarringStatus(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLBARRINGSTATUSPARAMSTYPE dwType, [MarshalAs(UnmanagedType.Bool)] bool fAllClasses, uint dwInfoClasses);

        /// <summary>
        /// The password is marshalled as ANSI, and unmappable characters throw. A null string
        /// reaches native code as a null pointer.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetCallBarringStatus", BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int RIL_SetCallBarringStatus(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLBARRINGSTATUSPARAMSTYPE dwType, [MarshalAs(UnmanagedType.Bool)] bool fAllClasses, uint dwInfoClasses, [In, MarshalAs(UnmanagedType.LPStr)] string lpszPassword, RILCALLBARRINGSTATUSPARAMSSTATUS dwStatus);

        /// <summary>
        /// All three passwords are marshalled as separate ANSI strings with the same throwing
        /// rules. Each one is converted independently, so an unmappable character in any of them
        /// stops the call.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_ChangeCallBarringPassword", BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int RIL_ChangeCallBarringPassword(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCALLBARRINGSTATUSPARAMSTYPE dwType, [In, MarshalAs(UnmanagedType.LPStr)] string lpwszOldPassword, [In, MarshalAs(UnmanagedType.LPStr)] string lpwszNewPassword, [In, MarshalAs(UnmanagedType.LPStr)] string lpszConfirmPassword);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCallWaitingSettings")]
        internal static extern int RIL_GetCallWaitingSettings(IntPtr hRil, IntPtr lpContext, uint dwExecutor, [MarshalAs(UnmanagedType.Bool)] bool fAllClasses, uint dwInfoClasses);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetCallWaitingStatus")]
        internal static extern int RIL_SetCallWaitingStatus(IntPtr hRil, IntPtr lpContext, uint dwExecutor, [MarshalAs(UnmanagedType.Bool)] bool fAllClasses, uint dwInfoClasses, RILSERVICESETTINGSSTATUS dwStatus);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCallerIdSettings")]
        internal static extern int RIL_GetCallerIdSettings(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetDialedIdSettings")]
        internal static extern int RIL_GetDialedIdSettings(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetHideConnectedIdSettings")]
        internal static extern int RIL_GetHideConnectedIdSettings(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetHideIdSettings")]
        internal static extern int RIL_GetHideIdSettings(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendFlash")]
        internal static extern int RIL_SendFlash(IntPtr hRil, IntPtr lpContext, uint dwExecutor, ref RILADDRESS lpraRilAddress);

        /// <summary>
        /// LPWStr passes the string as null-terminated UTF-16, which can carry every .NET char.
        /// That is why this declaration needs no BestFitMapping or ThrowOnUnmappableChar settings.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendSupServiceData")]
        internal static extern int RIL_SendSupServiceData(IntPtr hRil, IntPtr lpContext, uint dwExecutor, [In, MarshalAs(UnmanagedType.LPWStr)] string lpwszData);

        /// <summary>
        /// Uses the same UTF-16 marshalling as RIL_SendSupServiceData.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendSupServiceDataResponse")]
        internal static extern int RIL_SendSupServiceDataResponse(IntPtr hRil, IntPtr lpContext, uint dwExecutor, [In, MarshalAs(UnmanagedType.LPWStr)] string lpwszData);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_CancelSupServiceDataSession")]
        internal static extern int RIL_CancelSupServiceDataSession(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        /// <summary>
        /// The characters go as ANSI with the throwing rules, followed by two uint timing values
        /// that are passed unchecked.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendDTMF", BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int RIL_SendDTMF(IntPtr hRil, IntPtr lpContext, uint dwExecutor, [In, MarshalAs(UnmanagedType.LPStr)] string lpszChars, uint dwDigitOnTimeMs, uint dwDigitOffTimeMs);

        /// <summary>
        /// This takes one byte, not a .NET char, so the caller narrows the character; for example,
        /// (byte)'5' gives 0x35.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_StartDTMF")]
        internal static extern int RIL_StartDTMF(IntPtr hRil, IntPtr lpContext, uint dwExecutor, byte ch);

        /// <summary>
        /// Takes no character, only the handle, context and executor index.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_StopDTMF")]
        internal static extern int RIL_StopDTMF(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetMsgServiceOptions")]
        internal static extern int RIL_GetMsgServiceOptions(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_ReadMsg")]
        internal static extern int RIL_ReadMsg(IntPtr hRil, IntPtr lpContext, uint hUiccApp, uint dwIndex);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_DeleteMsg")]
        internal static extern int RIL_DeleteMsg(IntPtr hRil, IntPtr lpContext, uint hUiccApp, uint dwIndex);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetCellBroadcastMsgConfig")]
        internal static extern int RIL_GetCellBroadcastMsgConfig(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetMsgInUiccStatus")]
        internal static extern int RIL_GetMsgInUiccStatus(IntPtr hRil, IntPtr lpContext, uint hUiccApp, uint dwIndex);

        /// <summary>
        /// The message status is passed by value with the uint application handle and the message
        /// index.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetMsgInUiccStatus")]
        internal static extern int RIL_SetMsgInUiccStatus(IntPtr hRil, IntPtr lpContext, uint hUiccApp, uint dwIndex, RILMESSAGESTATUS dwStatus);

        /// <summary>
        /// The memory-full flag goes as a Win32 BOOL.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetMsgMemoryStatus")]
        internal static extern int RIL_SetMsgMemoryStatus(IntPtr hRil, IntPtr lpContext, [MarshalAs(UnmanagedType.Bool)] bool bMsgMemoryFull);

        /// <summary>
        /// The _V1 export stops at the acknowledgement status. RIL_SendMsgAck below adds an SMS
        /// format and an options argument after it.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendMsgAck_V1")]
        internal static extern int RIL_SendMsgAck_V1(IntPtr hRil, IntPtr lpContext, uint dwExecutor, uint hUiccApp, uint dwAckID, RILMSGACKSTATUS dwMsgStatus);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SendMsgAck")]
        internal static extern int RIL_SendMsgAck(IntPtr hRil, IntPtr lpContext, uint dwExecutor, uint hUiccApp, uint dwAckID, RILMSGACKSTATUS dwMsgStatus, RILSMSFORMAT dwSmsFormat, RILSMSACKOPT dwOptions);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetSMSC")]
        internal static extern int RIL_GetSMSC(IntPtr hRil, IntPtr lpContext, uint hUiccApp);

        /// <summary>
        /// The service centre address is passed by reference.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetSMSC")]
        internal static extern int RIL_SetSMSC(IntPtr hRil, IntPtr lpContext, uint hUiccApp, ref RILADDRESS lpraSvcCtrAddress);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetIMSStatus")]
        internal static extern int RIL_GetIMSStatus(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetDMProfileConfigInfo")]
        internal static extern int RIL_GetDMProfileConfigInfo(IntPtr hRil, IntPtr lpContext, uint dwExecutor, uint dwConfigItem);

        /// <summary>
        /// The config value struct is passed by reference, and dwConfigItem selects the item it
        /// applies to.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetDMProfileConfigInfo")]
        internal static extern int RIL_SetDMProfileConfigInfo(IntPtr hRil, IntPtr lpContext, uint dwExecutor, uint dwConfigItem, ref RILDMCONFIGINFOVALUE rciValue);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetPositionInfo")]
        internal static extern int RIL_GetPositionInfo(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetRadioStateGroups")]
        internal static extern int RIL_GetRadioStateGroups(IntPtr hRil, IntPtr lpContext, uint dwParentGroupId);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetRadioStateDetails")]
        internal static extern int RIL_GetRadioStateDetails(IntPtr hRil, IntPtr lpContext, uint dwGroupId, uint dwItemId);

        /// <summary>
        /// The password struct is passed by reference, not as a string, so no ANSI conversion
        /// happens here.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_RadioStatePasswordCompare")]
        internal static extern int RIL_RadioStatePasswordCompare(IntPtr hRil, IntPtr lpContext, ref RILRADIOSTATEPASSWORD lpRspRadioStatePassword);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_RadioStateGetPasswordRetryCount")]
        internal static extern int RIL_RadioStateGetPasswordRetryCount(IntPtr hRil, IntPtr lpContext, uint dwPasswordId);

        /// <summary>
        /// This passes raw bytes as ref params[0] with dwSize. The managed side imposes no layout
        /// on the bytes, so the caller builds them exactly as the export reads them.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_DevSpecific")]
        internal static extern int RIL_DevSpecific(IntPtr hRil, IntPtr lpContext, ref byte lpbParams, uint dwSize);

        /// <summary>
        /// The _V1 export takes the RF state as a bare uint, while RIL_SetRFState below takes a
        /// RILRFSTATE struct by reference.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetRFState_V1")]
        internal static extern int RIL_SetRFState_V1(IntPtr hRil, IntPtr lpContext, uint dwRFState);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetRFState")]
        internal static extern int RIL_SetRFState(IntPtr hRil, IntPtr lpContext, ref RILRFSTATE lpRFState);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetRFState")]
        internal static extern int RIL_GetRFState(IntPtr hRil, IntPtr lpContext);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetExecutorFocus")]
        internal static extern int RIL_GetExecutorFocus(IntPtr hRil, IntPtr lpContext);

        /// <summary>
        /// This passes an array of ints as ref focus[0] with dwExecutorCount; for two executors,
        /// pass ref focus[0] and 2. Each element is a 4-byte int, not a bool, so the caller fills
        /// in the integer values directly.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetExecutorFocus")]
        internal static extern int RIL_SetExecutorFocus(IntPtr hRil, IntPtr lpContext, ref int pfFocusState, uint dwExecutorCount);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetEmergencyMode")]
        internal static extern int RIL_GetEmergencyMode(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_GetExecutorRFState")]
        internal static extern int RIL_GetExecutorRFState(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        /// <summary>
        /// The executor RF state is a Win32 BOOL, paired with the executor index.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_SetExecutorRFState")]
        internal static extern int RIL_SetExecutorRFState(IntPtr hRil, IntPtr lpContext, uint dwExecutor, [MarshalAs(UnmanagedType.Bool)] bool fExecutorRFState);

        /// <summary>
        /// filterID is a bare uint. RIL_DisableModemFilters takes the same kind of id.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_EnableModemFilters")]
        internal static extern int RIL_EnableModemFilters(IntPtr hRil, IntPtr lpContext, uint filterID);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_DisableModemFilters")]
        internal static extern int RIL_DisableModemFilters(IntPtr hRil, IntPtr lpContext, uint filterID);

        /// <summary>
        /// Starting, stopping and draining the modem logs each take only the handle and context,
        /// with no further arguments.
        /// </summary>
        [DllImport("rilproxy.dll", EntryPoint = "RIL_StartModemLogs")]
        internal static extern int RIL_StartModemLogs(IntPtr hRil, IntPtr lpContext);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_StopModemLogs")]
        internal static extern int RIL_StopModemLogs(IntPtr hRil, IntPtr lpContext);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_DrainModemLogs")]
        internal static extern int RIL_DrainModemLogs(IntPtr hRil, IntPtr lpContext);

        [DllImport("rilproxy.dll", EntryPoint = "RIL_CancelGetOperatorList")]
        internal static extern int RIL_CancelGetOperatorList(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        /// <summary>
        /// requestType is passed by value as its own type, together with the executor index.
        /// </summary>
        [DllImport("<Unknown>", EntryPoint = "RIL_AvoidCDMASystem")]
        internal static extern int RIL_AvoidCDMASystem(IntPtr hRil, IntPtr lpContext, uint dwExecutor, RILCDMAAVOIDANCEREQUESTYPE requestType);

        /// <summary>
        /// The configuration set is passed by reference, so the caller must always supply a struct
        /// variable.
        /// </summary>
        [DllImport("<Unknown>", EntryPoint = "RIL_SetPSMediaConfiguration")]
        internal static extern int RIL_SetPSMediaConfiguration(IntPtr hRil, IntPtr lpContext, ref RILPSMEDIACONFIGURATIONSET pConfigurationSet);

        /// <summary>
        /// Takes only the handle, context and executor index, like the other query declarations
        /// above.
        /// </summary>
        [DllImport("<Unknown>", EntryPoint = "RIL_GetPSMediaConfiguration")]
        internal static extern int RIL_GetPSMediaConfiguration(IntPtr hRil, IntPtr lpContext, uint dwExecutor);

        // End of automatic generated declarations
    }
}
