/*
 * xUnit tests: one serves two canned HTTP responses from a local HttpListener and checks what
 * aspx2htm.process writes under a fresh temp directory; the other checks code.encode output and
 * its decode round trip.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace utils
{
	public class tests
	{
		[Fact]
		public async Task process_saves_page_and_drops_short_answers()
		{
			// Port 0 makes the OS choose a free port; stopping frees it so HttpListener can bind
			// it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			HttpListener server = new HttpListener();
			server.Prefixes.Add(url);
			server.Start();
			string page = "<p>Grüße, 世界</p>";
			// Answers exactly two requests in order, so the first process call gets the page and
			// the second gets the ten digits.
			Task served = Task.Run(() =>
			{
				foreach (string text in new string[] { page, "0123456789" })
				{
					HttpListenerContext context = server.GetContext();
					byte[] body = Encoding.UTF8.GetBytes(text);
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
			});
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
			aspx2htm.process(url + "page.aspx", dir + "new/", "page.htm");
			aspx2htm.process(url + "short.aspx", dir + "short/", "short.htm");
			await served;
			server.Stop();
			Assert.Equal(page + Environment.NewLine, File.ReadAllText(dir + "new/page.htm", Encoding.UTF8));
			Assert.False(Directory.Exists(dir + "short/"));
		}

		[Fact]
		public void encode_and_decode()
		{
			Assert.Equal("65;70;", code.encode("AB"));
			string text = "Grüße; 世界";
			Assert.Equal(text, code.decode(code.encode(text)));
			// A non-numeric field must make decode throw FormatException.
			Assert.Throws<FormatException>(() => code.decode("AB;"));
		}
	}
}
