/*
 * Handles tab switching and action editing for the extinguishing control. Each tab button carries
 * a string tag that btnSwitchTab_Click passes to SwitchToPanel, which shows that tab's panel and
 * its add/delete buttons. Each action button carries a numeric tag from 1 to 4 that picks one of
 * four action combo boxes. The combo's selected value seeds a modal FormDialogAction. After the
 * dialog, the combo is either reset to its first entry or refilled and set to the action index the
 * dialog returns. Event handlers catch exceptions and log only the message.
 */
using System;
using System.Windows.Forms;
using NLog;
using static PanelAnchise.AnchiseGeneral;
using static PanelAnchise.AnchiseGraphics;


namespace PanelAnchise
{
    public partial class ucEstinzione : UserControl
    {

        #region Metodi
        private void SwitchToPanel(string type)
        {
            // Hide every add/delete button and reset every tab style first, so only the chosen
            // case turns its own controls back on.
            btnAdd.Visible = false;
            btnDel.Visible = false;
            btnAddPoint.Visible = false;
            btnDelPoint.Visible = false;

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnZoneTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnPointTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnGroupTab);

            // An unmatched type leaves all four tab buttons in the primary style and the panel
            // visibility as it was.
            switch (type)
            {
                //Fronte
                case "_front":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnFrontTab);
                    pnlFront.Visible = true;
                    pnlZone.Visible = false;
                    pnlPoint.Visible = false;
                    pnlGroupAction.Visible = false;
                    break;
                //Zone
                case "_zone":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnZoneTab);
                    pnlFront.Visible = false;
                    pnlZone.Visible = true;
                    pnlPoint.Visible = false;
                    pnlGroupAction.Visible = false;
                    btnAdd.Visible = true;
                    btnDel.Visible = true;
                    break;
                case "_point":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnPointTab);
                    pnlFront.Visible = false;
                    pnlZone.Visible = false;
                    pnlPoint.Visible = true;
                    pnlGroupAction.Visible = false;
                    btnAddPoint.Visible = true;
                    btnDelPoint.Visible = true;
                    // The handler is called directly so the point panel refreshes from the current
                    // operand selection, just as if the user had committed it.
                    cmbOperandi_SelectionChangeCommitted(cmbOperandi, EventArgs.Empty);
                    break;
                case "_group":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnGroupTab);
                    pnlFront.Visible = false;
                    pnlZone.Visible = false;
                    pnlPoint.Visible = false;
                    pnlGroupAction.Visible = true;
                    break;
            }
        }
        #endregion

        #region Eventi
        private void btnSwitchTab_Click(Object sender, EventArgs e)
        {
            try
            {

                // A null Tag throws here, and that exception is caught and logged, so no switch
                // happens.
                Button btn = ((Button)sender);
                string nomeTipoOggetto;
                nomeTipoOggetto = btn.Tag.ToString();
                SwitchToPanel(nomeTipoOggetto);
            }
            catch (Exception Ex)
            {
                logger.Error(Ex.Message);
            }
        }

        private void btnActionOn_Click(object sender, EventArgs e)
        {
            // The -1 defaults stay when the tag is outside 1 to 4 or a conversion fails. The
            // dialog below still opens with them.
            int SelIndex = -1;
            int DatasetIndex = -1;
            try
            {
                Button btn = ((Button)sender);
                DatasetIndex = Convert.ToInt32(btn.Tag);

                switch (DatasetIndex)
                {
                    case 1:
                        SelIndex = Convert.ToInt32(cmbActionOnExt.SelectedValue);
                        break;

                    case 2:
                        SelIndex = Convert.ToInt32(cmbActionOnPreExt.SelectedValue);
                        break;

                    case 3:
                        SelIndex = Convert.ToInt32(cmbActionOnAutoExt.SelectedValue);
                        break;
                    case 4:
                        SelIndex = Convert.ToInt32(cmbActionOnManualExt.SelectedValue);
                        break;
                }
            }
            catch (Exception Ex)
            {
                logger.Error(Ex.Message);
            }

            try
            {
                // This runs even when the first block failed, so SelIndex may still be -1.
                FormDialogAction MyForm = (new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, SelIndex, _Main.ModalitaIAS));
                MyForm.ShowDialog();

                // Se annulla la creazione di una nuova azione torna alla prima voce
                if (MyForm.DialogResult == DialogResult.Cancel && (SelIndex < 0 || SelIndex >= 100))
                {
                    switch (DatasetIndex)
                    {
                        case 1:
                            cmbActionOnExt.SelectedIndex = 0;
                            break;

                        case 2:
                            cmbActionOnPreExt.SelectedIndex = 0;
                            break;

                        case 3:
                            cmbActionOnAutoExt.SelectedIndex = 0;
                            break;
                        case 4:
                            cmbActionOnManualExt.SelectedIndex = 0;
                            break;
                    }
                    return;
                }

                // Refill the combo before setting SelectedValue so the returned action is among
                // its items. The value is set as a string.
                switch (DatasetIndex)
                {
                    case 1:
                        RiempiAzione(ref cmbActionOnExt);
                        cmbActionOnExt.SelectedValue = Convert.ToString(MyForm.IndexAction);

                        break;

                    case 2:
                        RiempiAzione(ref cmbActionOnPreExt);
                        cmbActionOnPreExt.SelectedValue = Convert.ToString(MyForm.IndexAction);
                        break;

                    case 3:
                        RiempiAzione(ref cmbActionOnAutoExt);
                        cmbActionOnAutoExt.SelectedValue = Convert.ToString(MyForm.IndexAction);
                        break;
                    case 4:
                        RiempiAzione(ref cmbActionOnManualExt);
                        cmbActionOnManualExt.SelectedValue = Convert.ToString(MyForm.IndexAction);
                        break;
                }
            }
            catch (Exception Ex)
            {
                logger.Error(Ex.Message);
            }
        }

        private void btnEditLabel_Click(object sender, EventArgs e)
        {
            // Only moves focus to the label text box; no value changes here.
            txtLabel.Focus();
        }

        private void ucEstinzione_Resize(object sender, EventArgs e)
        {
            // The grid height follows the dock panel: a 500-pixel panel gives 400, and the int
            // cast drops any fraction.
            dgZoneToExt.Height = (int)(pnlDockTab.Height * 0.8);
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not on finalization, then
            // always calls the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
