/*
 * Tests the distribution limits in DagitimOperasyonlariN: parcel limits, min/max limits and
 * material size quantities per season. Each test seeds its lookup values through Enumlar, then
 * checks add, list, update, delete and spreadsheet import. Import takes rows of objects with a
 * header row first. A bad row returns an error message naming its row and changes nothing, while a
 * good import overwrites the matching row's values.
 */
using System.Linq;
using System.ServiceModel;
using ElroNor;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using Xunit;

namespace Tests.Server
{
    public class DagitimLimitTests : TestDb
    {
        /// <summary>
        /// A new operations object on each call, so each list read goes back to the database.
        /// </summary>
        private static DagitimOperasyonlariN Dagitim() => new DagitimOperasyonlariN(1);

        private static void Enumlar()
        {
            // Seeds four masters with one value each, whose display names and codes the list and
            // import methods resolve.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'KAYNAK'), (2, 'GENDER'), (3, 'MAINGROUP'), (4, 'STOREGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY, CODE) VALUES (1, 11, 'Depo', 'D'), (2, 21, 'Kadın', 'W'), (3, 31, 'Ayakkabı', 'G1'), (4, 41, 'A Grubu', 'A')");
        }

        [Fact]
        public void ParcelLimitListInsertUpdateDeleteAndImport()
        {
            Enumlar();
            Dagitim().insertParcelLimit(new PARCEL_LIMIT_S { MATERIAL_ATTRIBUTE1_ID = 11, MATERIAL_ATTRIBUTE2_ID = 21, MATERIAL_ATTRIBUTE3_ID = 31, QTY = 6 });
            var limit = Dagitim().getParcelLimitList().Single();
            // The limit is stored by value IDs (11, 21, 31), but the list returns their display
            // names.
            Assert.Equal(("Depo", "Kadın", "Ayakkabı", 6), (limit.MATERIAL_ATTRIBUTE1, limit.MATERIAL_ATTRIBUTE2, limit.MATERIAL_ATTRIBUTE3, limit.QTY.Value));
            limit.QTY = 12;
            Dagitim().updateParcelLimit(limit);
            Assert.Equal(12, Dagitim().getParcelLimitList().Single().QTY);

            // The first array is the header; data rows are counted from 1, so the first data row
            // is reported as row 1.
            object[] baslik = { "KAYNAK", "CİNSİYET", "MAL GRUBU", "KOLİ ADET" };
            // "Erkek" is not a registered gender value, so the import returns one error naming the
            // column and the value.
            Assert.Equal(new[] { "1. satırda hata! CİNSİYET kayıtlı değil. (Erkek)" },
                Dagitim().importParcelLimit(new[] { baslik, new object[] { "Depo", "Erkek", "Ayakkabı", 3.0 } }));
            // The failed import changed nothing, so the quantity is still 12.
            Assert.Equal(12, Dagitim().getParcelLimitList().Single().QTY);
            Assert.Equal("İçe aktarım başarılı.", Dagitim().importParcelLimit(new[] { baslik, new object[] { "Depo", "Kadın", "Ayakkabı", 3.0 } }).Single());
            // Single confirms the successful import overwrote the existing limit with 3 instead of
            // adding a second row.
            limit = Dagitim().getParcelLimitList().Single();
            Assert.Equal(3, limit.QTY);

            // A delete returns the ID of the removed row; deleting it again raises a
            // FaultException.
            Assert.Equal((int)limit.ID, Dagitim().deleteParcelLimit(limit));
            Assert.Empty(Dagitim().getParcelLimitList());
            Assert.Throws<FaultException>(() => Dagitim().deleteParcelLimit(limit));
        }

