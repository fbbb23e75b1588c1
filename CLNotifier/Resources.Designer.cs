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
                object @object = ResourceManager.GetObject("application_form", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon application_form1
        {
            get
            {
                object @object = ResourceManager.GetObject("application_form1", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Icon asterisk_orange
        {
            get
            {
                object @object = ResourceManager.GetObject("asterisk_orange", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap asterisk_orange1
        {
            get
            {
                object @object = ResourceManager.GetObject("asterisk_orange1", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon bug
        {
            get
            {
                object @object = ResourceManager.GetObject("bug", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap bug1
        {
            get
            {
                object @object = ResourceManager.GetObject("bug1", resourceCulture);
                return (Bitmap)@object;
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
                object @object = ResourceManager.GetObject("eye", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap eye1
        {
            get
            {
                object @object = ResourceManager.GetObject("eye1", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap globeanm
        {
            get
            {
                object @object = ResourceManager.GetObject("globeanm", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon help
        {
            get
            {
                object @object = ResourceManager.GetObject("help", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap help1
        {
            get
            {
                object @object = ResourceManager.GetObject("help1", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap mozilla_blu
        {
            get
            {
                object @object = ResourceManager.GetObject("mozilla_blu", resourceCulture);
                return (Bitmap)@object;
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
                object @object = ResourceManager.GetObject("save", resourceCulture);
                return (Bitmap)@object;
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
                object @object = ResourceManager.GetObject("star", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon star1
        {
            get
            {
                object @object = ResourceManager.GetObject("star1", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap stop
        {
            get
            {
                object @object = ResourceManager.GetObject("stop", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon thumb_up
        {
            get
            {
                object @object = ResourceManager.GetObject("thumb_up", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap tiny_red
        {
            get
            {
                object @object = ResourceManager.GetObject("tiny_red", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon transmit_blue
        {
            get
            {
                object @object = ResourceManager.GetObject("transmit_blue", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap transmit_blue1
        {
            get
            {
                object @object = ResourceManager.GetObject("transmit_blue1", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Icon transmit_go
        {
            get
            {
                object @object = ResourceManager.GetObject("transmit_go", resourceCulture);
                return (Icon)@object;
            }
        }

        internal static Bitmap user_comment
        {
            get
            {
                object @object = ResourceManager.GetObject("user_comment", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap x
        {
            get
            {
                object @object = ResourceManager.GetObject("x", resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal Resources()
        {
        }
    }
}
