namespace CalmeVel.EltevanServiceReferenceCL {
    // The field a filter or formula is about; it travels as its name (the server's FIELD_NAME text):
    // the stock, product and store fields the filters keep ids of, and the formula and limit fields.
    public enum MATERIAL_FIELD_NAME {
        WH_ID, PRODUCT_ID, OPTION_ID, STYLE_ID, COLOR_ID, SIZE_ID, MAINGROUP_ID, GENDER_ID,
        ID, REGION_ID, STORETYPE_ID, STOREBRAND_ID,
        SEASON, SEZONKOD, NET_ENVANTER, ADET, SCALED_QTY, OPTION_SG_ORAN,
        SATIS_GUN, IHTIYAC_GUN, FAZLA_GUN, RAF_OMRU, REQ_ID, TREND, ORAN,
        LAST_SALE_AVG, AVG_DLV, AVG_INC, DIRIKLIK_ORANI,
        DAGITIM_SATIS_GUN_SAYISI, DAGITIM_RPT_GUN_SAYISI, DAGITIM_TRANSFER_GUN_SAYISI
    }
}
