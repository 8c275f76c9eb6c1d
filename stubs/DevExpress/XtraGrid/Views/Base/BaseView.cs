// Stands in for DevExpress WinForms: BaseView, the kind of view a GridControl shows; a designer
// brackets its setup with BeginInit and EndInit, which the stand-in needs not.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
