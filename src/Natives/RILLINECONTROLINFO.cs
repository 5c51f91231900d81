/*
 * Line control record; each bool is marshaled as a 4-byte Win32 BOOL, so the native layout keeps a
 * 32-bit slot for each of them between the unsigned fields.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public struct RILLINECONTROLINFO
    {
        public UInt32 cbSize;
        public UInt32 dwExecutor;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fPolarityIncluded;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fToggleMode;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fReversePolarity;
        public UInt32 dwPowerDenialTime;
    }
}
