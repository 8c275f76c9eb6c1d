/*
 * Holds a fixed list of table links, one per id, built once and reached through the singleton
 * Instance. Each entry names the table whose definitions TableLinkTanimCaches asks the service
 * for. It also carries a caption, stored both as CAPTION and FIELD_NAME_CAP, and one material
 * field, stored both as FIELD_NAME and FIELD_NAME_HAREKET.
 */
using System.Collections.Generic;
using CalmeVel.EltevanServiceReferenceCL;

namespace ZalveRel.PeraPivot.Temp
{
    // The table links the screens know on this side: for each link id the field a filter is about, the
    // table its definitions (ids and codes) come from, and its caption. A link with no table has no
    // definition list.
    public class TableLinksLocal
    {
        public static TableLinksLocal Instance { get; } = new TableLinksLocal();

        /// <summary>
        /// Several ids share a table and field and differ only in caption, such as 203, 205, 217
        /// and 235 on MATERIAL_STYLE and STYLE_ID. Entries with a null table, such as 211 and 219,
        /// make TableLinkTanimCaches.getTanimList return an empty list without calling the service.
        /// </summary>
        public List<TableLink> Links { get; } = new List<TableLink>
        {
            link(100, "WAREHOUSE", "DEPO", MATERIAL_FIELD_NAME.WH_ID),
            link(102, "MATERIAL_COLOR", "RENK", MATERIAL_FIELD_NAME.COLOR_ID),
            link(103, "MATERIAL_PRODUCT", "ÜRÜN", MATERIAL_FIELD_NAME.PRODUCT_ID),
            link(105, "SEASON", "SEZON", MATERIAL_FIELD_NAME.SEZONKOD),
            link(106, "SEASON", "SEZON", MATERIAL_FIELD_NAME.SEASON),
            link(201, "STORE", "MAĞAZA", MATERIAL_FIELD_NAME.ID),
            link(202, "MATERIAL_SIZE", "BEDEN", MATERIAL_FIELD_NAME.SIZE_ID),
            link(203, "MATERIAL_STYLE", "MODEL KODU", MATERIAL_FIELD_NAME.STYLE_ID),
            link(205, "MATERIAL_STYLE", "MODEL", MATERIAL_FIELD_NAME.STYLE_ID),
            link(209, "MATERIAL_OPTION", "OPSİYON", MATERIAL_FIELD_NAME.OPTION_ID),
            link(210, "MATERIAL_COLOR", "RENK", MATERIAL_FIELD_NAME.COLOR_ID),
            link(211, null, "ANA GRUP", MATERIAL_FIELD_NAME.MAINGROUP_ID),
            link(217, "MATERIAL_STYLE", "MODEL ADI", MATERIAL_FIELD_NAME.STYLE_ID),
            link(219, null, "BÖLGE", MATERIAL_FIELD_NAME.REGION_ID),
            link(220, null, "MAĞAZA TİPİ", MATERIAL_FIELD_NAME.STORETYPE_ID),
            link(221, null, "CİNSİYET", MATERIAL_FIELD_NAME.GENDER_ID),
            link(228, "WAREHOUSE", "DEPO", MATERIAL_FIELD_NAME.WH_ID),
            link(235, "MATERIAL_STYLE", "DAĞITIM MODEL ADI", MATERIAL_FIELD_NAME.STYLE_ID),
            link(236, null, "MAĞAZA MARKASI", MATERIAL_FIELD_NAME.STOREBRAND_ID)
        };

        /// <summary>
        /// Builds one link, copying the caption and the field into both of their slots.
        /// </summary>
        private static TableLink link(int id, string tablo, string baslik, MATERIAL_FIELD_NAME alan) =>
            new TableLink { ID = id, TABLE_NAME = tablo, CAPTION = baslik, FIELD_NAME_CAP = baslik, FIELD_NAME = alan, FIELD_NAME_HAREKET = alan };
    }
}
