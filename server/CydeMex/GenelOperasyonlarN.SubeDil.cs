/*
 * Maintains store, language and translation records through the UOWSc unit of work and its generic
 * repositories, and reads the WH_SAP table directly from dpeSc. Each write method finds or builds
 * one entity, changes it, and commits with a single SaveChanges call. The store methods turn any
 * exception into a FaultException that carries only its message, so a WCF client sees the error.
 * The language and translation methods swallow exceptions and report the outcome as a bool.
 * Lookups by ID take the first match.
 */
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace CydeMex
{
    public partial class GenelOperasyonlarN : ControllerLib.Base.BaseDbControllerWithUser
    {
        /// <summary>
        /// Returns every row of the table, unfiltered, read through dpeSc rather than the unit of
        /// work used elsewhere here.
        /// </summary>
        public RENVAREN_GNL_T_WH_SAP[] getWhSapList() =>
            dpeSc.RENVAREN_GNL_T_WH_SAP.Select(p => p).ToArray();
        public void updateStore(RENVAREN_SUBE_S item)
        {
            try
            {
                // If no row has this ID, store is null and the next assignment throws, which the
                // catch rethrows as a FaultException.
                STORE store = UOWSc.getRepository<STORE>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                // ID is reassigned the same value it was matched on, so the key does not change.
                store.ID = item.ID;
                store.NAME = item.SUBE_ADI;
                store.CODE = item.CODE;
                store.CLOSED = item.CLOSED;
                store.NODELIVERY = item.NODELIVERY;
                store.NOSHIPMENT = item.NOSHIPMENT;
                // These columns always receive the incoming value, never null, on both update and
                // insert.
                store.ODT_NODELIVERY = item.ODT_NODELIVERY;
                store.ODT_NOSHIPMENT = item.ODT_NOSHIPMENT;
                store.ATTRIBUTE1_ID = item.ATTRIBUTE1_ID;
                store.ATTRIBUTE2_ID = item.ATTRIBUTE2_ID;
                store.ATTRIBUTE3_ID = item.ATTRIBUTE3_ID;
                store.ATTRIBUTE11_ID = item.ATTRIBUTE11_ID;
                store.ATTRIBUTE12_ID = item.ATTRIBUTE12;
                store.ATTRIBUTE13_ID = item.ATTRIBUTE13;
                store.ATTRIBUTE14_ID = item.ATTRIBUTE14;
                store.ATTRIBUTE15_ID = item.ATTRIBUTE15;
                store.ATTRIBUTE16_ID = item.ATTRIBUTE16;
                store.ATTRIBUTE17_ID = item.ATTRIBUTE17;
                store.ATTRIBUTE18_ID = item.ATTRIBUTE18;
                store.ATTRIBUTE5_ID = item.ATTRIBUTE5;
                store.ATTRIBUTE6_ID = item.ATTRIBUTE6;
                store.ATTRIBUTE7_ID = item.ATTRIBUTE7;
                store.ATTRIBUTE8_ID = item.ATTRIBUTE8;
                store.REGION_ID = item.REGION_ID;
                store.STOREBRAND_ID = item.STOREBRAND_ID;
                store.STORETYPE_ID = item.STORETYPE_ID;
                // Nothing is written until this call, so all the assignments above commit
                // together.
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                // Only the message reaches the caller; the original exception type and stack trace
                // are dropped.
                throw new FaultException(ex.Message);
            }
        }
        public void deleteStore(RENVAREN_SUBE_S item)
        {
            try
            {
                // Only the first store with a matching ID is removed, and the removal is committed
                // by the SaveChanges call below.
                STORE store = UOWSc.getRepository<STORE>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                UOWSc.getRepository<STORE>().Remove(store);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }
        public void insertStore(RENVAREN_SUBE_S item)
        {
            try
            {
                // Only the basic fields below are assigned; the attribute, region, brand and type
                // IDs are not set here, though updateStore sets them.
                STORE store = new STORE();
                store.ID = item.ID;
                store.NAME = item.SUBE_ADI;
                store.CLOSED = item.CLOSED;
                store.NODELIVERY = item.NODELIVERY;
                store.NOSHIPMENT = item.NOSHIPMENT;
                store.ODT_NODELIVERY = item.ODT_NODELIVERY;
                store.ODT_NOSHIPMENT = item.ODT_NOSHIPMENT;
                store.CODE = item.CODE;
                UOWSc.getRepository<STORE>().Add(store);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }
        /// <summary>
        /// Projects each Languages entity into a LANGUAGE_S transfer object, and ToList runs the
        /// query at once.
        /// </summary>
        public List<LANGUAGE_S> GetLanguageList() => UOWSc.getRepository<Languages>().getAll().Select(l => new LANGUAGE_S()
        {
            LanguageID = l.LanguageID,
            LanguageName = l.LanguageName,
            LanguageCode = l.LanguageCode
        }).ToList();

        public bool InsertLanguage(LANGUAGE_S lang)
        {
            // Stays false unless SaveChanges returns without throwing; the exception is swallowed,
            // so the caller learns only success or failure.
            bool flag = false;
            try
            {
                // LanguageID comes from the caller, not from this method.
                UOWSc.getRepository<Languages>().Add(new Languages()
                {
                    LanguageID = lang.LanguageID,
                    LanguageCode = lang.LanguageCode,
                    LanguageName = lang.LanguageName
                });
                UOWSc.SaveChanges();
                flag = true;
            }
            catch (Exception ex)
            {
            }
            return flag;
        }

        public bool UpdateLanguage(LANGUAGE_S lang)
        {
            bool flag = false;
            try
            {
                // If no language has this ID, languages is null, the next line throws, and the
                // method returns false without saving.
                Languages languages = UOWSc.getRepository<Languages>().getAll().Where(q => q.LanguageID == lang.LanguageID).FirstOrDefault();
                languages.LanguageName = lang.LanguageName;
                languages.LanguageCode = lang.LanguageCode;
                UOWSc.SaveChanges();
                flag = true;
            }
            catch (Exception ex)
            {
            }
            return flag;
        }

        public bool DeleteLanguage(int LanguageID)
        {
            bool flag = false;
            try
            {
                // Only the first language with this ID is removed, and true is returned once
                // SaveChanges completes.
                Languages languages = UOWSc.getRepository<Languages>().getAll().Where(q => q.LanguageID == LanguageID).FirstOrDefault();
                UOWSc.getRepository<Languages>().Remove(languages);
                UOWSc.SaveChanges();
                flag = true;
            }
            catch (Exception ex)
            {
            }
            return flag;
        }

        /// <summary>
        /// XmlText is copied as stored, and no XML parsing happens here.
        /// </summary>
        public List<TRANSLATION_S> GetTranslationList() => UOWSc.getRepository<Translations>().getAll().Select(t => new TRANSLATION_S()
        {
            ID = t.ID,
            XmlText = t.XmlText
        }).ToList();

        public bool InsertTranslation(TRANSLATION_S translation)
        {
            bool flag = false;
            try
            {
                // The translation ID is taken from the caller rather than generated here.
                UOWSc.getRepository<Translations>().Add(new Translations()
                {
                    ID = translation.ID,
                    XmlText = translation.XmlText
                });
                UOWSc.SaveChanges();
                flag = true;
            }
            catch (Exception ex)
            {
            }
            return flag;
        }

        public bool UpdateTranslation(TRANSLATION_S translation)
        {
            bool flag = false;
            try
            {
                // An unknown ID leaves translations null, so the assignment throws and the method
                // returns false with nothing saved.
                Translations translations = UOWSc.getRepository<Translations>().getAll().Where(q => q.ID == translation.ID).FirstOrDefault();
                translations.XmlText = translation.XmlText;
                UOWSc.SaveChanges();
                flag = true;
            }
            catch (Exception ex)
            {
            }
            return flag;
        }
    }
}
