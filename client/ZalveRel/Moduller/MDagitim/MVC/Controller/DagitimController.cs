/*
 * Builds a fresh DagitimModel from the service on every load, replacing _model1, while deleting
 * detail lines goes straight to the service and leaves the loaded model as it was.
 */
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MDagitim.MVC.Model;

namespace ZalveRel.Moduller.MDagitim.MVC.Controller
{
    // Loads the distribution the screen shows (_model1) and deletes its lines.
    public class DagitimController
    {
        public DagitimModel _model1;
        private readonly IDagitimView view;

        public DagitimController(IDagitimView view)
        {
            this.view = view;
        }

        public void loadDagitim(long id)
        {
            _model1 = new DagitimModel(id);
            // Zeros tell the view that no cell of the newly loaded lines is in focus.
            view.dagitimFocusedCellChanged(0, 0, 0, 0);
        }

        public void ddetail_sil(long[] ids)
        {
            Kullanici.Instance.Servisler.getDagitimClient().deleteDstDetail(ids);
        }
    }
}
