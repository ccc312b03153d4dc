/*
 * Edits settings shared by a set of zones at once. The controls start at zero, a snapshot of them
 * is taken, and when the control's handle is destroyed each changed value is copied into every
 * zone listed in list. A value counts as changed when it differs from the snapshot or when a
 * change handler has colored its control red. The zones written belong to the node at _A[1] in the
 * cluster at _A[0] of the global RAM structure. The caller must fill list before the handle goes
 * away; with an empty list nothing is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public class ucMultiZone : UserControl
    {
        public int _tipoCline = 0;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int indiceCommonline = -1;
        public FormMain _Main;
        /// <summary>
        /// _A[0] picks the cluster and _A[1] the node inside it whenever zones are written back.
        /// </summary>
        public int[] _A;
        public int MultiProgram = 0;
        public int tipo = 0;
        /// <summary>
        /// Zone indexes to update; every write in ConfrontaZone loops over this list.
        /// </summary>
        public System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Snapshot of the control values taken right after they are reset, used as the baseline
        /// for change detection.
        /// </summary>
        AnchiseGeneral.T_ZonaPrg _Inizio = new AnchiseGeneral.T_ZonaPrg();
        AnchiseGeneral.T_ZonaPrg _Fine = new AnchiseGeneral.T_ZonaPrg();
        public bool NoLoad = false;
        /// <summary>
        /// When false, destroying the handle skips ConfrontaZone and every edit is discarded.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Order matters: the controls must exist before labels and values are set, and the
        /// snapshot is taken only after the reset to zero, so the baseline holds zeros.
        /// </summary>
        public ucMultiZone(int[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int tipoCline, FormMain Main)
        {
            InitializeComponent();
            _Main = Main;
            MultiProgram = _Main.MultiProgram;
            _A = A;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _tipoCline = tipoCline;
            ImpostaLingua();
            structToZone();
            UnaZonaToStruct();

        }
        void ImpostaLingua()
        {
            lblPreAlarmTime.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 101, true);
            lblRecognizeTime.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 102, true);
            lblTwoPrealarmForceAlarm.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 103, true);
            lblCorrelationTypeB.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 105, true);
            lblNo.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 130, true);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Edits reach the shared structure only here, when the window handle is destroyed, and
            // ConfrontaZone runs before the base handler does.
            if (AggiornaStruttura) ConfrontaZone();
            base.OnHandleDestroyed(e);
        }
        public void structToZone()
        {
            // Every field is put at zero and no radio button is checked, so the snapshot taken
            // next starts from zeros and cleared bits.
            nudPreAlarmTime.Text = Convert.ToString(0);
            nudRecognizeTime.Text = Convert.ToString(0);
            rdbTwoPrealarmForceAlarm.Checked = false;
            rdbCorrelationTypeB.Checked = false;
            nudBypassZone.Value = 0;
            nudClearAir.Value = 0;
        }
        public void UnaZonaToStruct()
        {
            // Convert.ToUInt16 stays in range because both time boxes stop at 600.
            _Inizio.PreAlarmTime = Convert.ToUInt16(nudPreAlarmTime.Value);
            _Inizio.RecognizeTime = Convert.ToUInt16(nudRecognizeTime.Value);
            _Inizio.Flags.TwoPrealarmForceAlarm = AnchiseFunction.SetBit(_Inizio.Flags.TwoPrealarmForceAlarm, 0, rdbTwoPrealarmForceAlarm.Checked);
            _Inizio.Flags.CorrelationTypeB = AnchiseFunction.SetBit(_Inizio.Flags.CorrelationTypeB, 0, rdbCorrelationTypeB.Checked);
            _Inizio.BypassZone = Convert.ToByte(nudBypassZone.Value);
            _Inizio.ClearAir = Convert.ToByte(nudClearAir.Value);
        }
        void ConfrontaZone()
        {
            // A field is written when its value differs from the snapshot or its box is red. Red
            // also catches edits that end at the starting value. For example, PreAlarmTime moved
            // from 0 to 45 and back to 0 stays red, so 0 is written to every listed zone.
            if (_Inizio.PreAlarmTime != Convert.ToUInt16(nudPreAlarmTime.Value) || nudPreAlarmTime.BackColor == Color.Red)
            {
                foreach (var j in list)
                {
                    // With list {2, 5} and a value of 30, Zone[2] and Zone[5] of the selected node
                    // both get 30.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].PreAlarmTime = Convert.ToUInt16(nudPreAlarmTime.Value);
                }
            }
            if (_Inizio.RecognizeTime != Convert.ToUInt16(nudRecognizeTime.Value) || nudRecognizeTime.BackColor == Color.Red)
            {
                foreach (var j in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].RecognizeTime = Convert.ToUInt16(nudRecognizeTime.Value);
                }
            }
            // The two correlation flags are written in every selected zone only when a radio
            // button was touched, and only bit 0 of each flag byte changes. With rdbNo selected,
            // both radio buttons are unchecked, so both bits become 0.
            if (rdbTwoPrealarmForceAlarm.BackColor == Color.Red || rdbCorrelationTypeB.BackColor == Color.Red || rdbNo.BackColor == Color.Red)
            {
                foreach (var j in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].Flags.TwoPrealarmForceAlarm = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].Flags.TwoPrealarmForceAlarm, 0, rdbTwoPrealarmForceAlarm.Checked);
                }
                foreach (var j in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].Flags.CorrelationTypeB = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].Flags.CorrelationTypeB, 0, rdbCorrelationTypeB.Checked);
                }
            }
            // ClearAir and BypassZone follow the same rule, and their box maxima of 3 and 60 keep
            // Convert.ToByte in range.
            if (_Inizio.ClearAir != Convert.ToByte(nudClearAir.Value) || nudClearAir.BackColor == Color.Red)
            {
                foreach (var j in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].ClearAir = Convert.ToByte(nudClearAir.Value);
                }
            }
            if (_Inizio.BypassZone != Convert.ToByte(nudBypassZone.Value) || nudBypassZone.BackColor == Color.Red)
            {
                foreach (var j in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].BypassZone = Convert.ToByte(nudBypassZone.Value);
                }
            }
        }
        private void txtPreAlarmTime_TextChanged(object sender, EventArgs e)
        {
            // Colors whichever control raised the event red, like the other change handlers.
            Control c = (Control)(sender);
            c.BackColor = Color.Red;
        }

        private void ucMultiZone_Load(object sender, EventArgs e)
        {
            // Only these two boxes are reset to white on load. ClearAir, BypassZone and the radio
            // buttons keep their current color, so a red one there still counts as changed.
            nudPreAlarmTime.BackColor = Color.White;
            nudRecognizeTime.BackColor = Color.White;
        }

        /// <summary>
        /// Shared ValueChanged handler for all four numeric boxes; the red color is what
        /// ConfrontaZone reads as an edit.
        /// </summary>
        private void nudPreAlarmTime_ValueChanged(object sender, EventArgs e)
        {
            Control c = (Control)(sender);
            c.BackColor = Color.Red;
        }

        /// <summary>
        /// This handler is shared by all three radio buttons, so each change colors the sender red.
        /// The flags are written only when one of the radio buttons is red.
        /// </summary>
        private void rdb1_CheckedChanged(object sender, EventArgs e)
        {
            Control c = (Control)(sender);
            c.BackColor = Color.Red;
        }
        #region"Designer"
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call rather than during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCorrelationTypeB = new System.Windows.Forms.Label();
            this.lblTwoPrealarmForceAlarm = new System.Windows.Forms.Label();
            this.lblRecognizeTime = new System.Windows.Forms.Label();
            this.lblPreAlarmTime = new System.Windows.Forms.Label();
            this.nudRecognizeTime = new System.Windows.Forms.NumericUpDown();
            this.nudPreAlarmTime = new System.Windows.Forms.NumericUpDown();
            this.rdbTwoPrealarmForceAlarm = new System.Windows.Forms.RadioButton();
            this.rdbCorrelationTypeB = new System.Windows.Forms.RadioButton();
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.lblNo = new System.Windows.Forms.Label();
            this.nudClearAir = new System.Windows.Forms.NumericUpDown();
            this.nudBypassZone = new System.Windows.Forms.NumericUpDown();
            this.lblClearAir = new System.Windows.Forms.Label();
            this.lblBypassZone = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecognizeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreAlarmTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClearAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBypassZone)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCorrelationTypeB
            // 
            this.lblCorrelationTypeB.AutoSize = true;
            this.lblCorrelationTypeB.ForeColor = System.Drawing.Color.White;
            this.lblCorrelationTypeB.Location = new System.Drawing.Point(57, 210);
            this.lblCorrelationTypeB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrelationTypeB.Name = "lblCorrelationTypeB";
            this.lblCorrelationTypeB.Size = new System.Drawing.Size(112, 17);
            this.lblCorrelationTypeB.TabIndex = 59;
            this.lblCorrelationTypeB.Text = "_CorrelationTypeB";
            // 
            // lblTwoPrealarmForceAlarm
            // 
            this.lblTwoPrealarmForceAlarm.AutoSize = true;
            this.lblTwoPrealarmForceAlarm.ForeColor = System.Drawing.Color.White;
            this.lblTwoPrealarmForceAlarm.Location = new System.Drawing.Point(57, 175);
            this.lblTwoPrealarmForceAlarm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTwoPrealarmForceAlarm.Name = "lblTwoPrealarmForceAlarm";
            this.lblTwoPrealarmForceAlarm.Size = new System.Drawing.Size(154, 17);
            this.lblTwoPrealarmForceAlarm.TabIndex = 55;
            this.lblTwoPrealarmForceAlarm.Text = "_TwoPrealarmForceAlarm";
            // 
            // lblRecognizeTime
            // 
            this.lblRecognizeTime.AutoSize = true;
            this.lblRecognizeTime.ForeColor = System.Drawing.Color.White;
            this.lblRecognizeTime.Location = new System.Drawing.Point(13, 101);
            this.lblRecognizeTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecognizeTime.Name = "lblRecognizeTime";
            this.lblRecognizeTime.Size = new System.Drawing.Size(101, 17);
            this.lblRecognizeTime.TabIndex = 53;
            this.lblRecognizeTime.Text = "_RecognizeTime";
            // 
            // lblPreAlarmTime
            // 
            this.lblPreAlarmTime.AutoSize = true;
            this.lblPreAlarmTime.ForeColor = System.Drawing.Color.White;
            this.lblPreAlarmTime.Location = new System.Drawing.Point(13, 31);
            this.lblPreAlarmTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPreAlarmTime.Name = "lblPreAlarmTime";
            this.lblPreAlarmTime.Size = new System.Drawing.Size(94, 17);
            this.lblPreAlarmTime.TabIndex = 51;
            this.lblPreAlarmTime.Text = "_PreAlarmTime";
            // 
            // nudRecognizeTime
            // 
            this.nudRecognizeTime.Location = new System.Drawing.Point(17, 121);
            this.nudRecognizeTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudRecognizeTime.Name = "nudRecognizeTime";
            this.nudRecognizeTime.Size = new System.Drawing.Size(120, 25);
            this.nudRecognizeTime.TabIndex = 62;
            this.nudRecognizeTime.ValueChanged += new System.EventHandler(this.nudPreAlarmTime_ValueChanged);
            // 
            // nudPreAlarmTime
            // 
            this.nudPreAlarmTime.Location = new System.Drawing.Point(17, 51);
            this.nudPreAlarmTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudPreAlarmTime.Name = "nudPreAlarmTime";
            this.nudPreAlarmTime.Size = new System.Drawing.Size(120, 25);
            this.nudPreAlarmTime.TabIndex = 61;
            this.nudPreAlarmTime.ValueChanged += new System.EventHandler(this.nudPreAlarmTime_ValueChanged);
            // 
            // rdbTwoPrealarmForceAlarm
            // 
            this.rdbTwoPrealarmForceAlarm.AutoSize = true;
            this.rdbTwoPrealarmForceAlarm.Location = new System.Drawing.Point(17, 177);
            this.rdbTwoPrealarmForceAlarm.Name = "rdbTwoPrealarmForceAlarm";
            this.rdbTwoPrealarmForceAlarm.Size = new System.Drawing.Size(14, 13);
            this.rdbTwoPrealarmForceAlarm.TabIndex = 63;
            this.rdbTwoPrealarmForceAlarm.TabStop = true;
            this.rdbTwoPrealarmForceAlarm.UseVisualStyleBackColor = true;
            this.rdbTwoPrealarmForceAlarm.CheckedChanged += new System.EventHandler(this.rdb1_CheckedChanged);
            // 
            // rdbCorrelationTypeB
            // 
            this.rdbCorrelationTypeB.AutoSize = true;
            this.rdbCorrelationTypeB.Location = new System.Drawing.Point(17, 212);
            this.rdbCorrelationTypeB.Name = "rdbCorrelationTypeB";
            this.rdbCorrelationTypeB.Size = new System.Drawing.Size(14, 13);
            this.rdbCorrelationTypeB.TabIndex = 64;
            this.rdbCorrelationTypeB.TabStop = true;
            this.rdbCorrelationTypeB.UseVisualStyleBackColor = true;
            this.rdbCorrelationTypeB.CheckedChanged += new System.EventHandler(this.rdb1_CheckedChanged);
            // 
            // rdbNo
            // 
            this.rdbNo.AutoSize = true;
            this.rdbNo.Location = new System.Drawing.Point(18, 246);
            this.rdbNo.Name = "rdbNo";
            this.rdbNo.Size = new System.Drawing.Size(14, 13);
            this.rdbNo.TabIndex = 177;
            this.rdbNo.TabStop = true;
            this.rdbNo.UseVisualStyleBackColor = true;
            this.rdbNo.CheckedChanged += new System.EventHandler(this.rdb1_CheckedChanged);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.ForeColor = System.Drawing.Color.White;
            this.lblNo.Location = new System.Drawing.Point(57, 242);
            this.lblNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(102, 17);
            this.lblNo.TabIndex = 176;
            this.lblNo.Text = "_NO Correlation";
            // 
            // nudClearAir
            // 
            this.nudClearAir.Location = new System.Drawing.Point(19, 354);
            this.nudClearAir.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudClearAir.Name = "nudClearAir";
            this.nudClearAir.Size = new System.Drawing.Size(120, 25);
            this.nudClearAir.TabIndex = 183;
            this.nudClearAir.ValueChanged += new System.EventHandler(this.nudPreAlarmTime_ValueChanged);
            // 
            // nudBypassZone
            // 
            this.nudBypassZone.Location = new System.Drawing.Point(18, 299);
            this.nudBypassZone.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudBypassZone.Name = "nudBypassZone";
            this.nudBypassZone.Size = new System.Drawing.Size(120, 25);
            this.nudBypassZone.TabIndex = 182;
            this.nudBypassZone.ValueChanged += new System.EventHandler(this.nudPreAlarmTime_ValueChanged);
            // 
            // lblClearAir
            // 
            this.lblClearAir.AutoSize = true;
            this.lblClearAir.ForeColor = System.Drawing.Color.White;
            this.lblClearAir.Location = new System.Drawing.Point(14, 330);
            this.lblClearAir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClearAir.Name = "lblClearAir";
            this.lblClearAir.Size = new System.Drawing.Size(59, 17);
            this.lblClearAir.TabIndex = 181;
            this.lblClearAir.Text = "_ClearAir";
            // 
            // lblBypassZone
            // 
            this.lblBypassZone.AutoSize = true;
            this.lblBypassZone.ForeColor = System.Drawing.Color.White;
            this.lblBypassZone.Location = new System.Drawing.Point(13, 275);
            this.lblBypassZone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBypassZone.Name = "lblBypassZone";
            this.lblBypassZone.Size = new System.Drawing.Size(82, 17);
            this.lblBypassZone.TabIndex = 180;
            this.lblBypassZone.Text = "_BypassZone";
            // 
            // ucMultiZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.nudClearAir);
            this.Controls.Add(this.nudBypassZone);
            this.Controls.Add(this.lblClearAir);
            this.Controls.Add(this.lblBypassZone);
            this.Controls.Add(this.rdbNo);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.rdbCorrelationTypeB);
            this.Controls.Add(this.rdbTwoPrealarmForceAlarm);
            this.Controls.Add(this.nudRecognizeTime);
            this.Controls.Add(this.nudPreAlarmTime);
            this.Controls.Add(this.lblCorrelationTypeB);
            this.Controls.Add(this.lblTwoPrealarmForceAlarm);
            this.Controls.Add(this.lblRecognizeTime);
            this.Controls.Add(this.lblPreAlarmTime);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucMultiZone";
            this.Size = new System.Drawing.Size(324, 473);
            this.Load += new System.EventHandler(this.ucMultiZone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRecognizeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreAlarmTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClearAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBypassZone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        private System.Windows.Forms.Label lblCorrelationTypeB;
        private System.Windows.Forms.Label lblTwoPrealarmForceAlarm;
        private System.Windows.Forms.Label lblRecognizeTime;
        private System.Windows.Forms.Label lblPreAlarmTime;
        private System.Windows.Forms.NumericUpDown nudRecognizeTime;
        private System.Windows.Forms.NumericUpDown nudPreAlarmTime;
        private System.Windows.Forms.RadioButton rdbTwoPrealarmForceAlarm;
        private System.Windows.Forms.RadioButton rdbCorrelationTypeB;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.Label lblNo;
        /// <summary>
        /// ClearAir accepts 0 to 3 and BypassZone accepts 0 to 60, as set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudClearAir;
        private System.Windows.Forms.NumericUpDown nudBypassZone;
        private System.Windows.Forms.Label lblClearAir;
        private System.Windows.Forms.Label lblBypassZone;
        #endregion
        #endregion
    }
}
