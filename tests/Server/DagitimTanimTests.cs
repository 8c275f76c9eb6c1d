/*
 * Tests the definition imports and edits of DagitimOperasyonlariN against the test database:
 * store-option permissions, main sizes, source minimums, min/max limits, option values and the
 * schedule list. Before most calls, a test sets the PROJECT row through Proje, because several
 * imports read their columns in a project-specific order and report with project-specific
 * messages. Results are read back with Tablo. The import tests check both sides: an unknown code
 * yields a numbered row error and leaves the table's rows as they were, while a clean sheet
 * replaces the rows of the keys it names.
 */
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
        /// <summary>
        /// Each call makes a new operations instance, so no instance state is shared between calls.
        /// </summary>
        private static DagitimOperasyonlariN Dagitim() => new DagitimOperasyonlariN(1);

        private static void Proje(string kod) => Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = {0} WHERE CODE = 'PROJECT'", kod);

        /// <summary>
        /// ToArray runs inside the using block, so the query completes before the context is
        /// disposed. Each call sees what the operations have written by then.
        /// </summary>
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

            // Data rows are counted from 1, not counting the header. Unknown store S9 fails the
            // sheet and nothing reaches STRMTR_COM.
            var hatali = Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "RED", "SS26", "S9", "1", "C1" } }, 1);
            Assert.Equal(new[] { "1. satırda hata! S9 mağazası veritabanında kayıtlı değil." }, hatali);
            Assert.Empty(Tablo<STRMTR_COM>());
            // BLUE is a colour of another style only, so ST7 BLUE names no option.
            Sql("INSERT INTO MATERIAL_STYLE (ID, CODE, COMPANY_ID) VALUES (8, 'ST8', 1)");
            Sql("INSERT INTO MATERIAL_COLOR (ID, CODE) VALUES (4, 'BLUE')");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, STYLE_ID, COLOR_ID, COMPANY_ID) VALUES (6, 'O6', 8, 4, 1)");
            // Style ST7 exists and BLUE exists, but their pair names no option, so the row fails
            // on the option check.
            Assert.Equal(new[] { "1. satırda hata! ST7 BLUE option'ı C1 markasında kayıtlı değil." },
                Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "BLUE", "SS26", "S1", "1", "C1" } }, 1));
            Assert.Empty(Tablo<STRMTR_COM>());

            Assert.Equal("İçe aktarım başarılı.", Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "RED", "SS26", "S1", "1", "C1" } }, 1).Single());
            // Importing the same option, store and season again leaves one row rather than adding
            // a second. The "x" forbidden cell is stored as -1.
            Dagitim().importStrMtrCom(new[] { baslik, new object[] { "ST7", "RED", "SS26", "S1", "x", "C1" } }, 1);
            var satir = Tablo<STRMTR_COM>().Single();
            // Option 5 is ST7 in RED, warehouse 10 is store S1's default warehouse, and season 2
            // is SS26.
            Assert.Equal((5, 10, 2, 1, -1), (satir.OPTION_ID, satir.WH_ID, satir.SEASON_ID, satir.COMPANY_ID, satir.FORBIDDEN));
        }

        [Fact]
        public void StoreOptionPermissionsImportUnderValtatroReportsARowWithAnEmptyCell()
        {
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE) VALUES (5, 'O5'), (6, 'O6')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, DEFAULT_WH_ID, ATTRIBUTE11_ID) VALUES (1, 1, 'S1', 10, 1)");
            Proje("VALTATRO"); // option in column 1, then the attribute (3), the segment (4) and the channel (5)
            object[] baslik = { "Model", "Option", "Ad", "Özellik", "Segment", "Kanal" };
            // The second data row has null in the attribute column. The result has no success
            // line, and its first line names row 2.
            var sonuc = Dagitim().importStrMtrCom(new[] { baslik, new object[] { "M", "O5", "", "1", "02", "SEZON" }, new object[] { "M", "O6", "", null, "02", "SEZON" } }, 1);
            Assert.DoesNotContain("İçe aktarım başarılı.", sonuc);
            Assert.StartsWith("2. satırda hata! ", sonuc[0]);
        }

        [Fact]
        public void MainSizeAndSourceMinimumImportsReportBadRowsOrReplaceTheRows()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'BRAND'), (2, 'GENDER'), (3, 'MAINGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE) VALUES (1, 11, 'B1'), (2, 21, 'W'), (3, 31, 'G1')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, 'M')");
            Sql("INSERT INTO STORE (ID, CODE) VALUES (1, 'S1')");
            object[] baslik = { "Marka", "Cinsiyet", "Grup", "Beden", "Ana Beden" };
            // This runs before any Proje call in this test; a valid sheet then returns an empty
            // message list.
            Assert.Empty(Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "M", "40" } }));
            Proje("VALTATRO");
            Assert.Equal(new[] { "1. satırda hata! Beden kayıtlı değil. (XL)" }, Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "XL", "40" } }));
            // A valid sheet runs "DELETE [DataPortRenvaren].[dst].[MAIN_SIZE] WHERE …" for its keys, then inserts its rows.
            Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "M", "40" } });
            // The same key imported with 42 replaces the earlier 40 row, so one row remains. B1,
            // W, G1 and M resolve to 11, 21, 31 and 4.
            Assert.Equal("İçe aktarım başarılı.", Dagitim().importMainSize(new[] { baslik, new object[] { "B1", "W", "G1", "M", "42" } })[0]);
            var ms = Tablo<MAIN_SIZE>().Single();
            Assert.Equal((11L, 21L, 31L, 4L, 42), (ms.MATERIAL_ATTRIBUTE1_ID.Value, ms.MATERIAL_ATTRIBUTE2_ID.Value, ms.MATERIAL_ATTRIBUTE3_ID.Value, ms.SIZE_ID.Value, ms.MAIN_SIZE1.Value));
            Proje("ARF");
            object[] kaynakBaslik = { "Marka", "Cinsiyet", "Grup", "Mağaza", "Beden", "Min" };
            Assert.Equal(new[] { "1. satırda hata! Mağaza kayıtlı değil. (S9)" },
                Dagitim().importSourceMin(new[] { kaynakBaslik, new object[] { "B1", "W", "G1", "S9", "40", "2" } }));
            // On success under ARF the last message is "Yeni Kayıtlar Eklendi...". The "Beden"
            // cell 40 is stored as MAIN_SIZE and "Min" as MIN_QTY.
            Assert.Equal("Yeni Kayıtlar Eklendi...", Dagitim().importSourceMin(new[] { kaynakBaslik, new object[] { "B1", "W", "G1", "S1", "40", "2" } }).Last());
            var sm = Tablo<SOURCE_MIN>().Single();
            Assert.Equal((1L, 40, 2), (sm.STORE_ID.Value, sm.MAIN_SIZE.Value, sm.MIN_QTY.Value));
            // Re-importing store S1 with the same group keys updates the single row to 3 instead
            // of adding a row.
            Dagitim().importSourceMin(new[] { kaynakBaslik, new object[] { "B1", "W", "G1", "S1", "40", "3" } });
            Assert.Equal(3, Tablo<SOURCE_MIN>().Single().MIN_QTY);
        }

        [Fact]
        public void ImportsKeepTheOldRowsWhenTheNewOnesCannotBeWritten()
        {
            // Each table holds one row a key; a sheet naming a key twice deletes the old row and then fails on its second insert.
            Sql("CREATE UNIQUE INDEX MS_KEY ON MAIN_SIZE (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, SIZE_ID)");
            // Together with the existing rows, these unique keys make a sheet that repeats a key
            // fail on its second insert after the old row has been deleted.
            Sql("CREATE UNIQUE INDEX SM_KEY ON SOURCE_MIN (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, STORE_ID)");
            Sql("CREATE UNIQUE INDEX ML_KEY ON MINMAX_LIMIT (STORE_ID, MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, MATERIAL_ATTRIBUTE4_ID)");
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'BRAND'), (2, 'GENDER'), (3, 'MAINGROUP')");
            // The min/max import resolves size M, option O5 and colour RED through rows under
            // masters 9, 7 and 8 by display value.
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (1, 11, 'B1', NULL), (2, 21, 'W', NULL), (3, 31, 'G1', NULL), (9, 4, NULL, 'M'), (7, 5, NULL, 'O5'), (8, 3, NULL, 'RED')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, 'M')");
            Sql("INSERT INTO STORE (ID, CODE) VALUES (1, 'S1')");
            Sql("INSERT INTO MAIN_SIZE (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, SIZE_ID, MAIN_SIZE1) VALUES (11, 21, 31, 4, 40)");
            Sql("INSERT INTO SOURCE_MIN (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, STORE_ID, MAIN_SIZE, MIN_QTY) VALUES (11, 21, 31, 1, 40, 2)");
            Sql("INSERT INTO MINMAX_LIMIT (STORE_ID, MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, MATERIAL_ATTRIBUTE4_ID, MIN_QTY, MAX_QTY) VALUES (1, 4, 5, 3, 0, 1, 4)");

            Proje("VALTATRO");
            object[] boyut = { "B1", "W", "G1", "M", "42" };
            Assert.NotEqual("İçe aktarım başarılı.", Dagitim().importMainSize(new[] { new object[] { "Marka", "Cinsiyet", "Grup", "Beden", "Ana Beden" }, boyut, boyut })[0]);
            // The original 40 is still present, so the deletion made for the sheet does not stand
            // once an insert fails. The same holds for SOURCE_MIN and MINMAX_LIMIT below.
            Assert.Equal(40, Tablo<MAIN_SIZE>().Single().MAIN_SIZE1);
            Proje("ARF");
            object[] kaynak = { "B1", "W", "G1", "S1", "42", "3" };
            Assert.NotEqual("İçe aktarım başarılı.", Dagitim().importSourceMin(new[] { new object[] { "Marka", "Cinsiyet", "Grup", "Mağaza", "Beden", "Min" }, kaynak, kaynak })[0]);
            Assert.Equal(2, Tablo<SOURCE_MIN>().Single().MIN_QTY);
            Proje("RENRIREX");
            object[] limit = { "S1", "M", "O5", "RED", "", "2", "5" };
            Assert.NotEqual("İçe aktarım başarılı.", Dagitim().importMinMaxLimit(new[] { new object[] { "Mağaza", "Beden", "Option", "Renk", "Ürün", "Min", "Max" }, limit, limit })[0]);
            Assert.Equal(4, Tablo<MINMAX_LIMIT>().Single().MAX_QTY);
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
            // Format is store:product:size/colour/option:min-max. The size row stores product 0
            // and its 1-4 was replaced by 2-5. The product row stores 1 in all three attribute
            // columns.
            Assert.Equal(new[] { "1:0:4/3/5:2-5", "1:6:1/1/1:0-2" }, Tablo<MINMAX_LIMIT>().Select(l => l.STORE_ID + ":" + l.MATERIAL_ATTRIBUTE4_ID + ":" + l.MATERIAL_ATTRIBUTE1_ID + "/" +
                l.MATERIAL_ATTRIBUTE3_ID + "/" + l.MATERIAL_ATTRIBUTE2_ID + ":" + l.MIN_QTY + "-" + l.MAX_QTY).OrderBy(x => x));
        }

        [Fact]
        public void MinMaxLimitImportTakesAnEmptyProductCellAndALowerCaseStoreCode()
        {
            // Master 46 holds type T, which the BR layout reads from its "Tip" column.
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY) VALUES (9, 4, 'M'), (7, 5, 'O5'), (8, 3, 'RED'), (46, 2, 'T')");
            Sql("INSERT INTO STORE (ID, CODE) VALUES (1, 'S1')");
            Proje("RENRIREX");
            Assert.Equal("Yeni Kayıtlar Eklendi...", Dagitim().importMinMaxLimit(new[] { new object[] { "Mağaza", "Beden", "Option", "Renk", "Ürün", "Min", "Max" },
                new object[] { "S1", "M", "O5", "RED", null, "1", "4" } }).Last());
            // A null product cell is stored as product 0, the same as an empty one.
            Assert.Equal((1L, 4L, 0L), Tablo<MINMAX_LIMIT>().Select(l => (l.STORE_ID.Value, l.MATERIAL_ATTRIBUTE1_ID.Value, l.MATERIAL_ATTRIBUTE4_ID.Value)).Single());
            Proje("BR"); // product, type, colour, store, size, measure, min
            // Under BR the lowercase store code s1 still finds S1, and type T becomes attribute 2.
            Assert.Equal("Yeni Kayıtlar Eklendi...", Dagitim().importMinMaxLimit(new[] { new object[] { "Ürün", "Tip", "Renk", "Mağaza", "Beden", "Ölçü", "Min" },
                new object[] { null, "T", "", "s1", "", null, "3" } }).Last());
            Assert.Equal((1L, 2L, 3), Tablo<MINMAX_LIMIT>().Select(l => (l.STORE_ID.Value, l.MATERIAL_ATTRIBUTE1_ID.Value, l.MIN_QTY)).Single());
        }

        [Fact]
        public void MainSizeAndSourceMinimumInsertUpdateDelete()
        {
            Dagitim().insertMainSize(new MAIN_SIZE_S { ID = 99, MATERIAL_ATTRIBUTE1_ID = 11, SIZE_ID = 4, MAIN_SIZE = 40 });
            var ms = Tablo<MAIN_SIZE>().Single();
            Assert.Equal((11L, 40), (ms.MATERIAL_ATTRIBUTE1_ID.Value, ms.MAIN_SIZE1.Value));
            // The update copies every field of the surrogate, so MATERIAL_ATTRIBUTE1_ID, left
            // unset here, becomes null.
            Dagitim().updateMainSize(new MAIN_SIZE_S { ID = ms.ID, SIZE_ID = 5, MAIN_SIZE = 42 });
            ms = Tablo<MAIN_SIZE>().Single();
            Assert.Equal((null, 5L, 42), (ms.MATERIAL_ATTRIBUTE1_ID, ms.SIZE_ID.Value, ms.MAIN_SIZE1.Value));
            // Delete returns the removed row's ID; updating or deleting an ID with no row throws
            // FaultException.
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
            // Before any Proje call in this test, getOptions returns null. After deleteOptions it
            // returns an empty list.
            Assert.Null(Dagitim().getOptions());
            Proje("ARF");
            // Under ARF only options with ATTRIBUTE3_ID set are listed, with the code in STRVAL1
            // and the attribute in ID2. O6 appears once updateOption gives it 3.
            Assert.Equal("O5", Dagitim().getOptions().Single().STRVAL1);
            Dagitim().updateOption(new GENERIC_SURROGATE { ID1 = 6, ID2 = 3 });
            Assert.Equal(new long?[] { 2, 3 }, Dagitim().getOptions().Select(o => o.ID2));
            Assert.Equal(new[] { "1. satırda hata! Option kayıtlı değil. (O9)" }, Dagitim().importOption(new[] { new object[] { "Option", "Değer" }, new object[] { "O9", "1" } }));
            // importOption sets O5's value to 7 and ends with "Options updated...". Unknown option
            // O9 is reported as row 1.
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
            // Only schedule 1 has both template 3 and group 1 on record. Schedule 2 names group 9
            // and schedule 3 names template 4, and neither appears in the list.
            Sql("INSERT INTO DST_SCHEDULE (ID, SABLON_ID, DSTGROUP_ID, DAYS, ACTIVE) VALUES (1, 3, 1, '1,3,10', 1), (2, 3, 9, '2', 1), (3, 4, 1, '2', 1)");
            var is1 = Dagitim().getDstScheduleList().Single();
            Assert.Equal(("Mağazalar Arası", "İhtiyaç Hesabına Göre MA", "Sabah", "Şablon"), (is1.DST_TYPE, is1.DST_METHOD, is1.DSTGROUP, is1.SABLON_DESC));
            // DAYS "1,3,10" sets DAY1 and DAY3. The 10 sets none of the seven flags.
            Assert.Equal(new[] { true, false, true, false, false, false, false }, new[] { is1.DAY1, is1.DAY2, is1.DAY3, is1.DAY4, is1.DAY5, is1.DAY6, is1.DAY7 });
        }
    }
}
