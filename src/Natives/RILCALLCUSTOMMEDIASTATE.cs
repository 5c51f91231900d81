namespace ValneTro.Natives
{
    /// <summary>
    /// A one-element DWORD array in the native struct, held as a single uint so the struct stays
    /// blittable inside the media-state union.
    /// </summary>
    public struct RILCALLCUSTOMMEDIASTATE
    {
        public uint dwCustomStateSpecific;
    }
}
