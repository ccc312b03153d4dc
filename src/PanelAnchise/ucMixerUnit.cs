/*
 * Builds a narrow 49 by 338 mixer strip with three 35-pixel knobs stacked at the top (y 6, 53 and
 * 109), a fader below at x 3, and a thin level meter beside the fader at x 29. InitializeComponent
 * creates, sizes and places every child control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Summary description for ucMixerUnit
    /// </summary>
    public class ucMixerUnit : UserControl
    {
        private AVFader.AVFader avFader1;
        /// <summary>
        /// The middle of the three knobs. All three use a 0 to 100 range, with small steps of 5 and
        /// large steps of 20.
        /// </summary>
        private KnobControl.KnobControl nudLevelTriggered;
        private Gary.Perkin.UserControls.vuMeterLED vuMeterLED4;
        private KnobControl.KnobControl knobControl1;
        private KnobControl.KnobControl knobControl2;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ucMixerUnit()
        {
            // Creates the fader, knobs and meter, which stay null until this call returns.
            InitializeComponent();
        }


        /// <summary>
        /// InitializeComponent attaches this handler to Load.
        /// </summary>
        private void ucMixerUnit_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent subscribes this to the fader's ValueChanged event.
        /// </summary>
        private void avFader1_ValueChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here; the check keeps
            // Dispose from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes the child controls added to Controls.
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.avFader1 = new AVFader.AVFader();
            this.nudLevelTriggered = new KnobControl.KnobControl();
            this.vuMeterLED4 = new Gary.Perkin.UserControls.vuMeterLED();
            this.knobControl1 = new KnobControl.KnobControl();
            this.knobControl2 = new KnobControl.KnobControl();
            this.SuspendLayout();
            // 
            // avFader1
            // 
            this.avFader1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.avFader1.Location = new System.Drawing.Point(3, 146);
            this.avFader1.Name = "avFader1";
            this.avFader1.Size = new System.Drawing.Size(24, 177);
            this.avFader1.TabIndex = 0;
            this.avFader1.TickColor = System.Drawing.Color.DarkGray;
            this.avFader1.TickFrequency = 10;
            this.avFader1.ValueChanged += new System.EventHandler(this.avFader1_ValueChanged);
            // 
            // nudLevelTriggered
            // 
            this.nudLevelTriggered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudLevelTriggered.ForeColor = System.Drawing.Color.Black;
            this.nudLevelTriggered.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudLevelTriggered.LargeChange = 20;
            this.nudLevelTriggered.Location = new System.Drawing.Point(4, 53);
            this.nudLevelTriggered.Margin = new System.Windows.Forms.Padding(0);
            this.nudLevelTriggered.Maximum = 100;
            this.nudLevelTriggered.Minimum = 0;
            this.nudLevelTriggered.Name = "nudLevelTriggered";
            this.nudLevelTriggered.ShowLargeScale = true;
            this.nudLevelTriggered.ShowSmallScale = false;
            this.nudLevelTriggered.Size = new System.Drawing.Size(35, 35);
            this.nudLevelTriggered.SmallChange = 5;
            this.nudLevelTriggered.TabIndex = 200;
            this.nudLevelTriggered.Value = 0;
            // 
            // vuMeterLED4
            // 
            this.vuMeterLED4.Location = new System.Drawing.Point(29, 159);
            this.vuMeterLED4.Name = "vuMeterLED4";
            this.vuMeterLED4.Size = new System.Drawing.Size(10, 156);
            this.vuMeterLED4.TabIndex = 204;
            this.vuMeterLED4.Volume = 0;
            // 
            // knobControl1
            // 
            this.knobControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.knobControl1.ForeColor = System.Drawing.Color.Black;
            this.knobControl1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.knobControl1.LargeChange = 20;
            this.knobControl1.Location = new System.Drawing.Point(3, 109);
            this.knobControl1.Margin = new System.Windows.Forms.Padding(0);
            this.knobControl1.Maximum = 100;
            this.knobControl1.Minimum = 0;
            this.knobControl1.Name = "knobControl1";
            this.knobControl1.ShowLargeScale = true;
            this.knobControl1.ShowSmallScale = false;
            this.knobControl1.Size = new System.Drawing.Size(35, 35);
            this.knobControl1.SmallChange = 5;
            this.knobControl1.TabIndex = 205;
            this.knobControl1.Value = 0;
            // 
            // knobControl2
            // 
            this.knobControl2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.knobControl2.ForeColor = System.Drawing.Color.Black;
            this.knobControl2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.knobControl2.LargeChange = 20;
            this.knobControl2.Location = new System.Drawing.Point(4, 6);
            this.knobControl2.Margin = new System.Windows.Forms.Padding(0);
            this.knobControl2.Maximum = 100;
            this.knobControl2.Minimum = 0;
            this.knobControl2.Name = "knobControl2";
            this.knobControl2.ShowLargeScale = true;
            this.knobControl2.ShowSmallScale = false;
            this.knobControl2.Size = new System.Drawing.Size(35, 35);
            this.knobControl2.SmallChange = 5;
            this.knobControl2.TabIndex = 206;
            this.knobControl2.Value = 0;
            // 
            // ucMixerUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.knobControl2);
            this.Controls.Add(this.knobControl1);
            this.Controls.Add(this.vuMeterLED4);
            this.Controls.Add(this.nudLevelTriggered);
            this.Controls.Add(this.avFader1);
            this.Name = "ucMixerUnit";
            this.Size = new System.Drawing.Size(49, 338);
            this.Load += new System.EventHandler(this.ucMixerUnit_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
