namespace ZalveRel.Moduller.MDagitim.MVC.View
{
    // A way of showing the distribution on the screen: the controls it puts in the screen's panels,
    // and how it binds them to the model's lists.
    public abstract class DagitimGridBase
    {
        protected FrmDagitim frm;

        protected DagitimGridBase(FrmDagitim frm)
        {
            this.frm = frm;
        }

        public abstract void BindToDataGrids();

        public abstract void BindToDataGridsRefresh();
    }
}
