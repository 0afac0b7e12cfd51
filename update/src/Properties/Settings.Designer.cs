using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace update.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		public static global::update.Properties.Settings Default
		{
			get
			{
				return global::update.Properties.Settings.defaultInstance;
			}
		}

		public Settings()
		{
		}

		private static global::update.Properties.Settings defaultInstance = (global::update.Properties.Settings)global::System.Configuration.SettingsBase.Synchronized(new global::update.Properties.Settings());
	}
}
