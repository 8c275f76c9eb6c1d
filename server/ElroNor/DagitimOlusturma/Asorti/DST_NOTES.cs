using System.Collections.Generic;

namespace ElroNor.DagitimOlusturma.Asorti
{
    /// <summary>
    /// Notes gathered during a distribution; each is written as one LOGS row of TABLE and MASTER_ID.
    /// </summary>
    public class DST_NOTES
    {
        public DST_NOTES(string table)
        {
            TABLE = table;
        }

        public string TABLE { get; set; }
        public long MASTER_ID { get; set; }
        public List<string> NOTES { get; } = new List<string>();
    }
}
