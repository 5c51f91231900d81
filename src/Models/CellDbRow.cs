/*
 * Maps one stored cell observation to a SQLite table named data. A row pairs a time and a GPS
 * position with network identifiers, signal, system names and flags for upload and neighbour
 * status. Equals and GetHashCode judge rows by measured content only. They leave out Id, Date,
 * RadioId, Uploaded, IsNeighbour and Version, so the same cell with the same signal at the same
 * spot compares equal at any time.
 */
using System;
using SQLite.Net.Attributes;

namespace ValneTro.Models
{
    [Table("data")]
    public class CellDbRow : IEquatable<CellDbRow>
    {
        /// <summary>
        /// SQLite.Net fills Id in on insert; a row not yet stored keeps the default zero.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [NotNull]
        public DateTime Date { get; set; }        
        
        public double Latitude { get; set; }
        
        public double Longitude { get; set; }
        
        public double Altitude { get; set; }
        
        public int MCC { get; set; }
        
        public int MNC { get; set; }
        
        public int LAC { get; set; }
        
        /// <summary>
        /// CID, ARFCN and PCI are nullable so an absent value stays null rather than zero; in
        /// Equals two nulls compare equal.
        /// </summary>
        public uint? CID { get; set; }
        
        public uint? ARFCN { get; set; }

        public uint? PCI { get; set; }
        
        public int RadioId { get; set; }
        
        public int Signal { get; set; }
        
        public string System { get; set; }
        
        public string SubSystem { get; set; }
        
        public string ExtraData { get; set; }
        
        [NotNull, Default(true, false)]
        public bool Uploaded { get; set; }

        [NotNull, Default(true, false)]
        public bool IsNeighbour { get; set; }
        
        public string Version { get; set; }

        public string Provider { get; set; }

        public bool Equals(CellDbRow other)
        {
            // Doubles are compared with ==, so coordinates must match exactly, and strings compare
            // by value, with two nulls equal.
            if (MCC == other.MCC && MNC == other.MNC && LAC == other.LAC && ARFCN == other.ARFCN && CID == other.CID && PCI == other.PCI &&
                Signal == other.Signal && Latitude == other.Latitude && Longitude == other.Longitude && Altitude == other.Altitude && ExtraData ==other.ExtraData && Provider == other.Provider && SubSystem == other.SubSystem && System == other.System)
                return true;

            return false;
        }

        /// <summary>
        /// Made from the fields Equals compares, so rows that compare equal share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // The call is nested because HashCode.Combine takes at most eight values, and fourteen
            // fields are hashed here.
            return HashCode.Combine(HashCode.Combine(MCC, MNC, LAC, ARFCN, CID, PCI, Signal), Latitude, Longitude, Altitude, ExtraData, Provider, SubSystem, System);
        }
    }
}
