namespace update.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCode]
	internal class Resources
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (global::update.Properties.Resources.resourceMan == null)
				{
					global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("update.Properties.Resources", typeof(global::update.Properties.Resources).Assembly);
					global::update.Properties.Resources.resourceMan = resourceManager;
				}
				return global::update.Properties.Resources.resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return global::update.Properties.Resources.resourceCulture;
			}
			set
			{
				global::update.Properties.Resources.resourceCulture = value;
			}
		}

		internal Resources()
		{
		}

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;
	}
}
