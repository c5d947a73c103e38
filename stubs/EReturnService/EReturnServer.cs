// Stand-in for the tax department's e-return upload web service: answers ReturnForm24's five SOAP
// calls (IsUpdatedTool, IsRegistered, IsExistingReturn, UploadEReturnFile, UploadRemXmlFile) from
// what it holds in its data folder: dealers.txt (the dealers registered, TIN,password),
// returns.txt (the receipts it issued: receipt,TIN,assessment year,tax period,month,quarter) and
// files/<receipt>/<form type>.xml (the XML files uploaded). A GET answers the internet check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace EReturnService
{
    public class EReturnServer
    {
        public const string ToolVersion = "Tool7.1";
        private const string Ns = "http://tempuri.org/";
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataDir;
        private Thread thread;

        public EReturnServer(int port, string dataDir)
        {
            this.dataDir = dataDir;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            Directory.CreateDirectory(dataDir);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string body = ctx.Request.HttpMethod == "POST" ? Answer(new StreamReader(ctx.Request.InputStream).ReadToEnd()) : "e-return upload service";
                    ctx.Response.ContentType = ctx.Request.HttpMethod == "POST" ? "text/xml; charset=utf-8" : "text/plain";
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    Console.Error.WriteLine(ex);
                }
                ctx.Response.Close();
            }
        }

        // One SOAP call: the method is the Body's first element, its parameters that element's children.
        private string Answer(string request)
        {
            var req = new XmlDocument();
            req.LoadXml(request);
            XmlElement body = (XmlElement)req.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
            XmlElement call = body.ChildNodes.OfType<XmlElement>().First();
            Func<string, XmlElement> arg = name => call.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == name);
            Func<string, string> text = name => arg(name) == null ? "" : arg(name).InnerText.Trim();
            string result;
            lock (this)
            {
                switch (call.LocalName)
                {
                    case "IsUpdatedTool":
                        result = text("Version") == ToolVersion ? "true" : "false";
                        break;
                    case "IsRegistered":
                        result = Dealers().ContainsKey(text("TIN")) ? "true" : "false";
                        break;
                    case "IsExistingReturn":
                        string[] found = Returns().LastOrDefault(r => r[1] == text("TIN") && r[2] == text("AssessmentYear") && r[3] == text("TaxPeriod") && r[4] == text("Month") && r[5] == text("Quarter"));
                        result = found == null ? "~False" : found[0] + "~True";
                        break;
                    case "UploadEReturnFile":
                        result = UploadEReturnFile(arg("XmlDoc"), text("UploadLogID"), text("Password"), text("FormType"));
                        break;
                    case "UploadRemXmlFile":
                        result = UploadRemXmlFile(arg("XmlDoc"), text("ReceiptNo"), text("FormType"), text("Password"), text("UploadLogID"));
                        break;
                    default:
                        throw new InvalidOperationException("Unknown method " + call.LocalName);
                }
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + call.LocalName + "Response xmlns=\"" + Ns + "\"><" + call.LocalName + "Result>" + System.Security.SecurityElement.Escape(result)
                + "</" + call.LocalName + "Result></" + call.LocalName + "Response></soap:Body></soap:Envelope>";
        }

        private string UploadEReturnFile(XmlElement xmlDoc, string logId, string hash, string formType)
        {
            string[] rec = Record(xmlDoc);
            if (rec == null)
                return "Invalid XML file";
            string error = CheckDealer(rec[0], hash, logId);
            if (error != null)
                return error;
            List<string[]> returns = Returns();
            long receipt = returns.Count == 0 ? 240000001 : returns.Max(r => long.Parse(r[0])) + 1;
            File.AppendAllText(Path.Combine(dataDir, "returns.txt"), receipt + "," + string.Join(",", rec) + Environment.NewLine);
            Save(xmlDoc, receipt.ToString(), formType);
            return receipt.ToString();
        }

        private string UploadRemXmlFile(XmlElement xmlDoc, string receipt, string formType, string hash, string logId)
        {
            string[] rec = Record(xmlDoc);
            if (rec == null)
                return "Invalid XML file";
            string[] ret = Returns().FirstOrDefault(r => r[0] == receipt);
            if (ret == null)
                return "Invalid Receipt Number";
            if (ret[1] != rec[0])
                return "TIN does not match the Receipt Number";
            string error = CheckDealer(rec[0], hash, logId);
            if (error != null)
                return error;
            Save(xmlDoc, receipt, formType);
            return "SUCCESS";
        }

        private string CheckDealer(string tin, string hash, string logId)
        {
            if (!Dealers().TryGetValue(tin, out string password))
                return "Dealer " + tin + " is not registered for e-Return";
            if (PasswordHash(password, tin, logId) != hash)
                return "Invalid e-Return Password";
            return null;
        }

        // The hash the tool sends: MD5(lower(MD5(password + TIN)) + upload log id), upper-case hex.
        public static string PasswordHash(string password, string tin, string logId)
        {
            return Md5(Md5(password + tin).ToLowerInvariant() + logId).ToUpperInvariant();
        }

        private static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(s))).Replace("-", "");
        }

        // TIN, assessment year, tax period, month and quarter: the first five children of the first Record.
        private static string[] Record(XmlElement xmlDoc)
        {
            XmlElement record = xmlDoc == null ? null : xmlDoc.GetElementsByTagName("Record").OfType<XmlElement>().FirstOrDefault();
            if (record == null || record.ChildNodes.Count < 5)
                return null;
            return Enumerable.Range(0, 5).Select(i => record.ChildNodes[i].InnerText.Trim()).ToArray();
        }

        private void Save(XmlElement xmlDoc, string receipt, string formType)
        {
            string dir = Path.Combine(dataDir, "files", receipt);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, formType + ".xml"), xmlDoc.InnerXml);
        }

        private Dictionary<string, string> Dealers()
        {
            return Lines("dealers.txt").ToDictionary(l => l[0], l => l.Length > 1 ? l[1] : "");
        }

        private List<string[]> Returns()
        {
            return Lines("returns.txt").ToList();
        }

        private IEnumerable<string[]> Lines(string file)
        {
            string path = Path.Combine(dataDir, file);
            if (!File.Exists(path))
                return new string[0][];
            return File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split(',').Select(x => x.Trim()).ToArray());
        }
    }
}
