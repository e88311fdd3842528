using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace utils
{
	public class code : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public code()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		public static string encode(string i)
		{
			StringBuilder result = new StringBuilder();
			char[] array = i.ToCharArray();
			for(int x=0;x<array.Length;x++)
			{
				// The XOR yields an int, so each char is appended as its code XOR index*4 in
				// decimal, plus ';'. "AB" gives "65;70;".
				result.Append(array[x] ^ (x << 2));
				result.Append(";");
			}
			return result.ToString();
		}
		public static string decode(string i)
		{
			StringBuilder result = new StringBuilder();
			string[] array = i.Split( new Char [] {';'} );
			// The trailing ';' leaves an empty last element, which is skipped. Input must follow
			// encode's format or Parse throws.
			for(int x=0;x<array.Length-1;x++)
			{
				result.Append((char)(Int32.Parse(array[x]) ^ (x << 2)));
			}
			return result.ToString();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
