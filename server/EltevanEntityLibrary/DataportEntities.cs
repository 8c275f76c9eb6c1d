using System.Data.Entity;

namespace EltevanEntityLibrary
{
    /// <summary>
    /// The distribution and budget database (dpe).
    /// </summary>
    public class DataportEntities : DbContext
    {
        public DataportEntities() : base("name=DataportEntities")
        {
        }
    }
}
