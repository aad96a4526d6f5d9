namespace autorun.Properties
{
	/// <summary>
	/// The images of the form, read from Properties/Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("autorun.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap br
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("br")));
			}
		}

		internal static System.Drawing.Bitmap cn
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cn")));
			}
		}

		internal static System.Drawing.Bitmap de
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("de")));
			}
		}

		internal static System.Drawing.Bitmap es
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("es")));
			}
		}

		internal static System.Drawing.Bitmap fr
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("fr")));
			}
		}

		internal static System.Drawing.Bitmap gb
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gb")));
			}
		}

		internal static System.Drawing.Bitmap it
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("it")));
			}
		}

		internal static System.Drawing.Bitmap ru
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ru")));
			}
		}

		internal static System.Drawing.Bitmap zenbetec_top_blue_gradient_full
		{
			get
			{
				return ((System.Drawing.Bitmap)(ResourceManager.GetObject("zenbetec_top_blue_gradient_full")));
			}
		}
	}
}
