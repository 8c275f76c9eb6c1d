// Stands in for DevExpress WinForms: RepositoryItemCheckEdit, a check box whose ticked and
// unticked states stand for ValueChecked and ValueUnchecked.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        internal override DataGridViewCell HucreYap()
        {
            return new CheckHucre { TrueValue = ValueChecked, FalseValue = ValueUnchecked };
        }

        internal override DataGridViewColumn KolonYap()
        {
            return new DataGridViewCheckBoxColumn { CellTemplate = new CheckHucre(), TrueValue = ValueChecked, FalseValue = ValueUnchecked };
        }

        // A third, grey state; the stand-in's check cells show a mix of values grey.
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }

        // Mono's check cell ticks only a bool value: this cell shows a value equal to ValueChecked
        // (1 as an int, short, decimal or bool) ticked, and writes a tick back as ValueChecked in
        // the value's own type.
        private class CheckHucre : DataGridViewCheckBoxCell
        {
            private static bool esit(object a, object b)
            {
                try { return Equals(a, b) || a != null && b != null && Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException) { return false; }
            }

            protected override object GetValue(int rowIndex)
            {
                object deger = base.GetValue(rowIndex);
                if (deger is bool || deger is CheckState)
                    return deger;
                return esit(deger, TrueValue) ? true : esit(deger, FalseValue) ? false : deger;
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                if (!(formattedValue is bool b))
                    return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
                object deger = b ? TrueValue : FalseValue;
                Type tip = Nullable.GetUnderlyingType(ValueType ?? typeof(object)) ?? ValueType;
                return deger == null || tip == null || tip.IsInstanceOfType(deger) ? deger : Convert.ChangeType(deger, tip);
            }
        }
    }
}
