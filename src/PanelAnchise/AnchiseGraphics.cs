/*
 * Keeps the program's shared colours and fonts as static readonly fields and applies them to
 * WinForms controls through small setter methods. Every button setter goes through SetButton,
 * which makes the button flat and borderless with the bold 9-point font, so each public variant
 * only chooses a background and a text colour. The CPU and menu variants then add a hover colour
 * on top. The grid setters build on SetDefaultTable: SetDefaultTableS and SetDefaultTableCloud
 * call it first and then override fonts or the header colour, so that call has to stay first in
 * each of them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// The program's look: the colours and fonts of its style and the methods that apply them to
    /// buttons, panels, texts and grids. The sydatro_ names are those only used in that spelling.
    /// </summary>
    public static class AnchiseGraphics
    {
        /// <summary>
        /// praesidia_color_primary has the same RGB value as praesidia_font_color_dark, and
        /// praesidia_color_secondary has the same value as praesidia_font_color_title. They are
        /// separate fields, so changing one of a pair leaves the other as it is.
        /// </summary>
        public static readonly Color praesidia_color_primary = Color.FromArgb(55, 60, 74);
        public static readonly Color praesidia_color_secondary = Color.FromArgb(207, 21, 45);
        /// <summary>
        /// This light grey is used in several places: the background in SetDefaultColor, the CPU
        /// button face, the grid lines, the optional grid background and the alternating rows.
        /// </summary>
        public static readonly Color praesidia_bk_color_light = Color.FromArgb(237, 237, 238);
        /// <summary>
        /// Used both as the hover colour of CPU and menu buttons and as the selection background in
        /// grids, so a hovered button and a selected grid row look alike.
        /// </summary>
        public static readonly Color praesidia_bk_color_light_secondary = Color.FromArgb(205, 212, 228);
        public static readonly Color praesidia_btn_color_primary = Color.FromArgb(21, 56, 152);
        public static readonly Color praesidia_btn_color_secondary = Color.FromArgb(87, 94, 110);
        public static readonly Color praesidia_btn_color_selected = Color.FromArgb(99, 130, 208);
        public static readonly Color praesidia_btn_color_OK = Color.FromArgb(40, 150, 70);
        public static readonly Color praesidia_btn_color_CANCEL = Color.FromArgb(190, 40, 40);
        /// <summary>
        /// Shared by SetDefaultCloudButtonStyle and the header of SetDefaultTableCloud, so cloud
        /// buttons and cloud grids always carry the same colour.
        /// </summary>
        public static readonly Color sydatro_btn_color_cloud = Color.FromArgb(95, 140, 180);
        public static readonly Color praesidia_font_color_dark = Color.FromArgb(55, 60, 74);
        public static readonly Color praesidia_font_color_light = Color.White;
        public static readonly Color praesidia_font_color_title = Color.FromArgb(207, 21, 45);
        /// <summary>
        /// Same RGB value as praesidia_btn_color_secondary. SetDefaultTable and SetColumnEnabled
        /// both use it for headers, so a re-enabled column matches the header colour the grid
        /// started with.
        /// </summary>
        public static readonly Color praesidia_tab_header_color = Color.FromArgb(87, 94, 110);
        public static readonly Color praesidia_cell_read = Color.FromArgb(200, 235, 205);
        public static readonly Color praesidia_cell_not_read = Color.FromArgb(250, 210, 210);
        /// <summary>
        /// SetColumnEnabled gives this grey to the header cell of a disabled column.
        /// </summary>
        public static readonly Color praesidia_empty_slot = Color.FromArgb(200, 200, 200);

        /// <summary>
        /// The fonts are created once, when the class is first used, and the same instances are
        /// assigned to every control styled here. The suffixes m, l and xl stand for 9, 11 and 14
        /// points, and _b marks the bold variant.
        /// </summary>
        public static readonly Font praesidia_font_style_m = new Font("Segoe UI", 9F, FontStyle.Regular);
        public static readonly Font praesidia_font_style_m_b = new Font("Segoe UI", 9F, FontStyle.Bold);
        public static readonly Font sydatro_font_style_l = new Font("Segoe UI", 11F, FontStyle.Regular);
        public static readonly Font praesidia_font_style_l_b = new Font("Segoe UI", 11F, FontStyle.Bold);
        public static readonly Font sydatro_font_style_xl = new Font("Segoe UI", 14F, FontStyle.Regular);
        public static readonly Font praesidia_font_style_xl_b = new Font("Segoe UI", 14F, FontStyle.Bold);

        /// <summary>Background and text colour of a view, panel or list.</summary>
        public static void SetDefaultColor(Control c)
        {
            c.BackColor = praesidia_bk_color_light;
            c.ForeColor = praesidia_font_color_dark;
        }

        /// <summary>Colour of the panels and lists that hold the items of a view.</summary>
        public static void SetDefaultPanelColor(Control c)
        {
            c.BackColor = Color.White;
            c.ForeColor = praesidia_font_color_dark;
        }

        /// <summary>
        /// Sets only the font and the text colour, so the background stays whatever the parent or
        /// SetDefaultColor gave the control.
        /// </summary>
        public static void SetDefaultTextStyle(Control c)
        {
            c.Font = praesidia_font_style_m;
            c.ForeColor = praesidia_font_color_dark;
        }

        /// <summary>
        /// Unlike SetDefaultTextStyle, this also forces a white background, so the input area
        /// stands out against the light grey view.
        /// </summary>
        public static void SetDefaultTextBoxStyle(Control c)
        {
            c.Font = praesidia_font_style_m;
            c.BackColor = Color.White;
            c.ForeColor = praesidia_font_color_dark;
            // The border is changed only when the control is a TextBox. Any other control passed
            // in keeps its own border and gets only the font and the colours.
            if (c is TextBox) ((TextBox)c).BorderStyle = BorderStyle.FixedSingle;
        }

        public static void SetDefaultPrimaryButtonStyle(Button b)
        {
            SetButton(b, praesidia_btn_color_primary, praesidia_font_color_light);
        }

        /// <summary>The button of the page or choice that is shown now.</summary>
        public static void SetDefaultSelectedButtonStyle(Button b)
        {
            SetButton(b, praesidia_btn_color_selected, praesidia_font_color_light);
        }

        public static void SetDefaultSecondaryButtonStyle(Button b)
        {
            SetButton(b, praesidia_btn_color_secondary, praesidia_font_color_light);
        }

        public static void SetDefaultConfirmButtonStyle(Button b)
        {
            SetButton(b, praesidia_btn_color_OK, praesidia_font_color_light);
        }

        public static void SetDefaultCancelButtonStyle(Button b)
        {
            SetButton(b, praesidia_btn_color_CANCEL, praesidia_font_color_light);
        }

        public static void SetDefaultCloudButtonStyle(Button b)
        {
            SetButton(b, sydatro_btn_color_cloud, praesidia_font_color_light);
        }

        /// <summary>The picture buttons of a panel's CPU page.</summary>
        public static void SetDefaultCPUButtonStyle(Button b)
        {
            // MouseOverBackColor has an effect here because SetButton has already switched the
            // button to FlatStyle.Flat. The face matches the view background, so the button shows
            // up mainly on hover.
            SetButton(b, praesidia_bk_color_light, praesidia_font_color_dark);
            b.FlatAppearance.MouseOverBackColor = praesidia_bk_color_light_secondary;
        }

        /// <summary>The buttons of a menu: no background of their own.</summary>
        public static void SetDefaultMenuButtonStyle(Button b)
        {
            SetButton(b, Color.Transparent, praesidia_font_color_dark);
            b.FlatAppearance.MouseOverBackColor = praesidia_bk_color_light_secondary;
        }

        /// <summary>
        /// Flat style with a border size of 0 draws the button as a plain coloured block.
        /// UseVisualStyleBackColor is set to false so that the given BackColor is painted instead
        /// of the system theme background.
        /// </summary>
        private static void SetButton(Button b, Color back, Color fore)
        {
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.BackColor = back;
            b.ForeColor = fore;
            b.Font = praesidia_font_style_m_b;
            b.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Header, rows and selection of a grid; backgroundGrid gives the grid the light background
        /// of the views, oddRowColorEnabled colours every other row.
        /// </summary>
        public static void SetDefaultTable(DataGridView dg, bool backgroundGrid = false, bool oddRowColorEnabled = false)
        {
            // With header visual styles on, WinForms ignores ColumnHeadersDefaultCellStyle
            // colours, so this has to be false for the header colour set below to show.
            dg.EnableHeadersVisualStyles = false;
            dg.BorderStyle = BorderStyle.None;
            // For example, SetDefaultTable(dg) gives a white grid, while SetDefaultTable(dg, true)
            // gives the light grey of the views.
            dg.BackgroundColor = backgroundGrid ? praesidia_bk_color_light : Color.White;
            dg.GridColor = praesidia_bk_color_light;
            dg.ColumnHeadersDefaultCellStyle.BackColor = praesidia_tab_header_color;
            dg.ColumnHeadersDefaultCellStyle.ForeColor = praesidia_font_color_light;
            dg.ColumnHeadersDefaultCellStyle.Font = praesidia_font_style_m_b;
            dg.DefaultCellStyle.Font = praesidia_font_style_m;
            dg.DefaultCellStyle.ForeColor = praesidia_font_color_dark;
            dg.DefaultCellStyle.SelectionBackColor = praesidia_bk_color_light_secondary;
            dg.DefaultCellStyle.SelectionForeColor = praesidia_font_color_dark;
            // When the flag is false, the alternating style is left untouched rather than reset,
            // so a grid styled earlier with true keeps its striped rows.
            if (oddRowColorEnabled)
                dg.AlternatingRowsDefaultCellStyle.BackColor = praesidia_bk_color_light;
        }

        /// <summary>SetDefaultTable with the smaller text of the mixer's lists.</summary>
        public static void SetDefaultTableS(DataGridView dg, bool backgroundGrid, bool oddRowColorEnabled)
        {
            SetDefaultTable(dg, backgroundGrid, oddRowColorEnabled);
            // These 8-point fonts replace the 9-point ones SetDefaultTable has just set, which is
            // why they come after that call. A new Font pair is created on every call.
            dg.DefaultCellStyle.Font = new Font("Segoe UI", 8F, FontStyle.Regular);
            dg.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
        }

        /// <summary>SetDefaultTable for the cloud event lists.</summary>
        public static void SetDefaultTableCloud(DataGridView dg)
        {
            // Called with the defaults, so the grid is white with no alternating rows; only the
            // header background is then replaced.
            SetDefaultTable(dg);
            dg.ColumnHeadersDefaultCellStyle.BackColor = sydatro_btn_color_cloud;
        }

        /// <summary>Shows a column of the grid as in use (header colour, dark text) or greyed out.</summary>
        public static void SetColumnEnabled(DataGridViewColumn col, DataGridView dg, bool enabled)
        {
            // Setting this again lets the header colour show even on a grid that never went
            // through SetDefaultTable.
            dg.EnableHeadersVisualStyles = false;
            col.HeaderCell.Style.BackColor = enabled ? praesidia_tab_header_color : praesidia_empty_slot;
            // Only the column's default style changes. For example, enabled = false turns the
            // header grey and the text Color.Gray, and InvalidateColumn then repaints just that
            // column.
            col.DefaultCellStyle.ForeColor = enabled ? praesidia_font_color_dark : Color.Gray;
            dg.InvalidateColumn(col.Index);
        }
    }
}
