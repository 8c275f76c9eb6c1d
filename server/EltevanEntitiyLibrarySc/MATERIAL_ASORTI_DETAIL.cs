/*
 * One size line of an assortment: QUANTITY pieces of SIZE_ID under MASTER_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_ASORTI_DETAIL
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long SIZE_ID { get; set; }
        public int QUANTITY { get; set; }
    }
}
