// Stand-in for the key-management server QUAVERO logs in to (that server can't be had here).
// Written from the client's calls in FrmLogin, FrmModifyKeyPass, FrmModifyDate and FrmModifyString:
// POST bodies are "param=" + UrlEncode(Base64(UTF-8 JSON)); replies are JSON objects of strings.
// Its data (accounts, keys, password policy, logo) lives in a JSON file that is loaded at start and
// saved on every change.
// Usage: mono RfsServer.exe [port (8090)] [data file (data.json beside the exe)]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RfsServer
{
	/// <summary>
	/// 密码策略：code 为 "1" 时登录需验证码
	/// </summary>
	public class Policy
	{
		public string code;
		public string repeat;
		public string complex;
		public string length;
		public string tipdays;
		public string systemname;
	}

	public class Account
	{
		public string userid;
		public string account;
		/// <summary>MD5 hex of the password</summary>
		public string password;
		public string username;
		public string updatedate;
		/// <summary>the keys this account may use</summary>
		public List<string> keyids = new List<string>();
	}

	public class UKey
	{
		public string keyid;
		public string keyname;
		public string devid;
		public string location;
		/// <summary>到期日期 yyyy-MM-dd</summary>
		public string enddate;
		/// <summary>银行账号, changed through /api/rfsoper/bankaccount</summary>
		public string bankaccount;
		public string p1;
		public string p2;
		public string p3;
		public string p4;
	}

	public class Data
	{
		public Policy policy = new Policy();
		/// <summary>logo image file, relative to the exe's folder or absolute</summary>
		public string logo;
		public List<Account> accounts = new List<Account>();
		public List<UKey> keys = new List<UKey>();
	}

	internal static class Program
	{
		private static Data data;
		private static string dataPath;
		private static readonly Dictionary<string, string> codes = new Dictionary<string, string>();
		private static readonly Random random = new Random();
		private const string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

		private static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
			dataPath = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
			data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataPath, Encoding.UTF8));
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("data file " + dataPath);
			Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Handle(context);
					context.Response.Close();
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
					try
					{
						context.Response.StatusCode = 500;
						context.Response.Close();
					}
					catch (Exception)
					{
						// The client is gone, or the reply had started: nothing more can be sent.
					}
				}
			}
		}

		private static void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath;
			Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery);
			if (path == "/api/rfsoper/getCode")
			{
				SendCode(context.Response, request.QueryString["codeid"]);
				return;
			}
			if (data.logo != null && path == LogoUrl().Replace("/rfsccp", ""))
			{
				Send(context.Response, 200, "image/png", File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data.logo)));
				return;
			}
			JObject param = ReadParam(request);
			Dictionary<string, object> reply;
			switch (path)
			{
				case "/api/rfsoper/getPwdStrong":
					reply = GetPwdStrong();
					break;
				case "/api/rfsoper/validateCode":
					reply = ValidateCode(request.QueryString["code"], request.QueryString["codeid"]);
					break;
				case "/api/rfslogin":
					reply = Login(param, request.RemoteEndPoint.Address.ToString());
					break;
				case "/api/rfsoper/modifyKeyPass":
					reply = KeyOperation(param, "修改预置密码成功", ModifyKeyPass);
					break;
				case "/api/rfsoper/clearKeyPass":
					reply = KeyOperation(param, "清除预置密码成功", ClearKeyPass);
					break;
				case "/api/rfsoper/modifyKeyDate":
					reply = KeyOperation(param, "修改到期日期成功", ModifyKeyDate);
					break;
				case "/api/rfsoper/bankaccount":
					reply = KeyOperation(param, "修改银行账号成功", ModifyBankAccount);
					break;
				default:
					Send(context.Response, 404, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Reply("1", "接口不存在"))));
					return;
			}
			Console.WriteLine("  status " + reply["status"] + " " + reply["msg"]);
			Send(context.Response, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)));
		}

		private static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}

		/// <summary>
		/// The body is "param=" + UrlEncode(Base64(JSON)); null when it is missing or not a JSON object.
		/// </summary>
		private static JObject ReadParam(HttpListenerRequest request)
		{
			if (!request.HasEntityBody)
			{
				return null;
			}
			try
			{
				string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
				string param = HttpUtility.ParseQueryString(body)["param"];
				return JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(param)));
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static Dictionary<string, object> Reply(string status, string msg)
		{
			return new Dictionary<string, object> { { "status", status }, { "msg", msg } };
		}

		private static void Save()
		{
			File.WriteAllText(dataPath, JsonConvert.SerializeObject(data, Formatting.Indented), new UTF8Encoding(false));
		}

		private static string LogoUrl()
		{
			return "/rfsccp/logo/" + Path.GetFileName(data.logo);
		}

		private static Dictionary<string, object> GetPwdStrong()
		{
			Dictionary<string, object> reply = Reply("0", "获取密码策略成功");
			reply["code"] = data.policy.code;
			reply["repeat"] = data.policy.repeat;
			reply["complex"] = data.policy.complex;
			reply["length"] = data.policy.length;
			reply["tipdays"] = data.policy.tipdays;
			reply["cid"] = Guid.NewGuid().ToString("N");
			if (data.policy.systemname != null)
			{
				reply["systemname"] = data.policy.systemname;
			}
			if (data.logo != null)
			{
				reply["logourl"] = LogoUrl();
			}
			return reply;
		}

		/// <summary>
		/// A new random code for the cid on every request, drawn as a 70x26 PNG.
		/// </summary>
		private static void SendCode(HttpListenerResponse response, string cid)
		{
			if (string.IsNullOrEmpty(cid))
			{
				Send(response, 400, "text/plain", Encoding.UTF8.GetBytes("codeid"));
				return;
			}
			string code = "";
			for (int i = 0; i < 4; i++)
			{
				code += CodeChars[random.Next(CodeChars.Length)];
			}
			codes[cid] = code;
			Console.WriteLine("  code " + cid + " " + code);
			using (Bitmap bitmap = new Bitmap(70, 26))
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Font font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold, GraphicsUnit.Pixel))
			using (MemoryStream stream = new MemoryStream())
			{
				g.Clear(Color.White);
				for (int i = 0; i < 6; i++)
				{
					using (Pen pen = new Pen(Color.FromArgb(random.Next(150, 230), random.Next(150, 230), random.Next(150, 230))))
					{
						g.DrawLine(pen, random.Next(70), random.Next(26), random.Next(70), random.Next(26));
					}
				}
				for (int i = 0; i < 4; i++)
				{
					using (Brush brush = new SolidBrush(Color.FromArgb(random.Next(120), random.Next(120), random.Next(120))))
					{
						g.DrawString(code[i].ToString(), font, brush, 4 + i * 16, random.Next(2, 7));
					}
				}
				bitmap.Save(stream, ImageFormat.Png);
				Send(response, 200, "image/png", stream.ToArray());
			}
		}

		/// <summary>
		/// The code is used up once it matched; a wrong one may be tried again.
		/// </summary>
		private static Dictionary<string, object> ValidateCode(string code, string cid)
		{
			if (cid != null && codes.TryGetValue(cid, out string expected) && string.Equals(expected, code, StringComparison.OrdinalIgnoreCase))
			{
				codes.Remove(cid);
				return Reply("0", "验证码正确");
			}
			return Reply("1", "验证码错误");
		}

		private static Dictionary<string, object> Login(JObject param, string linkedip)
		{
			if (param == null)
			{
				return Reply("1", "参数错误");
			}
			Account account = data.accounts.FirstOrDefault(a => a.account == (string)param["account"]);
			if (account == null)
			{
				return Reply("1", "账号不存在");
			}
			if (!string.Equals(account.password, (string)param["password"], StringComparison.OrdinalIgnoreCase))
			{
				return Reply("1", "密码错误");
			}
			JArray rolelist = new JArray();
			JArray ikeyRightsList = new JArray();
			foreach (UKey key in data.keys.Where(k => account.keyids.Contains(k.keyid)))
			{
				rolelist.Add(new JObject
				{
					{ "keyid", key.keyid },
					{ "keyname", key.keyname },
					{ "devid", key.devid },
					{ "location", key.location },
					{ "enddate", key.enddate },
					{ "bankaccount", key.bankaccount ?? "" },
					{ "p1set", string.IsNullOrEmpty(key.p1) ? "0" : "1" },
					{ "p2set", string.IsNullOrEmpty(key.p2) ? "0" : "1" },
					{ "p3set", string.IsNullOrEmpty(key.p3) ? "0" : "1" },
					{ "p4set", string.IsNullOrEmpty(key.p4) ? "0" : "1" }
				});
				ikeyRightsList.Add(new JObject { { "userid", account.userid }, { "keyid", key.keyid } });
			}
			Dictionary<string, object> reply = Reply("0", "登录成功");
			reply["userid"] = account.userid;
			reply["username"] = account.username;
			reply["linkedip"] = linkedip;
			reply["updatedate"] = account.updatedate;
			reply["rolelist"] = rolelist;
			reply["ikeyRightsList"] = ikeyRightsList;
			return reply;
		}

		/// <summary>
		/// Finds the account by userid and the key by ukeyid, refuses a key the account may not use,
		/// applies the change (null on success, else the refusal) and saves the data file.
		/// </summary>
		private static Dictionary<string, object> KeyOperation(JObject param, string done, Func<UKey, JObject, string> change)
		{
			if (param == null)
			{
				return Reply("1", "参数错误");
			}
			Account account = data.accounts.FirstOrDefault(a => a.userid == (string)param["userid"]);
			if (account == null)
			{
				return Reply("1", "用户不存在");
			}
			string keyid = (string)param["ukeyid"];
			UKey key = data.keys.FirstOrDefault(k => k.keyid == keyid);
			if (key == null || !account.keyids.Contains(keyid))
			{
				return Reply("1", "该用户无权操作此UKey");
			}
			string refusal = change(key, param);
			if (refusal != null)
			{
				return Reply("1", refusal);
			}
			Save();
			return Reply("0", done);
		}

		/// <summary>
		/// p1..p4; an empty value leaves that slot unchanged.
		/// </summary>
		private static string ModifyKeyPass(UKey key, JObject param)
		{
			string[] p = { (string)param["p1"], (string)param["p2"], (string)param["p3"], (string)param["p4"] };
			if (p.All(string.IsNullOrEmpty))
			{
				return "请至少输入一组预置密码";
			}
			key.p1 = string.IsNullOrEmpty(p[0]) ? key.p1 : p[0];
			key.p2 = string.IsNullOrEmpty(p[1]) ? key.p2 : p[1];
			key.p3 = string.IsNullOrEmpty(p[2]) ? key.p3 : p[2];
			key.p4 = string.IsNullOrEmpty(p[3]) ? key.p4 : p[3];
			return null;
		}

		private static string ClearKeyPass(UKey key, JObject param)
		{
			switch ((string)param["index"])
			{
				case "1": key.p1 = ""; return null;
				case "2": key.p2 = ""; return null;
				case "3": key.p3 = ""; return null;
				case "4": key.p4 = ""; return null;
				default: return "口令组序号错误";
			}
		}

		private static string ModifyKeyDate(UKey key, JObject param)
		{
			if (!DateTime.TryParseExact((string)param["ndate"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
			{
				return "日期格式错误";
			}
			key.enddate = date.ToString("yyyy-MM-dd");
			return null;
		}

		private static string ModifyBankAccount(UKey key, JObject param)
		{
			string value = (string)param["bankaccount"];
			if (string.IsNullOrEmpty(value))
			{
				return "银行账号不能为空";
			}
			key.bankaccount = value;
			return null;
		}
	}
}
