/*
 * Returns all QC preference rows as an array; the constructor only passes its user id on to the
 * base class.
 */
using System.Linq;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;

namespace RenleRel.Qc
{
    public class QcPreferenceController : ControllerLib.Base.BaseDbControllerWithUser
    {
        public QcPreferenceController(int user_id) : base(user_id)
        {

        }
        public QC_PREFERENCE[] get()
        {
            return dpeSc.QC_PREFERENCE.Select(p => p).ToArray();
        }
    }
}
