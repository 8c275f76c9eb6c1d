/*
 * Wraps values in OperationResult objects and chains steps over an ExpandoObject state.
 * ToOperationResult with a required selector starts that state. Each Map runs its step only while
 * BasariDurumu is HataYok, lays the step's value over the state through Birlestir, and checks a
 * required value through Kontrol. MapOperation passes errors on or maps Result, and Page slices a
 * list it has loaded.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using EltevanEntityLibrary.UtilEntities;

namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// Turns values into operation results and chains steps on them. In a chain each step's value is
    /// laid over the values before it, so a later step sees every property found so far; a step whose
    /// required value is missing ends the chain with an error.
    /// </summary>
    public static class OperationResultExtensions
    {
        public static OperationResult<T> ToOperationResult<T>(this T value) => new OperationResult<T> { ObjectResult = value };

        /// <summary>
        /// ToList runs the query at once, so the result holds loaded rows rather than a deferred
        /// query.
        /// </summary>
        public static OperationResult<IEnumerable<T>> ToOperationResult<T>(this IQueryable<T> value) =>
            new OperationResult<IEnumerable<T>> { ObjectResult = value.ToList() };

        /// <summary>
        /// gerekli reads the original value, while ObjectResult gets a copy of its properties.
        /// </summary>
        public static OperationResult<object> ToOperationResult<T, TGerekli>(this T value, Func<T, TGerekli> gerekli) =>
            Kontrol(new OperationResult<object> { ObjectResult = Birlestir(null, value) }, gerekli(value));

        public static OperationResult<object> Map(this OperationResult<object> zincir, Func<dynamic, object> adim, Func<dynamic, object> gerekli = null)
        {
            // A failed chain comes back unchanged and adim never runs, so every later step is
            // skipped too.
            if (zincir.BasariDurumu != BasariDurumu.HataYok)
                return zincir;
            object deger = adim(zincir.ObjectResult);
            var sonuc = new OperationResult<object> { ObjectResult = Birlestir(zincir.ObjectResult, deger) };
            // Without gerekli, the step's own value must be non-null; with it, gerekli looks at
            // the merged state.
            return Kontrol(sonuc, gerekli == null ? deger : gerekli(sonuc.ObjectResult));
        }

        public static OperationResult<TR> MapOperation<T, TR>(this OperationResult<T> sonuc, Func<T, TR> adim) =>
            sonuc.BasariDurumu != BasariDurumu.HataYok
                ? new OperationResult<TR> { Errors = sonuc.Errors }
                : new OperationResult<TR> { ObjectResult = adim(sonuc.Result) };

        public static PagedData<IEnumerable<T>, PAGE_IND> Page<T>(this IEnumerable<T> liste, PAGE_IND sayfa)
        {
            var hepsi = liste.ToList();
            var bilgi = new PAGE_IND { PageNumber = sayfa.PageNumber, PageSize = sayfa.PageSize, TotalCount = hepsi.Count };
            // Pages count from 1: PageNumber 2 with PageSize 10 skips 10 items and returns items
            // 11 to 20.
            return new PagedData<IEnumerable<T>, PAGE_IND> { Data = hepsi.Skip((sayfa.PageNumber - 1) * sayfa.PageSize).Take(sayfa.PageSize).ToList(), PageInfo = bilgi };
        }

        private static OperationResult<object> Kontrol(OperationResult<object> sonuc, object gerekli)
        {
            // The error is added, but ObjectResult stays set.
            if (gerekli == null)
                sonuc.AddError(new OperationResultError(2, "Kayıt bulunamadı."));
            return sonuc;
        }

        private static object Birlestir(object onceki, object deger)
        {
            IDictionary<string, object> durum = new ExpandoObject();
            // onceki is copied first, so a property of deger with the same name wins: {A=1,B=2}
            // then {B=5} gives {A=1,B=5}. Null sources add nothing, and indexers are left out.
            foreach (var kaynak in new[] { onceki, deger }.Where(k => k != null))
                if (kaynak is IDictionary<string, object> d)
                    foreach (var p in d) durum[p.Key] = p.Value;
                else
                    foreach (var p in kaynak.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                        durum[p.Name] = p.GetValue(kaynak);
            return durum;
        }
    }
}
