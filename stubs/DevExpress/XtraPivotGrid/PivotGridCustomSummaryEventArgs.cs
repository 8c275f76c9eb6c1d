// Stands in for DevExpress WinForms: PivotGridCustomSummaryEventArgs, asking for the value of a
// Custom summary over the data rows behind a cell.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridCustomSummaryEventArgs : EventArgs
    {
        private readonly List<object> kayitlar;

        internal PivotGridCustomSummaryEventArgs(PivotGridField dataField, List<object> kayitlar)
        {
            DataField = dataField;
            this.kayitlar = kayitlar;
        }

        public PivotGridField DataField { get; }
        public object CustomValue { get; set; }

        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(kayitlar);
    }
}
