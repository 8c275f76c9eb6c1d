using System;
using DevExpress.XtraPivotGrid;

namespace ZalveRel.PeraPivot.Temp
{
    // The field settings of a pivot grid made from a row type.
    public interface IPivodGridAyarlari
    {
        PivotGridControl pg { get; }

        void createFieldsfromType(Type tip);
    }
}
