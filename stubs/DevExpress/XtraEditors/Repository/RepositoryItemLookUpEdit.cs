// Stands in for DevExpress WinForms: RepositoryItemLookUpEdit, a drop-down over DataSource that
// shows DisplayMember and keeps ValueMember. PopulateColumns lists the item type's properties in
// Columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Turns DataSource into a list once, when it is set: a sequence that is not a list is copied
    /// into a List of its element type, so later changes to it go unseen. Setting it also raises
    /// Degisti, so the cells using this editor are made again. Goster and the combo cells find a
    /// value by its text, so 1 and "1" match. The cells turn a value into its display text and the
    /// chosen text back into its value. When nothing matches, they fall back to the base combo
    /// cell.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private object dataSource;
        private IList liste;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        public LookUpColumnInfoCollection Columns { get; }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        // A query is read into a list of its item type once, when it is set.
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                liste = listeYap(value);
                degisti();
            }
        }

        private static IList listeYap(object kaynak)
        {
            if (kaynak == null || kaynak is IList)
                return (IList)kaynak;
            if (kaynak is IListSource ls)
                return ls.GetList();
            Type tip = kaynak.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(tip));
            foreach (object o in (IEnumerable)kaynak)
                list.Add(o);
            return list;
        }

        public void PopulateColumns()
        {
            Columns.Clear();
            if (liste == null)
                return;
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(liste))
                Columns.Add(new LookUpColumnInfo(p.Name));
        }

        // The display text of a value, or null when the list holds no such value.
        internal object Goster(object deger)
        {
            if (liste == null || deger == null)
                return null;
            foreach (object o in liste)
            {
                object v = ValueMember == null ? o : TypeDescriptor.GetProperties(o)[ValueMember]?.GetValue(o);
                if (Equals(v, deger) || (v != null && Convert.ToString(v) == Convert.ToString(deger)))
                    return DisplayMember == null ? o : TypeDescriptor.GetProperties(o)[DisplayMember]?.GetValue(o);
            }
            return null;
        }

        internal override DataGridViewCell HucreYap()
        {
            return new LookUpHucre { DataSource = liste, DisplayMember = DisplayMember, ValueMember = ValueMember, FlatStyle = FlatStyle.Flat };
        }

        internal override DataGridViewColumn KolonYap()
        {
            return new DataGridViewComboBoxColumn { CellTemplate = new LookUpHucre(), DataSource = liste, DisplayMember = DisplayMember, ValueMember = ValueMember, FlatStyle = FlatStyle.Flat };
        }

        // Mono's combo cell neither shows its value's display text nor maps the chosen text back
        // to its value: this cell does both, and opens its drop-down on its value.
        private class LookUpHucre : DataGridViewComboBoxCell
        {
            private object bul(object deger, string kimden, string neye)
            {
                if (DataSource is IList l && deger != null)
                    foreach (object o in l)
                        if (Convert.ToString(kimden == null ? o : TypeDescriptor.GetProperties(o)[kimden]?.GetValue(o)) == Convert.ToString(deger))
                            return neye == null ? o : TypeDescriptor.GetProperties(o)[neye]?.GetValue(o);
                return null;
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return bul(formattedValue, DisplayMember, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return bul(value, ValueMember, DisplayMember) is object metin ? Convert.ToString(metin) : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                if (DataGridView.EditingControl is ComboBox cb)
                    cb.SelectedIndex = cb.FindStringExact(Convert.ToString(initialFormattedValue));
            }
        }
    }
}
