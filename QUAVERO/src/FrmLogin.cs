/*
 * Runs the login window. On load it reads saved accounts from data.bin into users, fills in the
 * last account and any remembered password, records a machine identifier, and either takes the
 * server URL from app config or shows the setup panel. GetPwdStrong fetches the server's password
 * policy on a background task and, when that policy asks for a captcha, shows the code box and
 * image. A login click goes through ValidateCode when the captcha is on; dealLogin then saves the
 * account and login posts the credentials. On success login fills OK, the public fields and the
 * Program key lists, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using QUAVERO.Utils;
using System.Net;
using System.Web;
using Newtonsoft.Json;

namespace QUAVERO
{
	public partial class FrmLogin : Form
	{
		private List<UserInfo> item = new List<UserInfo>();
		/// <summary>
		/// Set to true only on a successful login, right before Close; it stays false if the form
		/// is closed any other way.
		/// </summary>
		public bool OK = false;
		public string userid;
		public string account;
		public string password;
		public string username;
		public List<Dictionary<String, Object>> list_login;
		public string linkedip;
		private UserInfo userInfo = new UserInfo();
		/// <summary>
		/// Maps an account name to its saved UserInfo and is read from and written back to data.bin
		/// as JSON. It also holds one extra entry under a fixed key that always holds the last
		/// account saved.
		/// </summary>
		private Dictionary<string, UserInfo> users = new Dictionary<string, UserInfo>();

		public FrmLogin()
		{
			// The URL is read before the controls exist, so GetPwdStrong during Load already has a
			// base address even when INITRFS is false.
			PubStatic.serverurl = CONFIG.GetAppConfig("SERVERURL");
			InitializeComponent();
		}

		/// <summary>
		/// Saves the account before logging in. FileMode.Create truncates data.bin and the whole
		/// users map is rewritten, so a new entry replaces any earlier one with the same name. Any
		/// failure while saving only goes to the console, and login still runs.
		/// </summary>
		private void dealLogin()
		{
			try
			{
				string loginAccount = scbo_account.InputText.Trim();
				string loginPassword = stb_password.InputText.Trim();
				UserInfo value = new UserInfo();
				FileStream fileStream = new FileStream("data.bin", FileMode.Create);
				value.Username = loginAccount;
				if (RemeberPassword.Checked)
				{
					// A remembered password is protected for the current Windows user and stored
					// as Base64. An unchecked box stores an empty string, which the load and
					// account-change handlers treat as not remembered.
					value.Password = Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(Encoding.UTF8.GetBytes(loginPassword), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
				}
				else
				{
					value.Password = "";
				}
				// Remove then Add keeps exactly one entry per account name; Add alone would throw
				// on a duplicate key.
				if (users.ContainsKey(value.Username))
				{
					users.Remove(value.Username);
				}
				users.Add(value.Username, value);
				// The fixed key is overwritten with the account just saved, and FrmLogin_Load uses
				// it to prefill the account field on the next start.
				if (users.ContainsKey("********"))
				{
					users["********"] = value;
				}
				else
				{
					users.Add("********", value);
				}
				byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(users));
				fileStream.Write(data, 0, data.Length);
				fileStream.Close();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			login();
		}

		/// <summary>
		/// 记住的密码以当前用户的 DPAPI 保护后存入 data.bin；空串表示未记住
		/// </summary>
		private static string Unprotect(string password)
		{
			// Null or empty means nothing was remembered, and the value is returned unchanged.
			// Data protected under another Windows user fails here, and the caller's catch handles
			// that.
			if (string.IsNullOrEmpty(password))
			{
				return password;
			}
			return Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(password), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
		}

		/// <summary>
		/// Checks both fields, builds the JSON payload, Base64-encodes and URL-encodes it as the
		/// single form field param, posts it to /api/rfslogin and reads the reply's status. Every
		/// failure path after the empty-field checks reloads the captcha image for PubStatic.cid
		/// before showing its message.
		/// </summary>
		private void login()
		{
			try
			{
				if (scbo_account.InputText.Equals(""))
				{
					MessageBox.Show(this, "账号不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (stb_password.InputText.Equals(""))
				{
					MessageBox.Show(this, "密码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// The server gets the MD5 of the password. A Base64 copy (passwordc) is sent only
				// when the account contains '@': for "alice" passwordc is "", for "a@b" it is the
				// Base64 of the password.
				string md5Password = MD5.Encrypt(stb_password.InputText);
				string logid = System.Guid.NewGuid().ToString("N");
				string passwordc = Base64Util.Base64Encode(stb_password.InputText);
				if (scbo_account.InputText.IndexOf("@") < 0)
				{
					passwordc = "";
				}
				// The account goes through JavaScriptStringEncode, so quotes or backslashes in it
				// can't end the JSON string early; logid is a GUID in "N" format, 32 hex digits
				// with no dashes.
				string jsondata = "{\"account\":\"" + HttpUtility.JavaScriptStringEncode(scbo_account.InputText) + "\",\"password\":\"" + md5Password + "\",\"passwordc\":\"" + passwordc + "\",\"cpusn\":\"" + PubStatic.cpusn + "\",\"logid\":\"" + logid + "\"}";
				string postStr = "param=" + HttpUtility.UrlEncode(Base64Util.Base64Encode(jsondata));
				PubStatic.account = scbo_account.InputText;
				string retstr = HttpPost.Post(PubStatic.serverurl + "/api/rfslogin", postStr);
				LogUtility.Log("recv login str:" + retstr);
				Dictionary<string, object> retJsonDict = JsonNewtonsoft.DeserializeJsonToDict(retstr);
				// A reply without status counts as a connection failure, and the raw reply is
				// shown to the user.
				if (retJsonDict.ContainsKey("status"))
				{
					// msg is read whenever status exists; if msg is missing, the lookup throws and
					// control ends in the catch below.
					string msg = retJsonDict["msg"].ToString().Trim();
					if (retJsonDict["status"].ToString().Trim().Equals("0"))
					{
						this.account = scbo_account.InputText.Trim();
						this.password = stb_password.InputText.Trim();
						this.userid = retJsonDict["userid"].ToString().Trim();
						this.username = retJsonDict["username"].ToString().Trim();
						PubStatic.rfsusername = username;
						this.linkedip = retJsonDict["linkedip"].ToString().Trim();
						// updatedate is optional, and PubStatic.updatedate keeps its earlier value
						// when the key is absent or null.
						if (retJsonDict.ContainsKey("updatedate") && retJsonDict["updatedate"] != null)
						{
							PubStatic.updatedate = retJsonDict["updatedate"].ToString();
						}
						PubStatic.userid = this.userid;
						list_login = new List<Dictionary<string, object>>();
						if (!retJsonDict.ContainsKey("loginlist"))
						{
							retJsonDict.Add("loginlist", "");
						}
						string loginlist = retJsonDict["loginlist"].ToString().Trim();
						list_login = JsonNewtonsoft.DeserializeJsonToList<Dictionary<String, Object>>(loginlist);
						// Program.listusb and listikey are replaced with new lists on each
						// successful status, so entries from an earlier attempt never carry over.
						Program.listusb = new List<Dictionary<String, Object>>();
						Program.listikey = new List<Dictionary<String, Object>>();
						string  rolelistJson = "[]";
						string ikeyRightsJson = "[]";
						// Either list alone is enough, and a missing one stays "[]" and adds
						// nothing. With neither list, the login is refused even though the server
						// accepted the credentials.
						bool hasKeyLists = false;
						if (retJsonDict.ContainsKey("rolelist") && retJsonDict["rolelist"] != null)
						{
							rolelistJson = retJsonDict["rolelist"].ToString().Trim();
							hasKeyLists = true;
						}
						if (retJsonDict.ContainsKey("ikeyRightsList") && retJsonDict["ikeyRightsList"] != null)
						{
							ikeyRightsJson = retJsonDict["ikeyRightsList"].ToString().Trim();
							hasKeyLists = true;
						}
						if (!hasKeyLists)
						{
							rolelistJson = "";
							picBox.LoadAsync(PubStatic.serverurl + "/api/rfsoper/getCode?codeid=" + PubStatic.cid);
							MessageBox.Show(this, "该用户未分配UKey信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						var rolelist = JsonNewtonsoft.DeserializeJsonToList<Dictionary<String, Object>>(rolelistJson);
						var ikeyrightlist = JsonNewtonsoft.DeserializeJsonToList<Dictionary<String, Object>>(ikeyRightsJson);
						foreach (var lst in rolelist)
						{
							Program.listusb.Add(lst);
						}
						foreach (var lst in ikeyrightlist)
						{
							Program.listikey.Add(lst);
						}
						OK = true;
						Close();
					}
					else
					{
						picBox.LoadAsync(PubStatic.serverurl + "/api/rfsoper/getCode?codeid=" + PubStatic.cid);
						MessageBox.Show(this, "登录失败：" + msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					picBox.LoadAsync(PubStatic.serverurl + "/api/rfsoper/getCode?codeid=" + PubStatic.cid);
					MessageBox.Show(this, "连接服务器失败,未返回正确的状态信息。返回内容：" + retstr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (Exception e)
			{
				// Network errors, unparsable replies and missing keys in a success reply all end
				// here.
				Console.WriteLine(e.Message);
				picBox.LoadAsync(PubStatic.serverurl + "/api/rfsoper/getCode?codeid=" + PubStatic.cid);
				LogUtility.Log("连接服务器异常：地址错误: " + e.Message);
				MessageBox.Show(this, "连接服务器异常：地址错误" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Each stage has its own try, so one failure doesn't skip the rest. The RSA provider and
		/// the policy request come first and use the URL from the constructor. Then the saved
		/// accounts are loaded, and finally cpusn and the setup check run.
		/// </summary>
		private void FrmLogin_Load(object sender, EventArgs e)
		{
			PubStatic.rsaProvider = RSAUtils.CreateRsaProviderFromPrivateKey();
			GetPwdStrong();
			try
			{
				INIUtil iNIUtil = new INIUtil(FileUtil.GetAssemblyPath() + "/config.ini");
				// Writes AutoConnect=0 into the Discovery section of config.ini in the assembly
				// folder; a failure is only logged.
				iNIUtil.Write("Discovery", "AutoConnect", "0");
			}
			catch (Exception ex2)
			{
				LogUtility.Log("关闭USB Utility自动重连 ：报错" + ex2.Message);
			}
			try
			{
				// OpenOrCreate means the first run creates an empty data.bin, which takes the else
				// branch.
				FileStream fileStream = new FileStream("data.bin", FileMode.OpenOrCreate);
				string lastAccount = "";
				if (fileStream.Length > 0L)
				{
					StreamReader reader = new StreamReader(fileStream, Encoding.UTF8);
					string json = reader.ReadToEnd();
					fileStream.Close();
					// A file holding JSON null deserializes to null and is replaced with an empty
					// map.
					users = JsonConvert.DeserializeObject<Dictionary<string, UserInfo>>(json) ?? new Dictionary<string, UserInfo>();
					foreach (KeyValuePair<string, UserInfo> user in users)
					{
						// Only the fixed-key entry chooses the prefilled account; its Username is
						// the last account saved by dealLogin.
						if (user.Key == "********")
						{
							lastAccount = user.Value.Username;
							scbo_account.InputText = lastAccount;
							break;
						}
					}
					if (!"".Equals(lastAccount))
					{
						scbo_account.InputText = lastAccount;
					}
					// Fills the password for the prefilled account from its saved entry and ticks
					// the remember box.
					for (int i = 0; i < users.Count; i++)
					{
						if (scbo_account.InputText != "" && users.ContainsKey(scbo_account.InputText))
						{
							stb_password.InputText = Unprotect(users[scbo_account.InputText].Password);
							RemeberPassword.Checked = true;
						}
					}
				}
				else
				{
					fileStream.Close();
				}
			}
			catch (Exception e2)
			{
				Console.WriteLine(e2.Message);
			}
			try
			{
				PubStatic.reqUserList = new List<string>();
				PubStatic pubStatic = new PubStatic();
				PubStatic.cpusn = pubStatic.GetMacAddressNumber().Replace(":", "").ToLower();
				// Only "true" in INITRFS, as written by btnInit_BtnClick, skips the setup panel. A
				// missing or non-boolean value makes bool.Parse throw, which shows the
				// not-initialised message.
				if (bool.Parse(CONFIG.GetAppConfig("INITRFS")))
				{
					PubStatic.serverurl = CONFIG.GetAppConfig("SERVERURL");
					this.txtWeburl.InputText = CONFIG.GetAppConfig("SERVERURL");
				}
				else
				{
					panel_init.Visible = true;
					txtWeburl.Focus();
				}
			}
			catch (Exception e3)
			{
				Console.WriteLine(e3.Message);
				MessageBox.Show(this, "系统尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void stb_password_SkinTxt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter ('\r') takes the same path as clicking the login button.
			if (e.KeyChar == '\r')
			{
				btnLogin_BtnClick(sender, e);
			}
		}

		/// <summary>
		/// Re-reads data.bin on each call and matches the password box to the typed account. A
		/// saved non-empty password is unprotected and the box ticked; otherwise both are cleared.
		/// An empty account leaves them alone, and finally closes the file even when parsing fails.
		/// </summary>
		private void scbo_account_SelectedValueChanged(object sender, EventArgs e)
		{
			FileStream fileStream = new FileStream("data.bin", FileMode.OpenOrCreate);
			try
			{
				if (fileStream.Length > 0L)
				{
					StreamReader reader = new StreamReader(fileStream, Encoding.UTF8);
					users = JsonConvert.DeserializeObject<Dictionary<string, UserInfo>>(reader.ReadToEnd()) ?? new Dictionary<string, UserInfo>();
					for (int i = 0; i < users.Count; i++)
					{
						if (scbo_account.InputText != "")
						{
							if (users.ContainsKey(scbo_account.InputText) && users[scbo_account.InputText].Password != "")
							{
								stb_password.InputText = Unprotect(users[scbo_account.InputText].Password);
								RemeberPassword.Checked = true;
							}
							else
							{
								stb_password.InputText = "";
								RemeberPassword.Checked = false;
							}
						}
					}
				}
			}
			catch (Exception e2)
			{
				Console.WriteLine(e2.Message);
			}
			finally
			{
				fileStream.Close();
			}
		}

		private void picBox_Click(object sender, EventArgs e)
		{
			// Each click asks for a new captcha image for the same PubStatic.cid.
			picBox.LoadAsync(PubStatic.serverurl + "/api/rfsoper/getCode?codeid=" + PubStatic.cid);
		}

		private void btnLogin_BtnClick(object sender, EventArgs e)
		{
			// pwdCode comes from GetPwdStrong, and any value other than "1" skips the captcha.
			// With the captcha on, the code must be exactly four characters after trimming, and
			// dealLogin runs only after the server accepts it.
			if (PubStatic.pwdCode == "1")
			{
				if (code.InputText.Trim().Length != 4)
				{
					MessageBox.Show(this, "请正确输入四位验证码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					ValidateCode(code.InputText);
				}
			}
			else
			{
				dealLogin();
			}
		}

		private void SetUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shows the setup panel at x = 10; only btnInit_BtnClick hides it again.
			panel_init.Visible = true;
			panel_init.Left = 10;
			txtWeburl.Focus();
		}

		private void btnInit_BtnClick(object sender, EventArgs e)
		{
			if (txtWeburl.InputText.Trim().Equals(""))
			{
				MessageBox.Show(this, "服务端地址不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			string text = txtWeburl.InputText.Trim();
			if (text.LastIndexOf("/") == text.Length - 1)
			{
				text = text.Substring(0, text.LastIndexOf("/"));
			}
			PubStatic.serverurl = text;
			CONFIG.UpdateAppConfig("SERVERURL", text);
			// With INITRFS saved as true, the next start skips the panel; the policy is then
			// fetched again from the new address.
			CONFIG.UpdateAppConfig("INITRFS", "true");
			panel_init.Visible = false;
			GetPwdStrong();
		}

		/// <summary>
		/// Runs on a thread-pool task so the window doesn't wait for the server. PubStatic settings
		/// are written from that task, while control changes go through Invoke on the UI thread. A
		/// failed post returns silently, and a reply without status shows a failure message.
		/// </summary>
		public void GetPwdStrong()
		{
			Task.Run(delegate
			{
				try
				{
					string jsondata = "{}";
					string postStr = "param=" + HttpUtility.UrlEncode(Base64Util.Base64Encode(jsondata));
					string url = PubStatic.serverurl + "/api/rfsoper/getPwdStrong";
					string retstr;
					try
					{
						retstr = HttpPost.Post(url, postStr);
					}
					catch (Exception ee)
					{
						Console.WriteLine(ee.Message);
						return;
					}

					Dictionary<string, object> dictionary = JsonNewtonsoft.DeserializeJsonToDict(retstr);
					if (dictionary != null && dictionary.ContainsKey("status"))
					{
						// Each key is cast directly to string, so a missing key or a non-string
						// value throws into the outer catch, and the button and captcha stay
						// unchanged. tipdays is parsed into a 16-bit integer.
						PubStatic.pwdCode = (string)dictionary["code"];
						PubStatic.pwdRepeat = (string)dictionary["repeat"];
						PubStatic.pwdComplex = (string)dictionary["complex"];
						PubStatic.pwdLength = (string)dictionary["length"];
						PubStatic.pwdTipDays = Convert.ToInt16((string)dictionary["tipdays"]);
						PubStatic.cid = (string)dictionary["cid"];
						if (dictionary.ContainsKey("systemname") && dictionary["systemname"] != null)
						{
							PubStatic.systemname = (string)dictionary["systemname"];
						}
						else
						{
							PubStatic.systemname = "";
						}
						if ((dictionary.ContainsKey("logourl") && dictionary["logourl"] != null))
						{
							// The logo download runs synchronously on this background task, before
							// the UI update below.
							DownloadPic((string)dictionary["logourl"]);
						}
						Invoke(new Action(delegate
						{
							sbtn_login.Enabled = true;
							if (PubStatic.pwdCode.Equals("1"))
							{
								picBox.Visible = true;
								code.Visible = true;
								picBox.LoadAsync(PubStatic.serverurl + "/api/rfsoper/getCode?codeid=" + PubStatic.cid);
							}
						}));
					}
					else
					{
						Invoke(new Action(delegate
						{
							MessageBox.Show(this, "连接服务器失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}));
					}
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
			});
		}

		/// <summary>
		/// Removes "/rfsccp" from url and puts PubStatic.serverurl in front. For
		/// "/rfsccp/upload/logo.png" it requests serverurl + "/upload/logo.png" and saves logo.png
		/// in the current directory. It skips an empty file name or one that would resolve outside
		/// that directory.
		/// </summary>
		public void DownloadPic(string url)
		{
			string str = url.Replace("/rfsccp", "");
			string filename = Path.GetFileName(url.Substring(url.LastIndexOf("/") + 1));
			string baseDir = System.IO.Directory.GetCurrentDirectory();
			string path = Path.Combine(baseDir, filename);
			if (filename.Length == 0 || !string.Equals(Path.GetDirectoryName(Path.GetFullPath(path)).TrimEnd('\\'), Path.GetFullPath(baseDir).TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
			{
				return;
			}
			str = PubStatic.serverurl + str;
			System.Net.WebRequest request = System.Net.WebRequest.Create(str);
			System.Net.HttpWebResponse response;
			try
			{
				response = (System.Net.HttpWebResponse)request.GetResponse();
				if (response.StatusCode == System.Net.HttpStatusCode.OK)
				{
					System.IO.Stream s = response.GetResponseStream();

					System.Drawing.Image img = System.Drawing.Image.FromStream(s);
					img.Save(path);
					// The decoded image and its saved path are kept in PubStatic, and any failure
					// of the Invoke that shows it is ignored.
					PubStatic.logoimage = img;
					PubStatic.logofilename = path;
					response.Close();
					try
					{
						Invoke(new Action(delegate
						{
							pictureBox1.Load(path);
						}));
					}
					catch
					{
					}
				}
			}
			catch (WebException we)
			{
				// A non-success HTTP status arrives as a WebException; its response, if any, is
				// closed and nothing is saved.
				response = (System.Net.HttpWebResponse)we.Response;
				response?.Close();
			}
		}

		/// <summary>
		/// Sends the code and PubStatic.cid in the query string and continues into dealLogin when
		/// status is "0". A failed post returns without a message, and since this runs on the UI
		/// thread the form waits for the reply.
		/// </summary>
		public void ValidateCode(string code)
		{
			try
			{
				string jsondata = "{'}";
				string postStr = "param=" + HttpUtility.UrlEncode(Base64Util.Base64Encode(jsondata));
				string url = PubStatic.serverurl + "/api/rfsoper/validateCode?code=" + code + "&codeid="+PubStatic.cid;
				string retstr;
				try
				{
					retstr = HttpPost.Post(url, postStr);
				}
				catch (Exception ee)
				{
					Console.WriteLine(ee.Message);
					return;
				}

				Dictionary<string, object> dictionary = JsonNewtonsoft.DeserializeJsonToDict(retstr);
				if (dictionary.ContainsKey("status"))
				{
					if ((string)dictionary["status"] == "0")
					{
						dealLogin();
					}
					else
					{
						MessageBox.Show(this, "验证码输入错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					MessageBox.Show(this, "连接服务器失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		private void FrmLogin_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so Enter anywhere on the form arrives here: it saves the URL while
			// the setup panel is showing, and otherwise starts login.
			if (e.KeyChar == '\r')
			{
				if (panel_init.Visible)
				{
					btnInit_BtnClick(sender, e);
				}
				else
				{
					btnLogin_BtnClick(sender, e);
				}
			}
		}
	}
}
