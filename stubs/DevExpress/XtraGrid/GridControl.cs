// Stands in for DevExpress WinForms: GridControl, on System.Windows.Forms.DataGridView. The grid
// makes one column a property of the bound rows; its MainView (a GridView) sets them up.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MainView = new Views.Grid.GridView(this);
        }

        public Views.Grid.GridView MainView { get; set; }

        // Moves the column to just before the given one (to the end for none); the others keep their order.
        // Mono's setter sorts all columns by DisplayIndex with a sort that is not stable, so each
        // column is moved past the last place in turn (no column ties with it there).
        internal void Sirala(DataGridViewColumn kolon, DataGridViewColumn sonraki)
        {
            var sirali = new System.Collections.Generic.List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in Columns)
                if (c != kolon)
                    sirali.Add(c);
            sirali.Sort((a, b) => a.DisplayIndex - b.DisplayIndex);
            sirali.Insert(sonraki == null ? sirali.Count : sirali.IndexOf(sonraki), kolon);
            for (int i = 0; i < sirali.Count; i++)
                sirali[i].DisplayIndex = sirali.Count;
        }

        // The grid makes its columns when it is bound; a BindingSource bound while it held no
        // list gives none, so the grid is bound again when the source gets its list.
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (DataSource is BindingSource bs)
            {
                bs.DataSourceChanged -= kaynakDegisti;
                bs.DataSourceChanged += kaynakDegisti;
                if (bs != izlenen)
                {
                    // The grid hears of the source's changes before Mono's grid does: bound again
                    // after its handler is in.
                    izlenen = bs;
                    bs.CurrencyManager.ListChanged += listeDegisti;
                    DataSource = null;
                    DataSource = bs;
                }
            }
        }

        private BindingSource izlenen, birakilan;

        // Mono's grid, given a list that shrank below its current row (the last row deleted), moves
        // to a row no longer there ("Parameter name: y") and leaves the source's position past the
        // end: the grid lets go of such a list and is bound again once the source has reset.
        private void listeDegisti(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (sender != izlenen.CurrencyManager)
                return;
            if (izlenen == birakilan && e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
            {
                birakilan = null;
                DataSource = izlenen;
            }
            else if (DataSource == izlenen && CurrentRow != null && CurrentRow.Index >= izlenen.Count)
            {
                birakilan = izlenen;
                DataSource = null;
            }
        }

        private void kaynakDegisti(object sender, System.EventArgs e)
        {
            if (Columns.Count > 0 || DataSource != sender)
                return;
            DataSource = null;
            DataSource = sender;
        }

        // A value that a column's editor cannot show (a lookup value not in its list) is shown
        // empty instead of raising an error.
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        public System.Collections.Generic.List<Views.Base.BaseView> ViewCollection { get; } = new System.Collections.Generic.List<Views.Base.BaseView>();

        // Shows the changed values of the bound rows.
        public void RefreshDataSource()
        {
            if (DataSource != null)
                (BindingContext[DataSource] as CurrencyManager)?.Refresh();
            Refresh();
        }

        // Mono makes the columns it makes for a plain list read-only; such a column is editable as
        // its property is.
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            if (e.Column.IsDataBound && DataSource != null)
                e.Column.ReadOnly = System.Windows.Forms.ListBindingHelper.GetListItemProperties(DataSource)[e.Column.DataPropertyName]?.IsReadOnly ?? true;
        }
    }
}
