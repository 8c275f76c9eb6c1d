/*
 * Exercises the order, sending-limit, store-capacity and sales-factor operations of
 * DagitimOperasyonlariN on one seeded product in season SS26 at store S1. Each import takes a
 * header row followed by data rows and resolves every code against the seeded tables. It returns
 * either one message per bad row or a single success message. The list, update and delete calls
 * that follow read back what the imports and inserts wrote.
 */
using System.Linq;
using System.ServiceModel;
using CydeMex;
using ElroNor;
using EltevanSurrogateLibrary.Dagitim;
using Xunit;

namespace Tests.Server
{
    public class SiparisLimitKapasiteTests : TestDb
    {
        private static DagitimOperasyonlariN Dagitim() => new DagitimOperasyonlariN(1);

        /// <summary>
        /// GENDER and MAINGROUP supply the display values Kadın and Elbise. Product 8 ties them to
        /// option 5 (style 7, colour 3) and size 4.
        /// </summary>
        private static void Urun()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'GENDER'), (2, 'MAINGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (1, 21, 'W', 'Kadın'), (2, 31, 'G1', 'Elbise')");
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 'Mağaza 1', 10)");
            Sql("INSERT INTO MATERIAL_STYLE (ID, CODE) VALUES (7, 'ST7')");
            Sql("INSERT INTO MATERIAL_COLOR (ID, CODE) VALUES (3, 'RED')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, 'M')");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, STYLE_ID, COLOR_ID) VALUES (5, 'O5', 7, 3)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID, SIZE_ID, GENDER_ID, MAINGROUP_ID) VALUES (8, 'P8', 5, 4, 21, 31)");
        }

        [Fact]
        public void OrderImportReportsBadRowsThenListsEditsAndDeletesTheSeason()
        {
            Urun();
            object[] baslik = { "Marka", "Sezon", "Model", "Renk", "Beden", "Mağaza", "Sipariş" };
            // Data rows are counted from 1 after the header. Unknown store S9 and the non-numeric
            // order x each give an error naming the value, and because the list stays empty, no
            // row of that sheet is stored.
            Assert.Equal(new[] { "1. satırda hata! Mağaza kayıtlı değil. (S9)", "2. satırda hata! Sipariş sayı değil. (x)" },
                Dagitim().importOrder(new[] { baslik, new object[] { "C1", "SS26", "ST7", "RED", "M", "S9", 5.0 }, new object[] { "C1", "SS26", "ST7", "RED", "M", "S1", "x" } }, 1));
            Assert.Empty(Dagitim().getOrderList(1));

            Assert.Equal("İçe aktarım başarılı.", Dagitim().importOrder(new[] { baslik, new object[] { "C1", "SS26", "ST7", "RED", "M", "S1", 5.0 } }, 1).First());
            // Importing the same product and store again with 6 replaces the earlier 5 and leaves
            // one row.
            Dagitim().importOrder(new[] { baslik, new object[] { "C1", "SS26", "ST7", "RED", "M", "S1", 6.0 } }, 1);
            var o = Dagitim().getOrderList(1).Single();
            Assert.Equal(("C1", "SS26", "Elbise", "Kadın", "ST7", "RED", "M", "Mağaza 1", 6), (o.COMPANY, o.SEASON, o.MAINGROUP, o.GENDER, o.STYLE_CODE, o.COLOR_CODE, o.SIZE_CODE, o.STORE, o.ORDER_QTY));

            o.ORDER_QTY = 9;
            Dagitim().updateOrder(o);
            Assert.Equal(9, Dagitim().getOrderList(1).Single().ORDER_QTY);
            // Deleting season 2's summary removes the order, after which updating it raises
            // FaultException.
            Dagitim().deleteOrderSumm(2);
            Assert.Empty(Dagitim().getOrderList(1));
            Assert.Throws<FaultException>(() => Dagitim().updateOrder(o));
        }

        [Fact]
        public void SendingLimitDetailsUnderTheirMasterWithMonthsAndGroups()
        {
            Urun();
            Sql("INSERT INTO CALENDAR (ID, DATE, MONTH, MONTH_NAME, YEAR) VALUES (1, '2026-03-01', 3, 'Mart', 2026), (2, '2026-03-02', 3, 'Mart', 2026), (3, '2026-04-01', 4, 'Nisan', 2026)");
            Sql("INSERT INTO SENDING_LIMIT (ID, COMPANY_ID, SEASON_ID, PERIOD_TYPE) VALUES (1, 1, 2, 1)");
            // Only the first calendar row of each month comes back: IDs 1 (March) and 3 (April),
            // not 2.
            Assert.Equal(new[] { 1L, 3L }, new GenelOperasyonlarN(1).getMonthYear().Select(c => c.ID));
            Assert.Equal("Elbise", new GenelOperasyonlarN(1).getMaingroupList().Single(m => m.ID == 31).NAME);

            Dagitim().insertSendingLimitDetail(new SENDING_LIMIT_S { MASTER_ID = 1, MAINGROUP_ID = 31, CALENDAR_ID = 3, MAX_QTY = 100 });
            var d = Dagitim().getSendingLimitDetail(1).Single();
            // The detail shows its master's company, season and period type 1, together with the
            // month name and year of calendar row 3.
            Assert.Equal(("C1", "SS26", "Elbise", "Nisan", "2026", 1, 100), (d.COMPANY, d.SEASON, d.MAINGROUP, d.MONTH_NAME, d.YEAR_NAME, d.PERIOD_TYPE, d.MAX_QTY));
            d.MAX_QTY = 80;
            Dagitim().updateSendingLimitDetail(d);
            Assert.Equal(80, Dagitim().getSendingLimitDetail(1).Single().MAX_QTY);
            Dagitim().deleteSendingLimitDetail(d);
            Assert.Empty(Dagitim().getSendingLimitDetail(1));
        }

        [Fact]
        public void CapacityAndTrendFactorImportsWriteOnlyCleanSheets()
        {
            Urun();
            Sql("INSERT INTO CALENDAR (ID, DATE) VALUES (5, '2026-03-01')");
            object[] baslik = { "Mağaza", "Cinsiyet", "Grup", "Ürün", "Option" };
            // Gender X is unknown, so the row is reported and nothing is stored.
            Assert.Equal(new[] { "1. satırda hata! Cinsiyet kayıtlı değil. (X)" }, Dagitim().importStrCapacity(new[] { baslik, new object[] { "S1", "X", "G1", 10.0, 2.0 } }));
            Assert.Empty(Dagitim().getStrPhysicalCpc());
            Assert.Equal(new[] { "İçe aktarım başarılı." }, Dagitim().importStrCapacity(new[] { baslik, new object[] { "S1", "W", "G1", 10.0, 2.0 } }));
            var c = Dagitim().getStrPhysicalCpc().Single();
            // Store, gender and group are shown by their display names, not their codes.
            Assert.Equal(("Mağaza 1", "Kadın", "Elbise", 10), (c.STORE, c.MATERIAL_ENUM1_VALUE_DISPLAY, c.MATERIAL_ENUM2_VALUE_DISPLAY, c.PRODUCT_QTY));
            c.OPTION_QTY = 3;
            Dagitim().updateStrPhysicalCpc(c);
            Assert.Equal(3, Dagitim().getStrPhysicalCpc().Single().OPTION_QTY);

            object[] fBaslik = { "Firma", "Grup", "Tarih", "Katsayı" };
            // The text 2026-05-01 is rejected. The accepted row gives 2026-03-01 as an OLE
            // Automation date number, which resolves to calendar row 5.
            Assert.Equal(new[] { "1. satırda hata! Tarih kayıtlı değil. (2026-05-01)" }, Dagitim().importSalesFactor(new[] { fBaslik, new object[] { "C1", "G1", "2026-05-01", 1.2 } }));
            Assert.Equal(new[] { "İçe aktarım başarılı." }, Dagitim().importSalesFactor(new[] { fBaslik, new object[] { "C1", "G1", new System.DateTime(2026, 3, 1).ToOADate(), 1.2 } }));
            var f = Dagitim().getSalesFactor().Single();
            Assert.Equal(("C1", "Elbise", 5L, 1.2m), (f.COMPANY, f.MAINGROUP, f.CALENDAR_ID.Value, f.FACTOR.Value));
            f.FACTOR = 0.8m;
            Dagitim().updateSalesFactor(f);
            Assert.Equal(0.8m, Dagitim().getSalesFactor().Single().FACTOR);
        }
    }
}
