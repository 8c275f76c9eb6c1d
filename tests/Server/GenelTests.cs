/*
 * Exercises GenelOperasyonlarN for user 1. It covers store lists with region labels and names that
 * depend on the project setting, store insert, update and delete with faults for unknown IDs, and
 * the SAP warehouse list. It also covers languages and translations, whose insert, update and
 * delete report success or failure as a bool.
 */
using System.Linq;
using System.ServiceModel;
using CydeMex;
using EltevanSurrogateLibrary.Genel;
using Xunit;

namespace Tests.Server
{
    public class GenelTests : TestDb
    {
        private static GenelOperasyonlarN Genel() => new GenelOperasyonlarN(1);

        /// <summary>
        /// Region labels come from ENUM_DETAIL rows under an ENUM_MASTER with attribute REGION.
        /// Master 11 belongs to another table, so store 2's region 6 must get no label. Store 2 is
        /// closed and store 3 belongs to company 2.
        /// </summary>
        private static void StoresWithLabels()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, ATTRIBUTE, ENUM_TABLE_NAME) VALUES (10, 'REGION', 'STORE'), (11, 'REGION', 'OTHER')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY) VALUES (10, 5, 'North'), (11, 6, 'Wrong table')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CODE3, CLOSED, REGION_ID) VALUES (1, 1, 'S1', 'Store one', 'ARF1', 0, 5), (2, 1, 'S2', 'Store two', 'ARF2', 1, 6), (3, 2, 'S3', 'Store three', 'ARF3', 0, NULL)");
        }

        [Fact]
        public void StoreListCarriesLabelsAndNamesByProject()
        {
            StoresWithLabels();
            var stores = Genel().getStoreList();
            Assert.Equal(3, stores.Length);
            Assert.Equal("North", stores[0].REGION);
            // Region 6 is defined only for table OTHER, so store 2's label is empty rather than
            // 'Wrong table'.
            Assert.Equal("", stores[1].REGION);
            Assert.Equal("", stores[2].STOREBRAND);
            Assert.Equal(1, stores[2].REGION_ID);
            // By default SUBE_ADI takes the store's NAME.
            Assert.Equal("Store one", stores[0].SUBE_ADI);

            // With PROJECT set to ARF, SUBE_ADI switches to CODE3, so store 1 reads ARF1.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Assert.Equal("ARF1", Genel().getStoreList()[0].SUBE_ADI);
        }

        [Fact]
        public void StoreListOfACompanyHoldsItsOpenStoresOnly()
        {
            StoresWithLabels();
            var stores = Genel().getStoreList(1);
            // Store 2 is closed and store 3 is company 2's, so only S1 remains, and an unknown
            // company gives an empty list.
            Assert.Equal(new[] { "S1" }, stores.Select(s => s.CODE));
            Assert.Equal("North", stores[0].REGION);
            Assert.Empty(Genel().getStoreList(9));
        }

        [Fact]
        public void StoreInsertUpdateDelete()
        {
            // The caller supplies ID 7, and ODT_NODELIVERY must survive the round trip.
            Genel().insertStore(new RENVAREN_SUBE_S { ID = 7, CODE = "S7", SUBE_ADI = "New", ODT_NODELIVERY = 1 });
            var store = Genel().getStoreList().Single();
            Assert.Equal("New", store.SUBE_ADI);
            Assert.Equal(1, store.ODT_NODELIVERY);

            store.SUBE_ADI = "Renamed";
            store.REGION_ID = 4;
            Genel().updateStore(store);
            store = Genel().getStoreList().Single();
            Assert.Equal("Renamed", store.SUBE_ADI);
            Assert.Equal(4, store.REGION_ID);

            Genel().deleteStore(store);
            Assert.Empty(Genel().getStoreList());
        }

        [Fact]
        public void UpdateOrDeleteOfAnUnknownStoreIsAFault()
        {
            // No store 99 exists, so both calls raise a FaultException instead of returning
            // quietly.
            Assert.Throws<FaultException>(() => Genel().updateStore(new RENVAREN_SUBE_S { ID = 99 }));
            Assert.Throws<FaultException>(() => Genel().deleteStore(new RENVAREN_SUBE_S { ID = 99 }));
        }

        [Fact]
        public void WarehousesLanguagesAndTranslations()
        {
            Sql("INSERT INTO RENVAREN_GNL_T_WH_SAP (CODE, NAME) VALUES ('W1', 'Main')");
            Assert.Equal("W1", Genel().getWhSapList().Single().CODE);

            Assert.True(Genel().InsertLanguage(new LANGUAGE_S { LanguageID = 2, LanguageName = "English", LanguageCode = "en" }));
            // Inserting language ID 2 a second time returns false. Updating or deleting an ID that
            // is absent likewise returns false.
            Assert.False(Genel().InsertLanguage(new LANGUAGE_S { LanguageID = 2, LanguageName = "Again", LanguageCode = "en" }));
            Assert.True(Genel().UpdateLanguage(new LANGUAGE_S { LanguageID = 2, LanguageName = "Türkçe", LanguageCode = "tr" }));
            Assert.Equal("tr", Genel().GetLanguageList().Single().LanguageCode);
            Assert.False(Genel().UpdateLanguage(new LANGUAGE_S { LanguageID = 3 }));
            Assert.True(Genel().DeleteLanguage(2));
            Assert.False(Genel().DeleteLanguage(2));
            Assert.Empty(Genel().GetLanguageList());

            // Translations follow the same rule: a duplicate ID on insert or an unknown ID on
            // update gives false, and the list keeps the last XmlText.
            Assert.True(Genel().InsertTranslation(new TRANSLATION_S { ID = 5, XmlText = "<a/>" }));
            Assert.False(Genel().InsertTranslation(new TRANSLATION_S { ID = 5, XmlText = "<b/>" }));
            Assert.True(Genel().UpdateTranslation(new TRANSLATION_S { ID = 5, XmlText = "<c/>" }));
            Assert.False(Genel().UpdateTranslation(new TRANSLATION_S { ID = 6, XmlText = "<d/>" }));
            Assert.Equal("<c/>", Genel().GetTranslationList().Single().XmlText);
        }
    }
}
