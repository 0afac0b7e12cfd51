namespace iRacingOnlineStatus.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("iRacingOnlineStatus.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Icon driver
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("driver", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap tick
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tick", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap cloud
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cloud", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap information_icon_hi
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("information_icon_hi", resourceCulture)));
            }
        }
    }
}
