/*
 * Builds the page that starts a new solution by panel model. The constructor first stores the
 * FormMain and RAM references, then lays out the docked labels and the flow panel. It then adds
 * the model pictures through the virtual AggiungiModelli, so a subclass can list its own models
 * and still reuse AggiungiModello. The title texts are looked up through
 * StringheFunct.CercaStringa only after layout. Hovering over a picture swaps it between its
 * normal and its selected image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// New-solution page of the fire panels (the non-IAS counterpart of ucNewPanelUltra): one
    /// picture per model; a click hands the model's tag ("_MAX", "_COMPACT", "_MICRO") to
    /// FormMain.CreateNewSolution, which fills the node and opens its panel page.
    /// </summary>
    public class ucNewPanel : UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();

        private Label lblTitle = new Label();
        private Label lblSubTitle = new Label();
        protected FlowLayoutPanel flpModels = new FlowLayoutPanel();

        public ucNewPanel(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // This replaces the instance made by the field initializer, so the page reads its
            // strings from the shared data held by FormMain. Main must already carry _DatiGlobali
            // when the page is built.
            _DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();
            AggiungiModelli();
            // Same strings as ucNewPanelUltra.
            lblTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 102, true);
            lblSubTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 103, true);
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_xl_b;
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
        }

        /// <summary>
        /// Controls are added with the Fill panel first and the title last because WinForms docks
        /// from the back of the z-order. lblTitle, added last, takes the top edge, lblSubTitle goes
        /// under it, and flpModels fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 50;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblSubTitle.Dock = DockStyle.Top;
            lblSubTitle.Height = 30;
            lblSubTitle.TextAlign = ContentAlignment.MiddleCenter;
            flpModels.Dock = DockStyle.Fill;
            flpModels.Padding = new Padding(40);
            Controls.Add(flpModels);
            Controls.Add(lblSubTitle);
            Controls.Add(lblTitle);
            Name = "ucNewPanel";
            Size = new Size(900, 600);
            ResumeLayout(false);
        }

        protected virtual void AggiungiModelli()
        {
            AggiungiModello("btnNewMax", "_MAX", Properties.Resources.cabinet_previdia, Properties.Resources.cabinet_previdia_selected);
            AggiungiModello("btnNewCompact", "_COMPACT", Properties.Resources.cabinet_previdia_compact, Properties.Resources.cabinet_previdia_compact_selected);
            AggiungiModello("btnMicro", "_MICRO", Properties.Resources.cabinet_micro, Properties.Resources.cabinet_micro_select);
        }

        protected void AggiungiModello(string name, string tag, Image image, Image imageSelected)
        {
            PictureBox pct = new PictureBox();
            pct.Name = name;
            pct.Tag = tag;
            pct.Image = image;
            pct.Size = new Size(220, 300);
            pct.SizeMode = PictureBoxSizeMode.Zoom;
            pct.Cursor = Cursors.Hand;
            pct.Click += new EventHandler(btnNew_Click);
            // Each handler captures the pct, image and imageSelected of its own call, so every
            // picture swaps only its own pair. Leaving a picture always restores the image given
            // here.
            pct.MouseEnter += (s, e) => pct.Image = imageSelected;
            pct.MouseLeave += (s, e) => pct.Image = image;
            flpModels.Controls.Add(pct);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            _Main.CreateNewSolution(((PictureBox)sender).Tag.ToString());
        }
    }
}
