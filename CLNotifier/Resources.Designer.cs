using System.CodeDom.Compiler;

using System.Diagnostics;

using System.Drawing;

using System.Resources;

using System.ComponentModel;



namespace CLNotifier
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources
    {

        private static ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("CLNotifier.Resources", typeof(Resources).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static Bitmap application_form
        {
            get
            {
                object obj = ResourceManager.GetObject("application_form", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon application_form1
        {
            get
            {
                object obj = ResourceManager.GetObject("application_form1", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Icon asterisk_orange
        {
            get
            {
                object obj = ResourceManager.GetObject("asterisk_orange", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap asterisk_orange1
        {
            get
            {
                object obj = ResourceManager.GetObject("asterisk_orange1", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon bug
        {
            get
            {
                object obj = ResourceManager.GetObject("bug", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap bug1
        {
            get
            {
                object obj = ResourceManager.GetObject("bug1", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static string categories
        {
            get
            {
                return ResourceManager.GetString("categories", resourceCulture);
            }
        }

        internal static Icon eye
        {
            get
            {
                object obj = ResourceManager.GetObject("eye", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap eye1
        {
            get
            {
                object obj = ResourceManager.GetObject("eye1", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap globeanm
        {
            get
            {
                object obj = ResourceManager.GetObject("globeanm", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon help
        {
            get
            {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap help1
        {
            get
            {
                object obj = ResourceManager.GetObject("help1", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap mozilla_blu
        {
            get
            {
                object obj = ResourceManager.GetObject("mozilla_blu", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static string regions
        {
            get
            {
                return ResourceManager.GetString("regions", resourceCulture);
            }
        }

        internal static Bitmap save
        {
            get
            {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static string SMSCarriers
        {
            get
            {
                return ResourceManager.GetString("SMSCarriers", resourceCulture);
            }
        }

        internal static string SMSEmails
        {
            get
            {
                return ResourceManager.GetString("SMSEmails", resourceCulture);
            }
        }

        internal static Bitmap star
        {
            get
            {
                object obj = ResourceManager.GetObject("star", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon star1
        {
            get
            {
                object obj = ResourceManager.GetObject("star1", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap stop
        {
            get
            {
                object obj = ResourceManager.GetObject("stop", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon thumb_up
        {
            get
            {
                object obj = ResourceManager.GetObject("thumb_up", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap tiny_red
        {
            get
            {
                object obj = ResourceManager.GetObject("tiny_red", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon transmit_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("transmit_blue", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap transmit_blue1
        {
            get
            {
                object obj = ResourceManager.GetObject("transmit_blue1", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Icon transmit_go
        {
            get
            {
                object obj = ResourceManager.GetObject("transmit_go", resourceCulture);
                return (Icon)obj;
            }
        }

        internal static Bitmap user_comment
        {
            get
            {
                object obj = ResourceManager.GetObject("user_comment", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap x
        {
            get
            {
                object obj = ResourceManager.GetObject("x", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal Resources()
        {
        }
    }
}
