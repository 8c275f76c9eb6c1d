/*
 * Holds the signed-in user's session in one lazily created shared object and runs the login
 * against the remote services. Baglan pings the server, stores the name, password, server and
 * company, and rebuilds the service clients through the Login setter. It then saves those values
 * to the application config and rewrites the client endpoint addresses to the new host. If the
 * saved host changed, the program restarts itself; otherwise it loads menu and company
 * permissions, the user code, general settings and the project value, returning false at the first
 * call that throws. getSetting and AddUpdateAppSettings read and write appSettings entries.
 */
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Genel.LangPack;
using CalmeVel.PeradessServiceReferenceCL;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Windows.Forms;
using System.Configuration;

namespace ZalveRel.Moduller.Giris
{
    public class Kullanici
    {
        private static Kullanici _instance = null;

        /// <summary>
        /// Menu permission rows loaded by Baglan; KullaniciID reads the user id from the first of
        /// them.
        /// </summary>
        private RENVAREN_YTK_CROSS_MENU_S[] _menuYetkiler;

        public RENVAREN_YTK_CROSS_MENU_S[] menuYetkiler
        {
            get { return _menuYetkiler; }
            set { _menuYetkiler = value; }
        }

        /// <summary>
        /// Filled from the budget client's getGenelAyarlar by both Baglan and baglaneski.
        /// </summary>
        public GenelAyarlarSurrogate[] genelAyarlar { get; set; }

        public string adi;
        public string kodu;

        /// <summary>
        /// Kept in memory so the Login setter can pass it to rebuilt service clients and Baglan can
        /// copy it into the shared credential.
        /// </summary>
        private string sifre;
        public string serverIp;
        private bool login;
        public long companyid;
        public PeradessLangPack Lp { get; private set; }
        /// <summary>
        /// Stays empty until Baglan reads the general setting named PROJECT through
        /// getDagitimClient.
        /// </summary>
        public string project = "";

        public RENVAREN_YTK_CROSS_S[] yetkiler;
        public RENVAREN_YTK_CROSS_COMPANY_S[] companyYetkiler;

        /// <summary>
        /// The shown code never changes mod from its initial value, so getKullaniciMod returns it
        /// as set here.
        /// </summary>
        KullaniciMod mod = KullaniciMod.kullanici;

        /// <summary>
        /// Replaced whenever Login is set to true, so a reference taken from Servisler before a
        /// login keeps the old clients.
        /// </summary>
        private ServisIstekleri _servisler;

        private Kullanici()
        {
        }