        [Fact]
        public void MinMaxLimitListCarriesStoreAndProductCodes()
        {
            Enumlar();
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME) VALUES (1, 1, 'S1', 'Store one')");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE) VALUES (5, 'P5')");
            Dagitim().insertMinMaxLimit(new MINMAX_LIMIT_S { STORE_ID = 1, COMPANY_ID = 1, MATERIAL_ATTRIBUTE2_ID = 21, MATERIAL_ATTRIBUTE4_ID = 5, MIN_QTY = 1, MAX_QTY = 4 });
            var limit = Dagitim().getMinMaxLimitList().Single();
            // The list adds the store's code and name, the company, the gender's display name and
            // the product code to the stored IDs.
            Assert.Equal(("S1", "Store one", "C1", "Kadın", "P5"), (limit.STORE_CODE, limit.STORE, limit.COMPANY, limit.MATERIAL_ATTRIBUTE2, limit.PRODUCT_CODE));
            limit.MAX_QTY = 9;
            Dagitim().updateMinMaxLimit(limit);
            Assert.Equal(9, Dagitim().getMinMaxLimitList().Single().MAX_QTY);
            Dagitim().deleteMinMaxLimit(limit);
            Assert.Empty(Dagitim().getMinMaxLimitList());
        }

        [Fact]
        public void MaterialSizeQuantitiesOfASeasonEditAndImport()
        {
            Enumlar();
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, '38')");
            // The row's three masters are MAINGROUP (3), GENDER (2) and STOREGROUP (4), with
            // values 31, 21 and 41, for season 2 and size 4.
            Sql("INSERT INTO MATERIAL_SIZE_QTY (COMPANY_ID, SEASON_ID, SIZE_ID, ENUM_MASTER1_ID, ENUM_MASTER2_ID, ENUM_MASTER3_ID, ENUM_VALUE1_ID, ENUM_VALUE2_ID, ENUM_VALUE3_ID, MIN_QTY, MAX_QTY, OPT_QTY, ORDER_VAL) VALUES (1, 2, 4, 3, 2, 4, 31, 21, 41, 1, 5, 0, 1)");
            // The first argument selects the season: season 3 has no rows, and season 2 has
            // exactly one.
            Assert.Empty(Dagitim().getMaterialSizePln(3, 1));
            var satir = Dagitim().getMaterialSizePln(2, 1).Single();
            Assert.Equal(("Ayakkabı", "Kadın", "38", "A Grubu", "SS26"), (satir.MAINGROUP, satir.GENDER, satir.SIZE, satir.STORE_GROUP, satir.SEASON));

            // The update finds the row by ID alone and changes only its minimum, maximum and
            // order.
            Dagitim().updateDgtMinMax(new MATERIAL_SIZE_QTY_S { ID = satir.ID, MIN_QTY = 2, MAX_QTY = 7, ORDER_VAL = 3 });
            satir = Dagitim().getMaterialSizePln(2, 1).Single();
            Assert.Equal((2, 7, 3), (satir.MIN_QTY, satir.MAX_QTY, satir.ORDER_VAL));

            object[] baslik = { "ÜRÜN GRUP", "CİNSİYET", "BEDEN", "ŞUBE SEGMENT", "MIN ADET", "MAX ADET", "SIRA" };
            // No size has code 40, so the group, gender, size and segment combination is reported
            // as not registered.
            Assert.Equal(new[] { "1. satırda hata! Ayakkabı Kadın 40 A Grubu kayıtlı değil." },
                Dagitim().importMaterialSizeQty(new[] { baslik, new object[] { "Ayakkabı", "Kadın", "40", "A Grubu", 3.0, 8.0, 1.0 } }));
            // The import finds the existing row by group, gender, size and segment, and writes 3,
            // 8 and 1 onto it.
            Assert.Equal("İçe aktarım başarılı.", Dagitim().importMaterialSizeQty(new[] { baslik, new object[] { "Ayakkabı", "Kadın", "38", "A Grubu", 3.0, 8.0, 1.0 } }).Single());
            satir = Dagitim().getMaterialSizePln(2, 1).Single();
            Assert.Equal((3, 8, 1), (satir.MIN_QTY, satir.MAX_QTY, satir.ORDER_VAL));

            // Under ARF the company id is a brand's: the row names the brand.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (5, 'BRAND')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY, CODE) VALUES (5, 1, 'Marka 1', 'M1')");
            Assert.Equal("Marka 1", Dagitim().getMaterialSizePln(2, 1).Single().COMPANY);
        }
    }
}
