using System.Linq;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;

namespace ElroNor
{
    // The main sizes (TanimAnaBeden): the main size of a size within a brand, gender and main group.
    public partial class DagitimOperasyonlariN
    {
        private string enumKodu(string master, long? value)
        {
            return getEnumDetail(master).Where(d => d.VALUE_ID == value).Select(d => d.CODE).FirstOrDefault();
        }

        /// <summary>
        /// Every main size, with the codes of its brand, gender, main group and size.
        /// </summary>
        public MAIN_SIZE_S[] getMainSizeList()
        {
            return dpeSc.MAIN_SIZE.ToList().Select(p => new MAIN_SIZE_S
            {
                ID = p.ID,
                MATERIAL_ATTRIBUTE1_ID = p.MATERIAL_ATTRIBUTE1_ID,
                MATERIAL_ATTRIBUTE1 = enumKodu("BRAND", p.MATERIAL_ATTRIBUTE1_ID),
                MATERIAL_ATTRIBUTE2_ID = p.MATERIAL_ATTRIBUTE2_ID,
                MATERIAL_ATTRIBUTE2 = enumKodu("GENDER", p.MATERIAL_ATTRIBUTE2_ID),
                MATERIAL_ATTRIBUTE3_ID = p.MATERIAL_ATTRIBUTE3_ID,
                MATERIAL_ATTRIBUTE3 = enumKodu("MAINGROUP", p.MATERIAL_ATTRIBUTE3_ID),
                SIZE_ID = p.SIZE_ID,
                SIZE = dpeSc.MATERIAL_SIZE.Where(s => s.ID == p.SIZE_ID).Select(s => s.CODE).FirstOrDefault(),
                MAIN_SIZE = p.MAIN_SIZE1
            }).ToArray();
        }

        /// <summary>
        /// The brand (ID1), gender (ID2), main group (ID3) and size (ID4) combinations that products
        /// have, with their codes (STRVAL1-4): the choices of the main size window.
        /// </summary>
        public GENERIC_SURROGATE[] getBgmSizeList()
        {
            return dpeSc.MATERIAL_PRODUCT.Select(p => new { p.ATTRIBUTE1_ID, p.GENDER_ID, p.MAINGROUP_ID, p.SIZE_ID }).Distinct().ToList()
                .Select(p => new GENERIC_SURROGATE
                {
                    ID1 = p.ATTRIBUTE1_ID,
                    STRVAL1 = enumKodu("BRAND", p.ATTRIBUTE1_ID),
                    ID2 = p.GENDER_ID,
                    STRVAL2 = enumKodu("GENDER", p.GENDER_ID),
                    ID3 = p.MAINGROUP_ID,
                    STRVAL3 = enumKodu("MAINGROUP", p.MAINGROUP_ID),
                    ID4 = p.SIZE_ID,
                    STRVAL4 = dpeSc.MATERIAL_SIZE.Where(s => s.ID == p.SIZE_ID).Select(s => s.CODE).FirstOrDefault()
                }).ToArray();
        }
    }
}
