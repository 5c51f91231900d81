namespace ValneTro.Natives
{
    /// <summary>
    /// A date and time as eight 16-bit fields, laid out like the Win32 SYSTEMTIME.
    /// </summary>
    public struct RILSYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
