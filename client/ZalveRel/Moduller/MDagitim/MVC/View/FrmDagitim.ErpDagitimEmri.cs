/*
 * Sends the saved distribution shown in the form's pivot grid to an outside system, and picks the
 * route from the prj and test fields. The pivot grid's Dagitim rows with a positive quantity are
 * grouped into one order per sender depot, receiver depot and day. For live RENRIREX, all orders
 * go as one JSON array to a REST createOrder endpoint. For test RENRIREX, each order becomes a
 * header plus detail lines sent one by one through the transfer-order SOAP client. BR with RPT
 * type posts a login to an integrator service, and any other project goes to erpGonder(false).
 */
using DevExpress.XtraGrid.Views.Grid;
using ZalveRel.Moduller.MDagitim.MVC.Controller;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using ZalveRel.sapTransferEmri;
using CalmeVel.EltevanServiceReferenceCL;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZalveRel.Moduller.MDagitim.MVC.View
{
	public partial class FrmDagitim : DevExpress.XtraEditors.XtraForm, IDagitimView
	{

		private void btnErpDagitimEmriGonder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A disabled save button is taken to mean the distribution has been saved; otherwise
			// only an error box is shown.
			if (btnKaydet.Enabled == false)
			{
				if (prj == "RENRIREX" && test == false)
				{
					List<Dagitim> erp = new List<Dagitim>();
					// If several pivot grids sit on the panel, the last one wins. The as cast
					// leaves erp null when the grid's data source is not a List<Dagitim>.
					foreach (Control getControl in panelDagitim.Controls)
					{
						if (getControl.GetType() == typeof(DevExpress.XtraPivotGrid.PivotGridControl))
						{
							erp = ((DevExpress.XtraPivotGrid.PivotGridControl)getControl).DataSource as List<Dagitim>;
						}
					}

					// The order type is read from the first row only, so all rows are expected to
					// share one distribution type. A description matching none of the five texts
					// leaves type as an empty string.
					string tip = erp.Select(p => p.DST_TYPE_DESC).FirstOrDefault();
					string type = "";
					if (tip == "Ilk Dağıtım") { type = "1963"; }
					if (tip == "RPT") { type = "1961"; }
					if (tip == "Mağazalar Arası") { type = "1962"; }
					if (tip == "İade") { type = "1965"; }
					if (tip == "Toparlama") { type = "1964"; }

					List<int> tanimTipleri = new List<int>();
					tanimTipleri.Add(228);

					long vellaviaID = erp.Select(p => p.MASTER_ID).FirstOrDefault();

					// Rows with zero or negative MIKTAR are dropped before grouping. A null
					// DST_DATE counts as today, written as dd.MM.yyyy. For example, rows 5→7 qty 3
					// and 5→7 qty 2 on the same day give one group, while 5→9 qty 0 gives none.
					GENERIC_SURROGATE[] sendersAndDestinations = erp.Where(p => p.MIKTAR > 0).GroupBy(p => new { p.K_DEPO_ID, p.H_DEPO_ID, p.DST_DATE }).Select(pg => new GENERIC_SURROGATE { ID1 = pg.Key.K_DEPO_ID, ID2 = pg.Key.H_DEPO_ID, STRVAL1 = (pg.Key.DST_DATE ?? DateTime.Now).ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) }).ToArray();


					// STRVAL3 keeps the group's day string, and STRVAL1 and STRVAL2 become the
					// sender and receiver depot definitions looked up under definition type 228. A
					// null depot id is looked up as 1.
					GENERIC_SURROGATE[] depoCiftleri = sendersAndDestinations.Select(p => new GENERIC_SURROGATE { ID1 = p.ID1, ID2 = p.ID2, STRVAL3 = p.STRVAL1, STRVAL1 = PeraPivot.Temp.TableLinkTanimCaches.Instance.getTanim2(228, p.ID1 ?? 1), STRVAL2 = PeraPivot.Temp.TableLinkTanimCaches.Instance.getTanim2(228, p.ID2 ?? 1) }).ToArray();

					/*
					Ilk Dağıtım = 1963
					RPT = 1961
					Mağazalar Arası = 1962
					İade = 1965
					Toparlama = 1964
					*/
					List<Order> orders = new List<Order>();
					// fisno numbers the orders from 1 in grouping order and is sent as rowNumber.
					int fisno = 1;

					string sezon;
					string year;
					// Months July to December give next year with season K; January to June give
					// the current year with Y. So month 9 of year N yields year N+1 and K.
					if (DateTime.Now.Month > 6)
					{
						year = (DateTime.Now.Year + 1).ToString();
						sezon = "K";
					}
					else
					{
						year = DateTime.Now.Year.ToString();
						sezon = "Y";
					}
					foreach (GENERIC_SURROGATE item in depoCiftleri)
					{
						string personel = kullanici.kodu;
						// Detail lines are picked by the same sender, receiver and formatted day
						// as the group. Comparing the day string lets null-dated rows match the
						// group built from today's date. Barcodes come from definition type 103
						// keyed by PRODUCT_ID.
						Detail[] detaylar = erp.Where(p => p.MIKTAR > 0 && p.K_DEPO_ID == item.ID1 && p.H_DEPO_ID == item.ID2 && (p.DST_DATE ?? DateTime.Now).ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) == item.STRVAL3).Select(p => new Detail()
						{
							barcode = PeraPivot.Temp.TableLinkTanimCaches.Instance.getTanim2(103, p.PRODUCT_ID),
							quantity = p.MIKTAR
						}).ToArray();

						orders.Add(new Order
						{
							rowNumber = fisno,
							personel = personel,
							date = item.STRVAL3,
							year = year,
							receiver = item.STRVAL2,
							vellaviaId = vellaviaID,
							sender = item.STRVAL1,
							season = sezon,
							type = type,
							details = detaylar
						});
						fisno++;
					}

					Order[] ord = orders.ToArray();

					// The base URL comes from the renrirexServis app setting. RestSharp's Timeout
					// is in milliseconds, so 6000000 allows 100 minutes.
					var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["renrirexServis"]);
					client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator("vellavia", "<password>");
					client.Timeout = 6000000;
					var request = new RestRequest("vellavia/createOrder", Method.POST);
					request.RequestFormat = DataFormat.Json;
					// Every order goes in a single POST body, so one answer covers the whole
					// distribution.
					request.AddBody(ord);

					// RestSharp reports transport failures through ErrorMessage rather than by
					// throwing, which is why the lines below read both Data and ErrorMessage.
					IRestResponse<RestMessage> m = client.Execute<RestMessage>(request);

					FrmImport f = new FrmImport();
					List<string> ekler = new List<string>();
					// No data when the service was not reached or its answer was not read; the
					// reason is shown instead.
					ekler.Add(m.Data?.code ?? m.ErrorMessage);
					// These entries are null when Data is null, so they show as empty lines in the
					// memo.
					ekler.Add(m.Data?.description);
					ekler.Add(m.Data?.detail);
					ekler.Add(m.Content);
					f.memoHata.Lines = ekler.ToArray();
					f.ShowDialog();
				}
				else if (prj == "RENRIREX" && test == true)
				{
					#region prj == "RENRIREX"
					// The store and warehouse lists are fetched before the try block, so a failure
					// here is not caught by the handler below.
					RENVAREN_SUBE_S[] subeler = Giris.Kullanici.Instance.Servisler.getGenelClient().getStoreList();
					RENVAREN_GNL_T_WH_SAP[] saps = Giris.Kullanici.Instance.Servisler.getGenelClient().getWhSapList();

					List<Dagitim> erp = new List<Dagitim>();
					List<string> ekler = new List<string>();
					FrmImport f = new FrmImport();
					try
					{
						foreach (Control getControl in panelDagitim.Controls)
						{
							if (getControl.GetType() == typeof(DevExpress.XtraPivotGrid.PivotGridControl))
							{
								erp = ((DevExpress.XtraPivotGrid.PivotGridControl)getControl).DataSource as List<Dagitim>;
							}
						}

						string tip = erp.Select(p => p.DST_TYPE_DESC).FirstOrDefault();
						string type = "";

						if (tip == "Ilk Dağıtım") { type = "1963"; }
						if (tip == "RPT") { type = "1961"; }
						if (tip == "Mağazalar Arası") { type = "1962"; }
						if (tip == "İade") { type = "1965"; }
						if (tip == "Toparlama") { type = "1964"; }

						List<int> tanimTipleri = new List<int>();
						tanimTipleri.Add(228);
						tanimTipleri.Add(103);
						// Fills the definition cache for depot (228) and product (103) types
						// before getTanim2 is used in this branch.
						PeraPivot.Temp.TableLinkTanimCaches.Instance.tanimIdyeGoreCache(tanimTipleri.ToArray());// doldur.

						long vellaviaID = erp.Select(p => p.MASTER_ID).FirstOrDefault();

						GENERIC_SURROGATE[] sendersAndDestinations = erp.Where(p => p.MIKTAR > 0).GroupBy(p => new { p.K_DEPO_ID, p.H_DEPO_ID, p.DST_DATE }).Select(pg => new GENERIC_SURROGATE { ID1 = pg.Key.K_DEPO_ID, ID2 = pg.Key.H_DEPO_ID, STRVAL1 = (pg.Key.DST_DATE ?? DateTime.Now).ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) }).ToArray();
						// The sender store is left-joined, so a missing store gives sales org 1 in
						// ID3. The receiver store and both warehouse mappings are inner joins, so
						// a pair whose depot is missing from those lists drops out and no order is
						// sent for it. STRVAL4–7 carry the sender and receiver WERKS and LGORT
						// codes.
						GENERIC_SURROGATE[] sendersAndDestinationsSAP = sendersAndDestinations.GroupJoin(subeler,
							p => p.ID1,
							ks => ks.WH_ID,
							(p, ksj) => new { p, ksj })
						.SelectMany(a => a.ksj.DefaultIfEmpty(), (a, ks) => new { a.p, ks })
						.Join(subeler,
							a => a.p.ID2,
							hs => hs.WH_ID,
							(a, hs) => new { a.p, a.ks, hs })
						.Join(saps,
							a => a.p.ID1,
							k => k.WH_ID,
							(a, k) => new { a.p, a.ks, a.hs, k })
						.Join(saps,
							a => a.p.ID2,
							h => h.WH_ID,
							(a, h) => new GENERIC_SURROGATE
							{
								ID1 = a.p.ID1,
								ID2 = a.p.ID2,
								ID3 = a.ks == null ? 1 : a.ks.SALESORG_ID,
								ID4 = a.hs.SALESORG_ID,
								STRVAL1 = PeraPivot.Temp.TableLinkTanimCaches.Instance.getTanim2(228, a.p.ID1 ?? 1),
								STRVAL2 = PeraPivot.Temp.TableLinkTanimCaches.Instance.getTanim2(228, a.p.ID2 ?? 1),
								STRVAL3 = a.p.STRVAL1,
								STRVAL4 = a.k.WERKS,
								STRVAL5 = a.k.LGORT,
								STRVAL6 = h.WERKS,
								STRVAL7 = h.LGORT
							}).ToArray();

						/*
						Ilk Dağıtım = 1963
						RPT = 1961
						Mağazalar Arası = 1962
						İade = 1965
						Toparlama = 1964
						*/
						List<Order> orders = new List<Order>();
						int fisno = 1;

						SI_TRANSFER_EMRI_OSClient sot = new SI_TRANSFER_EMRI_OSClient();
						sot.ClientCredentials.UserName.UserName = "PERAUSER";
						sot.ClientCredentials.UserName.Password = "<password>";
						// tipi starts as the base type for each pair and is reset at the end of
						// each loop pass, so an adjusted type never carries over to the next pair.
						string tipi = type;

						foreach (GENERIC_SURROGATE item in sendersAndDestinationsSAP)
						{
							ZVKMM_S001 header = new ZVKMM_S001();
							ZVKMM_S002[] del = new ZVKMM_S002[erp.Where(p => p.K_DEPO_ID == item.ID1 && p.H_DEPO_ID == item.ID2).Count()];
							#region Header
							header.ZZVELLAVIAID = vellaviaID.ToString();
							// The header's date and description come from the first row of the
							// whole distribution, not from the current pair.
							header.DATUM_D = erp.Select(p => p.CALENDAR_ID).FirstOrDefault().ToString();
							header.DESCRIPTION = erp.Select(p => p.DST_DESC).FirstOrDefault();
						// Sales org 8 on either side changes the type, and a later matching check
						// overrides an earlier one. For example, 1962 with ID3=1, ID4=8 becomes
						// 1967, and 1962 with both sides 8 becomes 1974.
						if (type == "1963" && item.ID4 == 8) { tipi = "1969"; }
						if (type == "1961" && item.ID4 == 8) { tipi = "1966"; }
						if (type == "1962" && item.ID3 != 8 && item.ID4 == 8) { tipi = "1967"; }
						if (type == "1962" && item.ID3 == 8 && item.ID4 != 8) { tipi = "1968"; }
						if (type == "1964" && item.ID3 != 8 && item.ID4 == 8) { tipi = "1970"; }
						if (type == "1964" && item.ID3 == 8 && item.ID4 != 8) { tipi = "1971"; }
						if (type == "1965" && item.ID3 != 8 && item.ID4 == 8) { tipi = "1972"; }
						if (type == "1965" && item.ID3 == 8 && item.ID4 != 8) { tipi = "1973"; }
						if (type == "1962" && item.ID3 == 8 && item.ID4 == 8) { tipi = "1974"; }
						// Checked last, so a sender or receiver plant 9814 forces 1975 whatever
						// the earlier checks chose.
						if (item.STRVAL4 == "9814" || item.STRVAL6 == "9814") { tipi = "1975";  }

						header.ZZTYPE = tipi;
							
						header.RESWK = item.STRVAL4;
							header.RESLO = item.STRVAL5;
							header.WERKS = item.STRVAL6;
							header.LGORT = item.STRVAL7;
						#endregion
							#region Details
							ZVKMM_S002 delivery = new ZVKMM_S002();
							// Same selection as the REST path. The …Specified flags are set true
							// so those numeric fields are written in the SOAP message, and the
							// unit is always adt.
							del = erp.Where(p => p.MIKTAR > 0 && p.K_DEPO_ID == item.ID1 && p.H_DEPO_ID == item.ID2 && (p.DST_DATE ?? DateTime.Now).ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) == item.STRVAL3).Select(p => new ZVKMM_S002
							{
								MATNR = PeraPivot.Temp.TableLinkTanimCaches.Instance.getTanim2(103, p.PRODUCT_ID),
								MENGE = p.MIKTAR,
								MENGESpecified = true,
								H_IHTIYAC = p.IHTIYAC_MIKTAR,
								H_IHTIYACSpecified = true,
								K_ENVANTER = p.KAYNAK_ENVANTER,
								H_RAF_OMRU = p.HEDEF_RAF_OMRU.ToString(),
								H_TREND = p.HEDEF_TREND.ToString(),
								K_FAZLA = p.FAZLA_MIKTAR,
								K_RAF_OMRU = p.KAYNAK_RAF_OMRU.ToString(),
								K_TREND = p.KAYNAK_TREND.ToString(),
								K_SATIS = p.KAYNAK_SATIS,
								H_ENVANTER = p.BY_ENV_MIKTAR,
								H_SATIS = p.BY_NET_MIKTAR,
								H_ENVANTERSpecified = true,
								H_SATISSpecified = true,
								K_ENVANTERSpecified = true,
								K_FAZLASpecified = true,
								K_SATISSpecified = true,
								MEINS = "adt"
							}).ToArray();
							#endregion

							fisno++;

							string cn;

							// One service call per warehouse pair; the call's out value cn is
							// shown as its own line after the answer.
							string sapCevabi = sot.SI_TRANSFER_EMRI_OS(header, del, out cn);

							// Each result line reads type, then sender plant-location -> receiver
							// plant-location, then the service answer.
							ekler.Add("VellaviaType:"+tipi+" "+ header.RESWK + "-" + header.RESLO + "->" + header.WERKS + "-" + header.LGORT + ": " + sapCevabi);
							ekler.Add(cn);
							tipi = type;
						}
					}
					catch (Exception ht)
					{
						// An exception stops the remaining pairs; lines already collected for
						// earlier pairs stay, so the dialog shows partial results followed by the
						// error.
						ekler.Add("Error:" + ht.Message + "ERP Sync.");
					}
					f.memoHata.Lines = ekler.ToArray();
					f.ShowDialog();
					#endregion
				}
				else if (prj == "BR")
				{
					List<Dagitim> erp = new List<Dagitim>();
					foreach (Control getControl in panelDagitim.Controls)
					{
						if (getControl.GetType() == typeof(DevExpress.XtraPivotGrid.PivotGridControl))
						{
							erp = ((DevExpress.XtraPivotGrid.PivotGridControl)getControl).DataSource as List<Dagitim>;
						}
					}

					string tip = erp.Select(p => p.DST_TYPE_DESC).FirstOrDefault();
					string type = "";
					// BR acts only on RPT distributions; any other type returns without a message
					// or dialog.
					if (tip == "RPT")
					{
						long vellaviaID = erp.Select(p => p.MASTER_ID).FirstOrDefault();

						GENERIC_SURROGATE[] sendersAndDestinations = erp.Where(p => p.MIKTAR > 0).GroupBy(p => new { p.K_DEPO_ID, p.H_DEPO_ID, p.DST_DATE }).Select(pg => new GENERIC_SURROGATE { ID1 = pg.Key.K_DEPO_ID, ID2 = pg.Key.H_DEPO_ID, STRVAL1 = (pg.Key.DST_DATE ?? DateTime.Now).ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) }).ToArray();


						// Unlike the RENRIREX path, STRVAL1 to STRVAL3 all hold the day string
						// here.
						GENERIC_SURROGATE[] depoCiftleri = sendersAndDestinations.Select(p => new GENERIC_SURROGATE { ID1 = p.ID1, ID2 = p.ID2, STRVAL3 = p.STRVAL1, STRVAL1 = p.STRVAL1, STRVAL2 = p.STRVAL1 }).ToArray();

						List<NbmConnect> nbmlist = new List<NbmConnect>();
						int fisno = 1;
						string year, sezon;
						if (DateTime.Now.Month > 6)
						{
							year = (DateTime.Now.Year + 1).ToString();
							sezon = "K";
						}
						else
						{
							year = DateTime.Now.Year.ToString();
							sezon = "Y";
						}
						foreach (GENERIC_SURROGATE item in depoCiftleri)
						{
							string personel = kullanici.kodu;
							// One identical connection entry is added per warehouse pair; the
							// entries carry no pair data.
							nbmlist.Add(new NbmConnect()
							{
								ModelType = 1,
								DatabaseName = "BR_V3",
								UserGroupCode = "1",
								UserName = "vellavia",
								Password = "<password>"
							});
							fisno++;
						}
						NbmConnect[] conn = nbmlist.ToArray();
						// The base URL comes from the integratorServis app setting, and the
						// request posts to Connect with the same 100-minute timeout.
						var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["integratorServis"]);
						client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator("vellavia", "<password>");
						client.Timeout = 6000000;
						var request = new RestRequest("Connect", Method.POST);
						request.RequestFormat = DataFormat.Json;
						request.AddBody(conn);
						
						
						IRestResponse<RestMessage> m = client.Execute<RestMessage>(request);

						string jsonString = m.Content;
						try
						{
							// JObject.Parse throws a JsonReaderException, a kind of JsonException,
							// when the content is not a JSON object. The catch below absorbs it.
							Newtonsoft.Json.Linq.JObject jsonSend = Newtonsoft.Json.Linq.JObject.Parse(jsonString);
							dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(jsonString);
							string tkn = jsonSend["Token"]?.ToString();
							int stts = Convert.ToInt32(jsonSend["StatusCode"]?.ToString());
						}
						catch (Newtonsoft.Json.JsonException)
						{
							// A refused login may answer with no JSON object; the answer is shown below as it came.
						}

						FrmImport f = new FrmImport();
						List<string> ekler = new List<string>();
						ekler.Add(m.Data?.code ?? m.ErrorMessage);
						ekler.Add(m.Data?.description);
						ekler.Add(m.Data?.detail);
						ekler.Add(m.Content);
						f.memoHata.Lines = ekler.ToArray();
						f.ShowDialog();
					}
				}
				else
				{
					// Projects other than RENRIREX and BR are handed to erpGonder with false.
					erpGonder(false);
				}
			}
			else
			{
				MessageBox.Show("Erp entegrasyonundan önce kayıt yapmalısınız! ", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
