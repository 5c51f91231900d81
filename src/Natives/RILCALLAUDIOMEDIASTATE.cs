namespace ValneTro.Natives
{
    public struct RILCALLAUDIOMEDIASTATE
    {
        public uint dwParams;

        /// <summary>
        /// RILCALLAUDIOSOURCE and RILCALLAUDIOQUALITY values, kept as raw uints.
        /// </summary>
        public uint dwAudioSource;

        public uint dwAudioQuality;
        public uint dwFlags;
    }
}