        public static Kullanici Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Kullanici();
                    // Lazily created single instance. Its service clients carry no user name and
                    // password until Login is set.
                    _instance._servisler = new ServisIstekleri(_instance.adi, _instance.sifre);
                }
                return _instance;
            }
        }

        public ServisIstekleri Servisler
        {
            get { return _servisler; }
        }

        public static string versiyon = "v240623.1";

        public bool Login
        {
            get { return login; }
            set
            {
                login = value;
                if (value)
                {
                    // Service clients are rebuilt with the current adi and sifre each time Login
                    // becomes true. Before that they carry no user name and password.
                    _servisler = new ServisIstekleri(adi, sifre);
                }
            }
        }

        bool serverKontrol(string hostip)
        {
            try
            {
                Uri hostAddr = new Uri("http://" + hostip);
                string host = hostAddr.Host;
                Ping ping = new Ping();
                PingReply pr = ping.Send(host, 8734);
                if (pr.Status != IPStatus.Success)
                    return false;
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        // Asks the server with the given name and password; it refuses a wrong pair with a fault.
        bool kimlikKontrol(string adi, string sifre)
        {
            try
            {
                // Builds a fresh client from the given pair rather than using Servisler, so the
                // stored session is untouched by the check. Exceptions other than FaultException
                // reach the caller.
                new ServisIstekleri(adi, sifre).getGenelClient().getUser(adi);
                return true;
            }
            catch (FaultException)
            {
                return false;
            }
        }

        public KullaniciMod getKullaniciMod()
        {
            return mod;
        }

        public long KullaniciID
        {
            // Needs menuYetkiler to have been loaded by Baglan; a null KULLANICI_ID on the first
            // row gives 0.
            get { return this.menuYetkiler.FirstOrDefault().KULLANICI_ID.GetValueOrDefault(); }
        }

        /// <summary>
        /// Returns false without changing any state when the ping fails.
        /// </summary>
        public bool Baglan(string adi, string sifre, string serverIp, long companyid)
        {
            //server kontrol


            if (!serverKontrol(serverIp))
            {
                return false;
            }
            this.adi = adi;
            this.sifre = sifre;
            this.serverIp = serverIp;
            // Setting Login here rebuilds the service clients with the new name and password
            // before any service call below.
            this.Login = true;
            this.companyid = companyid;

            // The language pack is set to English on every login that passes the ping.
            Lp = new PeradessLangPack(Genel.LangPack.Lang.En);

            try
            {
                //baglan
                string oldHost = getSetting("host");
                // The old host is read before these writes, so the comparison below sees the
                // previous session's value; a missing entry reads as the built-in default.
                AddUpdateAppSettings("kullaniciAdi", adi);
                AddUpdateAppSettings("host", serverIp);
                AddUpdateAppSettings("company", companyid.ToString());
                changeEndPoint(serverIp);
                // A changed host restarts the program: it asks the app to exit, starts a new
                // process of the same executable and returns false so the caller stops. For
                // example, a saved host a:8734 and a new host b:8734 restart; an unchanged host
                // goes on.
                if (oldHost != serverIp)
                {
                    MessageBox.Show("Ayarların etkin olması için program tekrar başlatılacak!", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    Application.Exit();
                    System.Diagnostics.Process.Start(Application.ExecutablePath); // to start new instance of application
                    return false;
                }
                // These clients come from the ServisIstekleri that the Login setter rebuilt above.
                YetkiClient yetkiClient = this.Servisler.getYetkiClient();
                ServiceGenelClient genelClient = this.Servisler.getGenelClient();

                try
                {
                    // Each load catches its own exception and returns false, leaving the fields
                    // set so far in place and Login true.
                    this.menuYetkiler = yetkiClient.getYtkMenuList().ToArray();
                }
                catch (Exception ex)
                {
                    return false;
                }
                try
                {
                    this.companyYetkiler = yetkiClient.getYtkCompanyList().ToArray();
                }
                catch (Exception ex)
                {
                    return false;
                }
                try
                {
                    this.kodu = genelClient.getUser(adi).CODE;
                }
                catch (Exception ex)
                {
                    return false;
                }
                try
                {
                    ServiceButceClient butceClient = this.Servisler.getButceClient();
                    genelAyarlar = butceClient.getGenelAyarlar();
                }
                catch (Exception ex)
                {
                    return false;
                }

                try
                {
                    project = this.Servisler.getDagitimClient().getGeneralSettings("PROJECT").VALUE_STR;
                }
                catch (Exception ex)
                {
                    return false;
                }
                // The shared credential is set only after every load has succeeded.
                MyGlobals.credential = new System.ServiceModel.Description.ClientCredentials();
                MyGlobals.credential.UserName.UserName = this.adi;
                MyGlobals.credential.UserName.Password = this.sifre;

                return true;
            }
            catch (FaultException f)
            {
                // Only FaultExceptions reach this handler, such as the one AddUpdateAppSettings
                // throws on a config write error, because each service load catches its own
                // exceptions. The inner message, if any, is joined to the outer one, shown, and
                // rethrown as a new FaultException.
                string icMesaj = f.InnerException != null ? f.InnerException.Message : "";
                MessageBox.Show("h111" + icMesaj + "\n" + f.Message);
                throw new FaultException(icMesaj + "\n" + f.Message);
            }
        }

        /// <summary>
        /// Unlike Baglan, it neither takes nor sets companyid on success, so the saved company
        /// setting is whatever companyid already holds.
        /// </summary>
        public bool baglaneski(string adi, string sifre, string serverIp)
        {
            //server kontrol
            string oldHost = getSetting("host");

            // The reachability result is ignored here; the name and password check below asks the
            // server itself.
            serverKontrol(serverIp);
            // The name and password are accepted only when the server takes them.
            if (kimlikKontrol(adi, sifre))
            {
                this.adi = adi;
                this.sifre = sifre;
                this.serverIp = serverIp;
                this.Login = true;
                AddUpdateAppSettings("kullaniciAdi", adi);
                AddUpdateAppSettings("host", serverIp);
                AddUpdateAppSettings("company", companyid.ToString());
                changeEndPoint(serverIp);
                if (oldHost != serverIp)
                {
                    MessageBox.Show("Ayarların etkin olması için program tekrar başlatılacak!", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    Application.Exit();
                    System.Diagnostics.Process.Start(Application.ExecutablePath); // to start new instance of application
                    return false;
                }
            }
            else
            {
                // On a refused pair the session is cleared except serverIp, and a FaultException
                // reports it.
                this.adi = "";
                this.sifre = "";
                this.serverIp = serverIp;
                this.Login = false;
                this.companyid = 0;
                throw new FaultException("Kullanıcı Adı veya Şifre Hatalı");
            }

            try
            {
                ServiceButceClient butceClient = this.Servisler.getButceClient();
                genelAyarlar = butceClient.getGenelAyarlar();
                // The budget client is closed once the settings are read.
                butceClient.Close();
            }
            catch (Exception ex)
            {
                // Failure here is shown to the user and returns false, but Login stays true with
                // the new name and password.
                MessageBox.Show("Ayarlar yüklenirken bir hata oluştu!:\n" + ex.Message, "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        public string getKullaniciAdi()
        {
            return this.adi;
        }

        public string getServerIp()
        {
            return this.serverIp;
        }

        public long getCompanyId()
        {
            return this.companyid;
        }

        /// <summary>
        /// Prints every appSettings key and value to the console, or a notice when the section is
        /// empty or unreadable.
        /// </summary>
        static void ReadAllSettings()
        {
            try
            {
                System.Collections.Specialized.NameValueCollection appSettings = ConfigurationManager.AppSettings;

                if (appSettings.Count == 0)
                {
                    Console.WriteLine("AppSettings is empty.");
                }
                else
                {
                    foreach (var key in appSettings.AllKeys)
                    {
                        Console.WriteLine("Key: {0} Value: {1}", key, appSettings[key]);
                    }
                }
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error reading app settings");
            }
        }

        /// <summary>
        /// Public pass-through so other code can persist any appSettings key.
        /// </summary>
        public void setSetting(string key, string value)
        {
            AddUpdateAppSettings(key, value);
        }

        static void AddUpdateAppSettings(string key, string value)
        {
            try
            {
                // Opens the executable's config file rather than the cached section, so the change
                // reaches disk. Saving in Modified mode writes only changed entries, and
                // RefreshSection makes the next ConfigurationManager.AppSettings read, such as
                // getSetting, see the new value.
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException)
            {
                // Config write errors surface as FaultException, which Baglan's handler catches.
                throw new FaultException("Hata Config Dosyasına Yazılamadı");
            }
        }

        public string getSetting(string key)
        {
            try
            {
                System.Collections.Specialized.NameValueCollection appSettings = ConfigurationManager.AppSettings;

                string result = appSettings[key];
                // A missing key falls back by name: host gets a local default with port 8734,
                // kullaniciAdi gets a default user name, and every other key gets "0". For
                // example, a first run without a company entry gives "0".
                return result == null ? (key == "host" ? "127.0.0.1:8734" : (key == "kullaniciAdi" ? "defaultuser" : "0")) : result;
            }
            catch (ConfigurationErrorsException)
            {
                // On a config read error only host keeps its default; kullaniciAdi then also gives
                // "0".
                if (key == "host")
                    return "127.0.0.1:8734";

                return "0";
            }
        }

        /// <summary>
        /// Overwrites one named connection string in the executable's config and reloads the
        /// connectionStrings section.
        /// </summary>
        private void changeAppConfig()
        {
            var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            var section = (ConnectionStringsSection)configFile.GetSection("connectionStrings");

            section.ConnectionStrings["PeraportBases.Properties.Settings.ConnectionStringPeraportTest"].ConnectionString = "Data Source=dev-pc.example;Initial Catalog=peraport_test;Integrated Security=True";
            configFile.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        private void changeEndPoint(string host)
        {
            //endpointaddress valuefrom
            int pos = host.IndexOf(":");
            // A pos below 1 means there is no colon or the colon comes first, so a value without a
            // port leaves every endpoint unchanged. For example, srv:9000 gives pos 3, host srv
            // and port 9000. A non-numeric port makes Convert.ToInt32 throw, and neither login
            // method catches that exception.
            if (pos < 1)
                return;
            int port = Convert.ToInt32(host.Substring(pos + 1, host.Length - pos - 1));
            var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            System.ServiceModel.Configuration.ClientSection clientSection;
            clientSection = configFile.GetSection("system.serviceModel/client") as System.ServiceModel.Configuration.ClientSection;
            foreach (System.ServiceModel.Configuration.ChannelEndpointElement ep2 in clientSection.Endpoints)
            {
                // Endpoints on three fixed hosts are left as they are; every other endpoint keeps
                // its scheme and path and gets only the new host and port.
                if (ep2.Address.Host == "server2.example" || ep2.Address.Host == "10.0.0.107" || ep2.Address.Host =="vpo.customer.example") continue;
                Uri valueFrom = ep2.Address;
                UriBuilder valueTo = new UriBuilder(valueFrom);
                valueTo.Host = host.Substring(0, pos);
                valueTo.Port = port;
                ep2.Address = valueTo.Uri;
            }

            // The endpoints are written to disk only; this method does not refresh the loaded
            // client section.
            configFile.Save(ConfigurationSaveMode.Modified);
        }
    }
}
