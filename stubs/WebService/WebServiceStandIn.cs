// Stand-in for the add-in's web service, a server that we don't have. It serves, on HttpListener:
//   GET  <address>/GetUser?passKey=K       the user whose login K encrypts, as XML, or 404
//   POST <address>/AddCandidate?passKey=K&Forname=&Surename=&Email=&CVFile=   body: the CV's bytes;
//        403 unless K is a user's; answers the candidate's ID and the CV's path on the server
// Its data folder holds users.txt (a line a user: user name, password, PluginEnabled, tab between
// them); it writes the CVs to cv/ and a line a candidate to candidates.txt there.
// Usage: WebServiceStandIn.exe http://127.0.0.1:8085/ DATA_FOLDER
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace WebServiceStandIn
{
    public class WebServiceStandIn
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFolder;

        public WebServiceStandIn(string address, string dataFolder)
        {
            listener.Prefixes.Add(address);
            this.dataFolder = dataFolder;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string[] user = FindUser(context.Request.QueryString["passKey"]);
            string method = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
            XElement answer;
            if (method == "GetUser" && user != null)
                answer = new XElement("User", new XElement("UserName", user[0]), new XElement("Password", user[1]),
                    new XElement("PluginEnabled", user[2]));
            else if (method == "AddCandidate" && context.Request.HttpMethod == "POST")
            {
                if (user == null)
                {
                    context.Response.StatusCode = 403;
                    return;
                }
                answer = AddCandidate(user[0], context.Request);
            }
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The line of users.txt whose user name and password the pass key encrypts, or null.</summary>
        private string[] FindUser(string passKey)
        {
            string login;
            try
            {
                using (TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider())
                using (ICryptoTransform decryptor = tripleDes.CreateDecryptor(JalvoTo.AppDefs.TRIPLE_DES_BYTE_KEY, JalvoTo.AppDefs.TRIPLE_DES_BYTE_IV))
                {
                    byte[] input = Convert.FromBase64String(passKey);
                    login = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
                }
            }
            catch (Exception)
            {
                return null;
            }
            return File.ReadAllLines(Path.Combine(dataFolder, "users.txt"))
                .Select(line => line.Split('\t'))
                .FirstOrDefault(user => user.Length == 3 && user[0] + JalvoTo.AppDefs.TRIPLE_DES_WORD_SEPARATOR + user[1] == login);
        }

        private XElement AddCandidate(string owner, HttpListenerRequest request)
        {
            lock (listener)
            {
                string candidates = Path.Combine(dataFolder, "candidates.txt");
                int id = (File.Exists(candidates) ? File.ReadAllLines(candidates).Length : 0) + 1;
                string cvFolder = Path.Combine(dataFolder, "cv");
                Directory.CreateDirectory(cvFolder);
                string cvPath = Path.GetFullPath(Path.Combine(cvFolder, id + "_" + Path.GetFileName(request.QueryString["CVFile"])));
                using (FileStream file = File.Create(cvPath))
                    request.InputStream.CopyTo(file);
                string[] fields = { id.ToString(), owner, request.QueryString["Forname"], request.QueryString["Surename"],
                    request.QueryString["Email"], request.QueryString["CVFile"], cvPath };
                File.AppendAllText(candidates, String.Join("\t", fields) + Environment.NewLine);
                return new XElement("Candidate", new XElement("ID", id), new XElement("CVPathOnServer", cvPath));
            }
        }

        public static void Main(string[] args)
        {
            new WebServiceStandIn(args[0], args[1]).Start();
            Console.WriteLine("Web service stand-in at " + args[0] + ", data in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
