// Stand-in for the phone system's portal web services (SOAP over HTTP) and its update check.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace PbxStandIn
{
	public class PortalServer
	{
		PbxData m_data;
		HttpListener m_listener = new HttpListener();

		public PortalServer(PbxData data, int port)
		{
			m_data = data;
			m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Start()
		{
			m_listener.Start();
			new Thread(() => { while (true) { HttpListenerContext ctx = m_listener.GetContext(); ThreadPool.QueueUserWorkItem(_ => Handle(ctx)); } }) { IsBackground = true }.Start();
		}

		void Handle(HttpListenerContext ctx)
		{
			Reply(ctx, 404, "text/plain", "not found");
		}

		static void Reply(HttpListenerContext ctx, int status, string contentType, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = contentType + "; charset=utf-8";
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}
}
