/*
 * Links up to three material attributes and a size to a nullable integer.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MAIN_SIZE
    {
        public long ID { get; set; }
        public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        public long? SIZE_ID { get; set; }
        /// <summary>
        /// Named MAIN_SIZE1 because C# forbids a member named like its enclosing type.
        /// </summary>
        public int? MAIN_SIZE1 { get; set; }
    }
}
