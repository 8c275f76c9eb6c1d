using System;
using System.Linq;
using System.ServiceModel;
using ElroNor;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using Xunit;

namespace Tests.Server
{
    public class DagitimTanimTests : TestDb
    {
        private static DagitimOperasyonlariN Dagitim() => new DagitimOperasyonlariN(1);

        private static void Proje(string kod) => Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = {0} WHERE CODE = 'PROJECT'", kod);

        private static T[] Tablo<T>() where T : class
        {
            using (var db = new DataPortEntitiesSc())
                return db.Set<T>().ToArray();
        }

        [Fact]
        public void StoreOptionPermissionsImportAllOrNothing()
        {
            Sql("INSERT INTO MATERIAL_STYLE (ID, CODE, COMPANY_ID) VALUES (7, 'ST7', 1)");
            Sql("INSERT INTO MATERIAL_COLOR (ID, CODE) VALUES (3, 'RED')");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, STYLE_ID, COLOR_ID, COMPANY_ID) VALUES (5, 'O5', 7, 3, 1)");
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 10)");
            Proje("ARF"); // a project without a layout of its own: model, colour, season, store, forbidden, brand
            object[] baslik = { "Model", "Renk", "Sezon", "Mağaza", "Yasak", "Marka" };

            var hatali = Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "RED", "SS26", "S9", "1", "C1" } }, 1);
            Assert.Equal(new[] { "1. satırda hata! S9 mağazası veritabanında kayıtlı değil." }, hatali);
            Assert.Empty(Tablo<STRMTR_COM>());

            Assert.Equal("İçe aktarım başarılı.", Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "RED", "SS26", "S1", "1", "C1" } }, 1).Single());
            Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "RED", "SS26", "S1", "x", "C1" } }, 1);
            var satir = Tablo<STRMTR_COM>().Single();
            Assert.Equal((5, 10, 2, 1, -1), (satir.OPTION_ID, satir.WH_ID, satir.SEASON_ID, satir.COMPANY_ID, satir.FORBIDDEN));
        }

        [Fact]
        public void MainSizeAndSourceMinimumImportsReportBadRowsOrReplaceTheRows()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'BRAND'), (2, 'GENDER'), (3, 'MAINGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE) VALUES (1, 11, 'B1'), (2, 21, 'W'), (3, 31, 'G1')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, 'M')");
            Sql("INSERT INTO STORE (ID, CODE) VALUES (1, 'S1')");
            object[] baslik = { "Marka", "Cinsiyet", "Grup", "Beden", "Ana Beden" };
            Assert.Empty(Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "M", "40" } }));
            Proje("VALTATRO");
            Assert.Equal(new[] { "1. satırda hata! Beden kayıtlı değil. (XL)" }, Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "XL", "40" } }));
            // A valid sheet runs "DELETE [DataPortRenvaren].[dst].[MAIN_SIZE] WHERE …" for its keys, then inserts its rows.
            Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "M", "40" } });
            Assert.Equal("İçe aktarım başarılı.", Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "M", "42" } })[0]);
            var ms = Tablo<MAIN_SIZE>().Single();
            Assert.Equal((11L, 21L, 31L, 4L, 42), (ms.MATERIAL_ATTRIBUTE1_ID.Value, ms.MATERIAL_ATTRIBUTE2_ID.Value, ms.MATERIAL_ATTRIBUTE3_ID.Value, ms.SIZE_ID.Value, ms.MAIN_SIZE1.Value));
            Proje("ARF");
            object[] kaynakBaslik = { "Marka", "Cinsiyet", "Grup", "Mağaza", "Beden", "Min" };
            Assert.Equal(new[] { "1. satırda hata! Mağaza kayıtlı değil. (S9)" },
                Dagitim().importSourceMin(new[] { kaynakBaslik, new object[] { "B1", "W", "G1", "S9", "40", "2" } }));
            Assert.Equal("Yeni Kayıtlar Eklendi...", Dagitim().importSourceMin(new[] { kaynakBaslik, new object[] { "B1", "W", "G1", "S1", "40", "2" } }).Last());
            var sm = Tablo<SOURCE_MIN>().Single();
            Assert.Equal((1L, 40, 2), (sm.STORE_ID.Value, sm.MAIN_SIZE.Value, sm.MIN_QTY.Value));
        }

        [Fact]
        public void MinMaxLimitImportReplacesTheStoresLimits()
        {
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY) VALUES (9, 4, 'M'), (7, 5, 'O5'), (8, 3, 'RED')");
            Sql("INSERT INTO STORE (ID, CODE) VALUES (1, 'S1')");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE) VALUES (6, '000000000000000006')");
            Proje("RENRIREX");
            object[] baslik = { "Mağaza", "Beden", "Option", "Renk", "Ürün", "Min", "Max" };
            Assert.Equal(new[] { "1. satırda hata! Mağaza kayıtlı değil. (S9)" }, Dagitim().importMinMaxLimit(new[] { baslik, new object[] { "S9", "M", "O5", "RED", "", "1", "4" } }));
            // Each row first deletes the store's limit of the same key ("DELETE [DataPortRenvaren].[dst].[MINMAX_LIMIT] WHERE …").
            Dagitim().importMinMaxLimit(new[] { baslik, new object[] { "S1", "M", "O5", "RED", "", "1", "4" }, new object[] { "S1", "", "", "", "6", "0", "2" } });
            Assert.Equal("Yeni Kayıtlar Eklendi...", Dagitim().importMinMaxLimit(new[] { baslik, new object[] { "S1", "M", "O5", "RED", "", "2", "5" } }).Last());
            Assert.Equal(new[] { "1:0:4/3/5:2-5", "1:6:1/1/1:0-2" }, Tablo<MINMAX_LIMIT>().Select(l => l.STORE_ID + ":" + l.MATERIAL_ATTRIBUTE4_ID + ":" + l.MATERIAL_ATTRIBUTE1_ID + "/" +
                l.MATERIAL_ATTRIBUTE3_ID + "/" + l.MATERIAL_ATTRIBUTE2_ID + ":" + l.MIN_QTY + "-" + l.MAX_QTY).OrderBy(x => x));
        }

        [Fact]
        public void MainSizeAndSourceMinimumInsertUpdateDelete()
        {
            Dagitim().insertMainSize(new MAIN_SIZE_S { ID = 99, MATERIAL_ATTRIBUTE1_ID = 11, SIZE_ID = 4, MAIN_SIZE = 40 });
            var ms = Tablo<MAIN_SIZE>().Single();
            Assert.Equal((11L, 40), (ms.MATERIAL_ATTRIBUTE1_ID.Value, ms.MAIN_SIZE1.Value));
            Dagitim().updateMainSize(new MAIN_SIZE_S { ID = ms.ID, SIZE_ID = 5, MAIN_SIZE = 42 });
            ms = Tablo<MAIN_SIZE>().Single();
            Assert.Equal((null, 5L, 42), (ms.MATERIAL_ATTRIBUTE1_ID, ms.SIZE_ID.Value, ms.MAIN_SIZE1.Value));
            Assert.Equal((int)ms.ID, Dagitim().deleteMainSize(new MAIN_SIZE_S { ID = ms.ID }));
            Assert.Empty(Tablo<MAIN_SIZE>());
            Assert.Throws<FaultException>(() => Dagitim().updateMainSize(new MAIN_SIZE_S { ID = 7 }));

            Dagitim().insertSourceMin(new SOURCE_MIN_S { STORE_ID = 1, MAIN_SIZE = 40, MIN_QTY = 2 });
            var sm = Tablo<SOURCE_MIN>().Single();
            Dagitim().updateSourceMin(new SOURCE_MIN_S { ID = sm.ID, STORE_ID = 1, MAIN_SIZE = 40, MIN_QTY = 5 });
            Assert.Equal(5, Tablo<SOURCE_MIN>().Single().MIN_QTY);
            Assert.Equal((int)sm.ID, Dagitim().deleteSourceMin(new SOURCE_MIN_S { ID = sm.ID }));
            Assert.Throws<FaultException>(() => Dagitim().deleteSourceMin(new SOURCE_MIN_S { ID = sm.ID }));
        }

        [Fact]
        public void OptionsGetUpdateDelete()
        {
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, ATTRIBUTE3_ID) VALUES (5, 'O5', 2), (6, 'O6', NULL)");
            Assert.Null(Dagitim().getOptions());
            Proje("ARF");
            Assert.Equal("O5", Dagitim().getOptions().Single().STRVAL1);
            Dagitim().updateOption(new GENERIC_SURROGATE { ID1 = 6, ID2 = 3 });
            Assert.Equal(new long?[] { 2, 3 }, Dagitim().getOptions().Select(o => o.ID2));
            Assert.Equal(new[] { "1. satırda hata! Option kayıtlı değil. (O9)" }, Dagitim().importOption(new[] { new object[] { "Option", "Değer" }, new object[] { "O9", "1" } }));
            Assert.Equal("Options updated...", Dagitim().importOption(new[] { new object[] { "Option", "Değer" }, new object[] { "O5", "7" } }).Last());
            Assert.Equal(new long?[] { 7, 3 }, Dagitim().getOptions().Select(o => o.ID2));
            Dagitim().deleteOptions();
            Assert.Empty(Dagitim().getOptions());
        }

        [Fact]
        public void ScheduleListJoinsTemplateAndGroupAndReadsDays()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (8, 'DSTGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY) VALUES (8, 1, 'Sabah')");
            Sql("INSERT INTO DST_SABLON (ID, DESCRIPTION, DST_TYPE, DST_METHOD) VALUES (3, 'Şablon', 2, 8)");
            Sql("INSERT INTO DST_SCHEDULE (ID, SABLON_ID, DSTGROUP_ID, DAYS, ACTIVE) VALUES (1, 3, 1, '1,3,10', 1), (2, 3, 9, '2', 1), (3, 4, 1, '2', 1)");
            var is1 = Dagitim().getDstScheduleList().Single();
            Assert.Equal(("Mağazalar Arası", "İhtiyaç Hesabına Göre MA", "Sabah", "Şablon"), (is1.DST_TYPE, is1.DST_METHOD, is1.DSTGROUP, is1.SABLON_DESC));
            Assert.Equal(new[] { true, false, true, false, false, false, false }, new[] { is1.DAY1, is1.DAY2, is1.DAY3, is1.DAY4, is1.DAY5, is1.DAY6, is1.DAY7 });
        }
    }
}
