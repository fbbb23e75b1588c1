// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no package registry here serves.
// Each control is the matching Windows Forms control underneath, with only the members that
// the program's designer code sets; what is set as Values.Text (and ExtraText) is the text shown.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBackStyle
    {
        GridBackgroundList = 19,
        ButtonCommand = 20,
        PanelClient = 28,
    }

    public enum LabelStyle { NormalControl, NormalPanel, BoldControl, BoldPanel, ItalicControl, ItalicPanel }

    public enum VisualOrientation { Top, Bottom, Left, Right }

    public class KryptonForm : Form
    {
    }

    public class KryptonManager : Component
    {
        public KryptonManager()
        {
        }

        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }
    }

    public class PaletteContent
    {
        private readonly Control _owner;

        public PaletteContent(Control owner)
        {
            _owner = owner;
        }

        public Font Font
        {
            get { return _owner.Font; }
            set { _owner.Font = value; }
        }
    }

    public class PaletteState
    {
        public PaletteState(Control owner)
        {
            LongText = new PaletteContent(owner);
        }

        public PaletteBackStyle BackStyle { get; set; }
        public PaletteContent LongText { get; private set; }
    }

    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Text, extra text and image of a Krypton control, shown by the control underneath.</summary>
    public class ContentValues
    {
        private readonly Control _owner;
        private string _text = string.Empty;
        private string _extraText = string.Empty;
        private Image _image;

        public ContentValues(Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Show(); }
        }

        public string ExtraText
        {
            get { return _extraText; }
            set { _extraText = value ?? string.Empty; Show(); }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (_owner is ButtonBase button)
                    button.Image = value;
            }
        }

        public ImageStates ImageStates { get; } = new ImageStates();

        private void Show()
        {
            _owner.Text = (_text + " " + _extraText).Trim();
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonButton : Button, ISupportInitialize
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonLabel : Label, ISupportInitialize
    {
        public KryptonLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new ContentValues(this);
            StateCommon = new PaletteState(this);
        }

        public LabelStyle LabelStyle { get; set; }
        public ContentValues Values { get; private set; }
        public PaletteState StateCommon { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonCheckBox : CheckBox, ISupportInitialize
    {
        private VisualOrientation _checkPosition = VisualOrientation.Left;

        public KryptonCheckBox()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new ContentValues(this);
        }

        public LabelStyle LabelStyle { get; set; }
        public ContentValues Values { get; private set; }

        public VisualOrientation CheckPosition
        {
            get { return _checkPosition; }
            set
            {
                _checkPosition = value;
                CheckAlign = value == VisualOrientation.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                TextAlign = value == VisualOrientation.Right ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Panel = new KryptonGroupPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }

        public PaletteBackStyle GroupBackStyle { get; set; }
        public KryptonGroupPanel Panel { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            StateCommon = new PaletteState(this);
        }

        public PaletteState StateCommon { get; private set; }
    }
}
