/*
 * Edits the electrical parameters of one loop inside the shared global RAM structure, reached
 * through the index array _A via LanCluster, Nodo, LoopModulePrg and LoopPrg. On Load,
 * StructToForm reads the loop's Type and fills dgParam through one of three RiempiParm* builders.
 * Each builder produces a three-column table of name, value and unit, and StructToForm then sets
 * the enrolment toggle and the resistance threshold. When the control's handle is destroyed and
 * AggiornaStruttura is true, FormToStruct runs the matching SetParm* writer, which reads the grid
 * rows by position in the builder's order and writes each converted value back. A warning panel
 * covers the editor until its button hides it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucElettricParam : UserControl
    {
        /// <summary>
        /// Used only as the source of _DatiGlobali in the constructor; nothing else in this control
        /// reads it.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// The instance created here is replaced by _Main._DatiGlobali in the constructor, before
        /// any string lookup reads StringheGlobali.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Every read and write of loop data in this control goes through this field, using the
        /// indices in _A.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// _A[0] selects the LanCluster, _A[1] the Nodo, _A[3] the LoopModulePrg and _A[4] the
        /// LoopPrg. _A[4] also chooses which of the module's two resistance thresholds is edited.
        /// If an index is out of range, StructToForm and FormToStruct stop at the first access,
        /// inside their catch blocks.
        /// </summary>
        public int[] _A;
        public ucCabinet[] Cabinet = new ucCabinet[4];
        /// <summary>
        /// While true, OnHandleDestroyed writes the form back into the structure. Setting it to
        /// false before the handle goes away discards the user's edits.
        /// </summary>
        public bool AggiornaStruttura = true;
        public byte CurrentHG = 0xFF;

        /// <summary>
        /// Stores the references and applies language and styling. The grid is filled later, in the
        /// Load handler, not here.
        /// </summary>
        public ucElettricParam(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Must run first, because ImpostaLingua and ImpostaGrafica set properties on controls
            // that are only created here.
            InitializeComponent();
            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            // Assigned before ImpostaLingua, which reads StringheGlobali from it.
            _DatiGlobali = this._Main._DatiGlobali;
            this.ImpostaLingua();
            this.ImpostaGrafica();
        }

        /// <summary>
        /// Replaces the designer placeholder texts of the two field labels and the advanced warning
        /// with strings looked up in StringheGlobali.
        /// </summary>
        private void ImpostaLingua()
        {
            lblEnrolled.Text = StringheFunct.CercaStringa(120, _DatiGlobali.StringheGlobali, 119, true);
            lblResistenceThreshold.Text = StringheFunct.CercaStringa(120, _DatiGlobali.StringheGlobali, 120, true);
            lblAdvancedAlert.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 116, true);
        }

        /// <summary>
        /// Applies the shared AnchiseGraphics styling to the main panel, the grid and the advanced
        /// button, then repaints the control.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dgParam, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewAdvanced);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Copies the grid, the enrolment toggle and the threshold back into the loop structure.
        /// A grid row that does not convert keeps its stored value, and the rows after it, Enrolled
        /// and the threshold are still written.
        /// </summary>
        public void FormToStruct()
        {
            // An exception that no SetParm* method catches, such as an index in _A out of range,
            // ends the whole write-back silently. The enrolment bit and the threshold after the
            // failing step then stay as they were stored.
            try
            {
                // Type must match the Type that StructToForm used to build the grid, because each
                // writer reads rows at fixed positions. A Type other than 1 to 4 writes no grid
                // values, but Enrolled and the threshold are still written below.
                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
                {
                    // Types 2 and 3 share the Apollo layout, both here and in RiempiParmApollo.
                    case 2:
                    case 3:
                        SetParmApollo(dgParam);
                        break;
                    case 1:
                        SetParmArgus(dgParam);
                        break;
                    case 4:
                        SetParmInim(dgParam);
                        break;
                }

                // Only bit 0 of LoopFlags.Enrolled follows the toggle. StructToForm reads the same
                // bit with IsBitSet.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].LoopFlags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].LoopFlags.Enrolled, 0x00, ckbEnrolled.Checked);
                // The module holds one threshold for _A[4] equal to 0 and another for 1. For any
                // other _A[4], the control's value is not stored. Convert.ToByte cannot overflow
                // here, because the designer caps nudResistenceThreshold at 255 and its minimum is
                // the default 0.
                if (_A[4] == 0)
                {
                    // This also runs when StructToForm has hidden the threshold controls, so a
                    // hidden control writes back the value it was loaded with.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].ResistenceThreshold1 = Convert.ToByte(nudResistenceThreshold.Value);
                }

                else if (_A[4] == 1)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].ResistenceThreshold2 = Convert.ToByte(nudResistenceThreshold.Value);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the 14 rows built by RiempiParmArgus back into ArgusPhy, each row into the field
        /// at the same position. j advances after every field whether or not the conversion worked,
        /// so one bad cell never shifts later rows onto the wrong fields.
        /// </summary>
        private void SetParmArgus(DataGridView dgParam)
        {
            int j = 0;
            // Cells hold strings, because the grid columns are typed String. A non-numeric or
            // negative entry throws, and that field keeps its stored value.
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TH1 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TH0 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TL1 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TL0 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.THI = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TD = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TM = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TS = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TRES = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TRESH = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            // Row 10, VP, is read as a plain integer even though the grid labels it mA, so no
            // scaling is undone. After this line j is 11, the first voltage row.
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.Vp = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;

            // This undoes the display formula: raw = (V - 27.5) / 0.225 + 140. For example, 30 V
            // gives 2.5 / 0.225 + 140 = 151.11, which rounds to 151. Shown again, 151 reads as
            // 29.975 V, so values that are not on the 0.225 V grid shift after a save. Only 27.5 +
            // (0 - 140) * 0.225 = -4 V to 27.5 + 115 * 0.225 = 53.375 V fit a byte. Outside that
            // range Convert.ToByte throws and the stored value is kept.
            double VarD;
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD - 27.5;
                VarD = VarD / 0.225;
                VarD = VarD + 140;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.VHighQuiet = Convert.ToByte(VarD);
            }
            catch (Exception) { }
            // j moves on outside the try block, so a failed conversion still leaves j on the next
            // row.
            j++;
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD - 27.5;
                VarD = VarD / 0.225;
                VarD = VarD + 140;
                // VHighAlarm uses the same offset byte mapping as VHighQuiet above.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.VHighAlarm = Convert.ToByte(VarD);
            }
            catch (Exception) { }
            j++;

            // VLow uses a plain 0.2 V step with no offset. For example, 12 V becomes 12 / 0.2 =
            // 60. Results are rounded to the nearest step, so only about 0 to 51 V (255 × 0.2)
            // fit. A result outside the byte range makes Convert.ToByte throw, and VLow keeps its
            // stored value.
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD / 0.2;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.VLow = Convert.ToByte(VarD);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Follows the same pattern as SetParmArgus over the 13 rows of RiempiParmInim, written
        /// into InimPhy. The grid row labelled TRes is the one written to TR.
        /// </summary>
        private void SetParmInim(DataGridView dgParam)
        {
            int j = 0;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TH1 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TH0 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TL1 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TL0 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.THI = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TD = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TP = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TA = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TR = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            // Row 9, VP, is read as an integer with no scaling. The three rows after it are the
            // voltages.
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.Vp = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;

            // The three voltage rows use the same conversions as in SetParmArgus: two offset-scale
            // upper voltages, then VLow on the 0.2 V step.
            double VarD;
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD - 27.5;
                VarD = VarD / 0.225;
                VarD = VarD + 140;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.VHighQuiet = Convert.ToByte(VarD);
            }
            catch (Exception) { }
            j++;
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD - 27.5;
                VarD = VarD / 0.225;
                VarD = VarD + 140;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.VHighAlarm = Convert.ToByte(VarD);
            }
            catch (Exception) { }
            j++;

            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD / 0.2;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.VLow = Convert.ToByte(VarD);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the 12 rows of RiempiParmApollo into ApolloPhy for loop types 2 and 3. Rows 0 to
        /// 8 are integers, row 9 is V2p, row 10 is VHigh on the offset voltage scale and row 11 is
        /// VLow on the 0.2 V scale.
        /// </summary>
        private void SetParmApollo(DataGridView dgParam)
        {
            int j = 0;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TI = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TP = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TN = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.T1 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.T0 = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TW = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TR = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TEX = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.Vp = Convert.ToUInt16(dgParam.Rows[j].Cells[1].Value); } catch (Exception) { } j++;
            // V2p is read as a double and rounded into a UInt16, so a decimal entry is accepted.
            // Vp above goes straight through Convert.ToUInt16 on the string instead, so a decimal
            // entry there throws and Vp keeps its stored value.
            double VarD;
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.V2p = Convert.ToUInt16(VarD);
            }
            catch (Exception) { }
            j++;
            // VHigh is the only upper-voltage field in this layout. For example, 36.5 V gives
            // (36.5 - 27.5) / 0.225 + 140 = 40 + 140 = 180.
            try
            {
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD - 27.5;
                VarD = VarD / 0.225;
                VarD = VarD + 140;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.VHigh = Convert.ToByte(VarD);
            }
            catch (Exception) { }
            j++;
            try
            {
                // For example, 10 V gives raw 50. Anything that rounds above 255, such as 51.2 V
                // giving 256, throws, and VLow is left as stored.
                VarD = Convert.ToDouble(dgParam.Rows[j].Cells[1].Value);
                VarD = VarD / 0.2;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.VLow = Convert.ToByte(VarD);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills the control from the structure in this order: loop label, the type-specific grid,
        /// the enrolment toggle and, for _A[4] of 0 or 1, the threshold. Any exception stops the
        /// remaining steps silently, so the controls after the failing step keep their designer
        /// texts or previous values.
        /// </summary>
        public void StructToForm()
        {
            try
            {
                // Replaces the designer placeholder in the header strip with the loop's own Label.
                lblLoopLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label;
                // A Type outside 1 to 4 leaves the grid unbound and empty. FormToStruct then
                // writes no grid values either, since it switches on the same Type.
                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
                {
                    case 2:
                    case 3:
                        RiempiParmApollo(ref dgParam);
                        break;
                    case 1:
                        RiempiParmArgus(ref dgParam);
                        break;
                    case 4:
                        RiempiParmInim(ref dgParam);
                        break;
                }

                // Shows bit 0 of LoopFlags.Enrolled. FormToStruct writes the toggle back into that
                // same bit.
                ckbEnrolled.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].LoopFlags.Enrolled, 0x00);
                if (_A[4] == 0)
                {
                    // A stored byte always lies within the control's 0 to 255 range, so this
                    // assignment cannot fail on range.
                    nudResistenceThreshold.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].ResistenceThreshold1);
                }
                else if (_A[4] == 1)
                {
                    nudResistenceThreshold.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].ResistenceThreshold2);
                }
                // The threshold is shown only when the node's MODELLO equals one of these two
                // strings. Otherwise both controls are hidden, and nothing in this control makes
                // them visible again.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
                    this.lblResistenceThreshold.Visible = false;
                    this.nudResistenceThreshold.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the edits back while the child controls still hold them, before the base call
        /// finishes tearing down the handle. WinForms also destroys the handle when it recreates
        /// one, so a recreation triggers a write-back too while AggiornaStruttura is true.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura) FormToStruct();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Filling on Load rather than in the constructor means public fields the owner sets after
        /// construction, such as _A, take effect before the grid is built.
        /// </summary>
        private void ucPanel_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        /// <summary>
        /// Builds a new three-column table of description, value and unit with 13 rows, in the
        /// order SetParmInim reads them. It then binds the table to the grid and locks the layout,
        /// so only the value column can be edited and rows cannot be reordered, added or removed.
        /// </summary>
        public void RiempiParmInim(ref DataGridView dg)
        {
            try
            {
                DataSet ds1 = new DataSet();
                ds1.Tables.Add();
                // All three columns are typed String, so integer and voltage rows share one value
                // column, and each number becomes text when its row is added.
                DataColumn dc0 = new DataColumn("Descrizione", Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("Valore", Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("um", Type.GetType("System.String"));

                ds1.Tables[0].Columns.Add(dc0);
                ds1.Tables[0].Columns.Add(dc2);
                ds1.Tables[0].Columns.Add(dc3);

                object[] Temp = new object[3];
                Temp[0] = "TH1";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TH1;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TH0";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TH0;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TL1";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TL1;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TL0";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TL0;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "THI";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.THI;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TD";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TD;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TP";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TP;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TA";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TA;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                // The row is shown as TRes but holds InimPhy.TR. SetParmInim writes row 8 back to
                // TR.
                Temp[0] = "TRes";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.TR;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                // VP is labelled mA but shown raw, matching the writer, which reads it back with
                // no scaling.
                Temp[0] = "VP";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.Vp;
                Temp[2] = "mA";
                ds1.Tables[0].Rows.Add(Temp);
                
                Temp = new object[3];
                Temp[0] = "VHighQuiet";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.VHighQuiet;
                // Display side of the offset voltage scale. For example, raw 180 shows as 27.5 +
                // 40 × 0.225 = 36.5 V, and raw 140 shows as 27.5 V.
                Temp[1] = 27.5 + Convert.ToDouble((Convert.ToDouble(Temp[1]) - 140) * 0.225);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VHighAlarm";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.VHighAlarm;
                Temp[1] = 27.5 + Convert.ToDouble((Convert.ToDouble(Temp[1]) - 140) * 0.225);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VLow";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].InimPhy.VLow;
                // For example, VLow raw 60 shows as 60 × 0.2 = 12 V.
                Temp[1] = Convert.ToDouble(Convert.ToDouble(Temp[1]) * 0.2);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                // Binding generates the three grid columns from the table. The index-based column
                // settings below exist only after this line.
                dg.DataSource = ds1.Tables[0];

                // Sorting is disabled because the writers map cells to fields by row index. A
                // sorted view would send each value into the wrong field.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 100;
                dg.Columns[1].Width = 50;
                dg.Columns[2].Width = 30;

                // Only column 1 stays editable, and it is the column the writers read.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[2].ReadOnly = true;
                dg.Columns[2].DefaultCellStyle.BackColor = Color.LightSteelBlue;

                // The designer already turns off AllowUserToAddRows, so together these keep the
                // row count fixed at the count the writer expects.
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // Header texts come from StringheGlobali, not from the table's column names.
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 101, true);
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 102, true);

                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                // Clears the selection that binding leaves on the grid, so no row appears selected
                // when the control opens.
                dg.ClearSelection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the table the same way as RiempiParmInim, but with 14 ArgusPhy rows in the order
        /// SetParmArgus reads them. The rows are ten timing rows in us, then VP, then two
        /// offset-scale voltages, then VLow.
        /// </summary>
        public void RiempiParmArgus(ref DataGridView dg)
        {
            try
            {
                DataSet ds1 = new DataSet();
                ds1.Tables.Add();
                DataColumn dc0 = new DataColumn("Descrizione", Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("Valore", Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("um", Type.GetType("System.String"));

                ds1.Tables[0].Columns.Add(dc0);
                ds1.Tables[0].Columns.Add(dc2);
                ds1.Tables[0].Columns.Add(dc3);

                object[] Temp = new object[3];
                Temp[0] = "TH1";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TH1;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TH0";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TH0;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TL1";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TL1;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TL0";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TL0;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "THI";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.THI;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TD";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TD;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TM";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TM;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TS";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TS;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TRES";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TRES;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TRESH";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.TRESH;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VP";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.Vp;
                Temp[2] = "mA";
                ds1.Tables[0].Rows.Add(Temp);

                Temp = new object[3];
                Temp[0] = "VHighQuiet";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.VHighQuiet;
                // For example, raw 200 shows as 27.5 + 60 × 0.225 = 41 V. SetParmArgus maps 41 V
                // back to exactly 200, so values on the 0.225 V grid survive a save unchanged.
                Temp[1] = 27.5 + Convert.ToDouble((Convert.ToDouble(Temp[1]) - 140) * 0.225);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VHighAlarm";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.VHighAlarm;
                Temp[1] = 27.5 + Convert.ToDouble((Convert.ToDouble(Temp[1]) - 140) * 0.225);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VLow";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ArgusPhy.VLow;
                // VLow is shown on the 0.2 V step, for example raw 55 as 11 V.
                Temp[1] = Convert.ToDouble(Convert.ToDouble(Temp[1]) * 0.2);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                dg.DataSource = ds1.Tables[0];

                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 100;
                dg.Columns[1].Width = 50;
                dg.Columns[2].Width = 30;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[2].ReadOnly = true;
                dg.Columns[2].DefaultCellStyle.BackColor = Color.LightSteelBlue;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 101, true);
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 102, true);

                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                dg.ClearSelection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the 12-row table for loop types 2 and 3, in the order SetParmApollo reads them.
        /// Vp and V2p are shown raw with no unit, and only VHigh and VLow are scaled to volts.
        /// </summary>
        public void RiempiParmApollo(ref DataGridView dg)
        {
            try
            {
                DataSet ds1 = new DataSet();
                ds1.Tables.Add();
                DataColumn dc0 = new DataColumn("Descrizione", Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("Valore", Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("um", Type.GetType("System.String"));

                ds1.Tables[0].Columns.Add(dc0);
                ds1.Tables[0].Columns.Add(dc2);
                ds1.Tables[0].Columns.Add(dc3);

                object[] Temp = new object[3];
                Temp[0] = "TI";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TI;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TP";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TP;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TN";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TN;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "T1";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.T1;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "T0";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.T0;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TW";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TW;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TR";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TR;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "TEX";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.TEX;
                Temp[2] = "us";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "Vp";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.Vp;
                Temp[2] = "";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "V2p";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.V2p;
                Temp[2] = "";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VHigh";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.VHigh;
                // This single VHigh row uses the same offset scale as the Argus and Inim upper
                // voltages.
                Temp[1] = 27.5 + Convert.ToDouble((Convert.ToDouble(Temp[1]) - 140) * 0.225);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                Temp = new object[3];
                Temp[0] = "VLow";
                Temp[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].ApolloPhy.VLow;
                Temp[1] = Convert.ToDouble(Convert.ToDouble(Temp[1]) * 0.2);
                Temp[2] = "V";
                ds1.Tables[0].Rows.Add(Temp);
                dg.DataSource = ds1.Tables[0];

                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 100;
                dg.Columns[1].Width = 50;
                dg.Columns[2].Width = 30;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[2].ReadOnly = true;
                dg.Columns[2].DefaultCellStyle.BackColor = Color.LightSteelBlue;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 101, true);
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(123, _DatiGlobali.StringheGlobali, 102, true);

                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                dg.ClearSelection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The designer adds pnlNetwork to pnlMain first, which puts it in front of the grid and
        /// the pictures. Hiding it reveals the editor, and nothing in this control shows it again.
        /// </summary>
        private void btnViewAdvanced_Click(object sender, EventArgs e)
        {
            pnlNetwork.Visible = false;
        }
    }
}
