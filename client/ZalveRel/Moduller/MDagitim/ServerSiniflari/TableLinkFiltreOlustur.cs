using System.Collections.Generic;
using CalmeVel.EltevanServiceReferenceCL;

namespace ZalveRel.Moduller.MDagitim.ServerSiniflari
{
    // Builds the formula filters of a distribution order, one a field.
    public class TableLinkFiltreOlustur
    {
        private readonly List<TableLinkDagitimFormul> filtreler = new List<TableLinkDagitimFormul>();

        /// <summary>
        /// Adds a formula on the field: how its value is applied, the value, and its caption.
        /// </summary>
        public void ekleStokFormul(MATERIAL_FIELD_NAME alan, DagitimFormulIslem islem, float deger, string baslik)
        {
            filtreler.Add(new TableLinkDagitimFormul
            {
                FIELD_NAME = alan, FIELD_NAME_HAREKET = alan, CAPTION = baslik, FIELD_NAME_CAP = baslik,
                limitBuyukKucuk = islem, limitDeger = deger, filtreType = FiltreType.Formul
            });
        }

        public List<TableLinkDagitimFormul> getFiltreler() => filtreler;
    }
}
