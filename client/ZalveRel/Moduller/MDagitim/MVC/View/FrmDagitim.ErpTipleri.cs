/*
 * Nested data shapes on the form: an order with barcode and quantity lines, a login request and
 * its reply, a REST message, a certificate check and an extended distribution detail row.
 * Newtonsoft.Json is imported here, and by default it maps JSON fields to these properties by
 * name, ignoring case when reading. So renaming a property changes the JSON field it matches.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZalveRel.Moduller.MDagitim.MVC.Controller;
using CalmeVel.EltevanServiceReferenceCL;
using CalmeVel;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;


using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using RestSharp;

using Newtonsoft.Json;
using System.Net.Security;
using Newtonsoft.Json.Linq;

using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.MDagitim.MVC.View.DstPivodGrid;
using System.Net.Mail;
using System.Net.Mime;

namespace ZalveRel.Moduller.MDagitim.MVC.View {
    public partial class FrmDagitim : XtraForm, IDagitimView {

        #region Sistem Devir Metodları
        /// <summary>
        /// One order line: an item barcode and how many units of it.
        /// </summary>
        public class Detail
        {
            public string barcode { get; set; }
            public int quantity { get; set; }
        }

        public class Order
        {
            public long rowNumber { get; set; }
            public string personel { get; set; }
            /// <summary>
            /// Kept as a string, so no date parsing or format check happens in these types.
            /// </summary>
            public string date { get; set; }
            public long vellaviaId { get; set; }
            public string sender { get; set; }
            public string receiver { get; set; }
            public string year { get; set; }
            public string season { get; set; }
            public string type { get; set; }
            /// <summary>
            /// Stays null if deserialized JSON has no details field, so readers must check before
            /// looping.
            /// </summary>
            public Detail[] details { get; set; }
        }

        /// <summary>
        /// Login request: ModelType, the target database, the user group and the user's
        /// credentials.
        /// </summary>
        public class NbmConnect
        {
            public long ModelType { get; set;}
            public string DatabaseName { get; set; }
            public string UserGroupCode { get; set; }
            public string UserName { get; set; }
            /// <summary>
            /// Plain string, so the password lives unencrypted in memory and in any serialized
            /// request.
            /// </summary>
            public string Password { get; set; }
        }

        /// <summary>
        /// Login reply: the Token, and the outcome in Status and StatusCode.
        /// </summary>
        public class NbmConRes
        {
            public long ModelType { get; set; }
            public string Status { get; set; }
            public long StatusCode { get; set; }
            public string Token { get; set; }
        }

        /// <summary>
        /// Three string fields, code, description and detail, with no fixed values defined here.
        /// </summary>
        public class RestMessage
        {
            public string code { get; set; }
            public string description { get; set; }
            public string detail { get; set; }
        }

        /// <summary>
        /// Holds a validation callback for ServicePointManager. Once it is set, it applies to every
        /// HTTPS connection in the process.
        /// </summary>
        public class SSLValidator
        {
            /// <summary>
            /// Nothing calls it, so the process keeps the default certificate check.
            /// </summary>
            private static void TrustSertificate()
            {
                ServicePointManager.ServerCertificateValidationCallback = OnValidateCertificate;
            }

            /// <summary>
            /// Passes a certificate only when SslPolicyErrors is None. A name mismatch, a chain
            /// error or a missing certificate all return false, and the connection then fails.
            /// </summary>
            private static bool OnValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            }
        }
        #endregion

        /// <summary>
        /// Adds season, brand, store, code and colour strings to the DST_DETAIL_S row. Being
        /// internal, it can't be used outside this assembly.
        /// </summary>
        internal class DST_DETAIL_SC : DST_DETAIL_S
        {
            public string SEASON_CODE { get; set; }
            /// <summary>
            /// A string, so a year such as "2024" is neither checked nor converted here.
            /// </summary>
            public string SEASON_YEAR { get; set; }
            public string KCM_BRAND { get; set; }
            public string KCM_STORE { get; set; }
            public string UT_CODE { get; set; }
            public string SUB_CODE { get; set; }
            public string COLOR_NAME { get; set; }
        }
    }
}
