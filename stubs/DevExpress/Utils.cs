// Stand-in for DevExpress.Utils (DevExpress is not available here): the appearance settings the
// editors share, the horizontal alignment enum, BehaviorManager and the SvgImage type.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Horizontal text alignment (the form uses Center).</summary>
    public enum HorzAlignment
    {
        Center = 2
    }

    /// <summary>
    /// Look settings of an editor. A setting takes effect only while its Options flag is true
    /// (Font needs Options.UseFont, TextOptions need Options.UseTextOptions). Changed is raised
    /// whenever any of them changes, so the owning control can apply them.
    /// </summary>
    public class AppearanceObject
    {
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        public Font Font
        {
            set { font = value; OnChanged(); }
        }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }

        internal void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Sets control.Font from Font while UseFont is on.</summary>
        internal void ApplyFont(Control control)
        {
            if (Options.UseFont && font != null && !Equals(control.Font, font)) control.Font = font;
        }
    }

    /// <summary>Which of the appearance settings are in use.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont;
        private bool useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; owner.OnChanged(); }
        }

        public bool UseTextOptions
        {
            get { return useTextOptions; }
            set { useTextOptions = value; owner.OnChanged(); }
        }
    }

    /// <summary>Text layout settings of an appearance.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; owner.OnChanged(); }
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Holds behaviours attached to controls; none are attached by this program.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture. Only the type exists: images are stored by the controls, not drawn.</summary>
    public class SvgImage
    {
    }
}
