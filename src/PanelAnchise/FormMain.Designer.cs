using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Controls created by InitializeComponent (FormMain.Layout.Designer.cs). The dock, the breadcrumb
        /// root and the read/write progress pair are used by the views, so they are public.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ImageList imgButton;
        private ToolTip ttMenuButton;
        private Panel panelMainTitle;
        public Panel panelMainDock;
        private Panel panel1;
        private Panel panelLeft;
        private Panel panelTitle;
        private Panel panelButtonMenu;
        private Button btnManual;
        private Label lblDayCheck;
        private Panel pnlBreadcrumb;
        private FlowLayoutPanel flpBreadcrumb;
        public LinkLabel lblLocation;
        private Button btn0;
        private Button btn1;
        private Button btn2;
        private Button btn3;
        private Button btn4;
        private Button btn5;
        private Button btn6;
        private Button btn7;
        private Button btn8;
        private Button btn9;
        private Button btn10;
        private Button btn11;
        private PictureBox imgLogoPraesidia;
        private TableLayoutPanel tbRW;
        public Label lblReW;
        public MetroFramework.Controls.MetroProgressBar pbbReW;
        private Panel panel3;
        private Button btnIndietro;
        private TableLayoutPanel tbInfo;
        private Panel pnlLogin;
        private Button btnLogin;
        private Label lblUserName;
        private Label lblFirmaRom;
        private Label lblTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
