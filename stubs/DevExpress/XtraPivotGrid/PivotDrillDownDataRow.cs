// Stands in for DevExpress WinForms: PivotDrillDownDataRow, one record behind a pivot cell, read and
// written by field name.
using System;

namespace DevExpress.XtraPivotGrid
{
    public class PivotDrillDownDataRow
    {
        private readonly object record;

        internal PivotDrillDownDataRow(object record)
        {
            this.record = record;
        }

        public object this[string fieldName]
        {
            get { return record.GetType().GetProperty(fieldName).GetValue(record); }
            set
            {
                var p = record.GetType().GetProperty(fieldName);
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(record, value == null ? null : Convert.ChangeType(value, t));
            }
        }

        public object this[PivotGridField field]
        {
            get { return this[field.FieldName]; }
            set { this[field.FieldName] = value; }
        }
    }
}
