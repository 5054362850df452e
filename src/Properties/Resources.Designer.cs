namespace GH360.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx (blank 16x16 placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GH360.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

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

        internal static System.Drawing.Bitmap accept
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("accept", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap action_print
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("action_print", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap action_save
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("action_save", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap cancel
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap cog
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cog", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap door_in
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("door_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap folder_page
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_page", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap help
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap information
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("information", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap lightbulb
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lightbulb", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap lightning
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lightning", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap lock_closed
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_closed", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap lock_open
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_open", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap table_refresh
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("table_refresh", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap wrench
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wrench", resourceCulture)));
            }
        }
    }
}
