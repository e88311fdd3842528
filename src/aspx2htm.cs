/*
 * Downloads the page at src as UTF-8 text and, if it is longer than 10 characters, saves it to
 * objDir+objFile, creating objDir when absent.
 */
using System;
using System.IO;
using System.Net;

namespace utils
{
	public class aspx2htm
	{
		public aspx2htm()
		{
		}
		public  static void process(String src,String objDir,String objFile)
		{
			String page;
			
			WebRequest request = WebRequest.Create(src);
			
			WebResponse response = request.GetResponse();
			
			Stream stream = response.GetResponseStream();
			
			StreamReader instream = new StreamReader(stream, System.Text.Encoding.UTF8);
			
			try
			{
				page=instream.ReadToEnd();
			}
			finally
			{
				instream.Close();
				response.Close();
			}
            // Shorter pages are skipped, leaving any existing output file untouched.
            if(page.Length>10){
			if (!Directory.Exists(objDir))
				Directory.CreateDirectory(objDir);
			// The path is joined by plain concatenation, so objDir needs its own trailing
			// separator; FileMode.Create overwrites an existing file.
			FileStream stm=new FileStream(objDir+objFile,FileMode.Create,FileAccess.Write );
			StreamWriter outstm=new StreamWriter(stm,System.Text.Encoding.UTF8);
			outstm.WriteLine(page);
			outstm.Close();
            stm.Close();
			     }
		}
	}
}
