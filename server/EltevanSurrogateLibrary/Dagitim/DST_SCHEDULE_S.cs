/*
 * Carries one distribution schedule over a data contract. It holds the SABLON and DSTGROUP ids
 * with their texts, the type, method and description, the days, the start and repeat times, and
 * its flags.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    [DataContract]
    public class DST_SCHEDULE_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long SABLON_ID { get; set; }
        [DataMember]
        public string SABLON_DESC { get; set; }
        [DataMember]
        public long DSTGROUP_ID { get; set; }
        [DataMember]
        public string DSTGROUP { get; set; }
        [DataMember]
        public string DST_TYPE { get; set; }
        [DataMember]
        public string DST_METHOD { get; set; }
        [DataMember]
        public string DESCRIPTION { get; set; }
        /// <summary>
        /// DAYS is sent separately from DAY1 to DAY7. Nothing in this class derives one from the
        /// other, so each travels exactly as it was set.
        /// </summary>
        [DataMember]
        public string DAYS { get; set; }
        /// <summary>
        /// Both are nullable, so a schedule can carry no start time or repeat value and is sent as
        /// null, not as a default.
        /// </summary>
        [DataMember]
        public System.DateTime? START_TIME { get; set; }
        [DataMember]
        public int? RECUR_TIME { get; set; }
        /// <summary>
        /// These flags and DAY1–DAY7 are not nullable and not IsRequired. A message that leaves one
        /// out reads it as false.
        /// </summary>
        [DataMember]
        public bool ACTIVE { get; set; }
        [DataMember]
        public bool SEND_ERP { get; set; }
        [DataMember]
        public bool PRL_EXEC { get; set; }
        [DataMember]
        public bool DAY1 { get; set; }
        [DataMember]
        public bool DAY2 { get; set; }
        [DataMember]
        public bool DAY3 { get; set; }
        [DataMember]
        public bool DAY4 { get; set; }
        [DataMember]
        public bool DAY5 { get; set; }
        [DataMember]
        public bool DAY6 { get; set; }
        [DataMember]
        public bool DAY7 { get; set; }
    }
}
