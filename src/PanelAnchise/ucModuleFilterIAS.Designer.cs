namespace PanelAnchise
{
    partial class ucModuleFilterIAS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucModuleFilterIAS));
            this.imgDevice = new System.Windows.Forms.ImageList(this.components);
            this.imgType = new System.Windows.Forms.ImageList(this.components);
            this.imgModule = new System.Windows.Forms.ImageList(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.pnlFilterModule = new System.Windows.Forms.Panel();
            this.flpModule = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTitleModule = new System.Windows.Forms.Panel();
            this.lblModule = new System.Windows.Forms.Label();
            this.pnlFilterDev = new System.Windows.Forms.Panel();
            this.flpDevice = new System.Windows.Forms.FlowLayoutPanel();
            this.cbSounder = new System.Windows.Forms.CheckBox();
            this.cbCallPoint = new System.Windows.Forms.CheckBox();
            this.cbSensor = new System.Windows.Forms.CheckBox();
            this.cbOutput = new System.Windows.Forms.CheckBox();
            this.cbInputOutput = new System.Windows.Forms.CheckBox();
            this.cbInput = new System.Windows.Forms.CheckBox();
            this.cbVarius = new System.Windows.Forms.CheckBox();
            this.cbInputDev = new System.Windows.Forms.CheckBox();
            this.cbOutputDev = new System.Windows.Forms.CheckBox();
            this.cbInputNacDev = new System.Windows.Forms.CheckBox();
            this.cbNacDev = new System.Windows.Forms.CheckBox();
            this.cbZonaConvDev = new System.Windows.Forms.CheckBox();
            this.cb4_20Dev = new System.Windows.Forms.CheckBox();
            this.pnlTitleDevice = new System.Windows.Forms.Panel();
            this.lblDevice = new System.Windows.Forms.Label();
            this.pnlFilterType = new System.Windows.Forms.Panel();
            this.flpType = new System.Windows.Forms.FlowLayoutPanel();
            this.cbTypeLoopFilter = new System.Windows.Forms.CheckBox();
            this.cbTypeReleFilter = new System.Windows.Forms.CheckBox();
            this.cbType16IOFilter = new System.Windows.Forms.CheckBox();
            this.cbType4IOFilter = new System.Windows.Forms.CheckBox();
            this.cbTypePsuFilter = new System.Windows.Forms.CheckBox();
            this.cbTypeExtFilter = new System.Windows.Forms.CheckBox();
            this.cbTypePsu1000Filter = new System.Windows.Forms.CheckBox();
            this.pnlTitleType = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.pnlFilter.SuspendLayout();
            this.pnlFilterModule.SuspendLayout();
            this.pnlTitleModule.SuspendLayout();
            this.pnlFilterDev.SuspendLayout();
            this.flpDevice.SuspendLayout();
            this.pnlTitleDevice.SuspendLayout();
            this.pnlFilterType.SuspendLayout();
            this.flpType.SuspendLayout();
            this.pnlTitleType.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgDevice
            // 
            this.imgDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDevice.ImageStream")));
            this.imgDevice.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDevice.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgDevice.Images.SetKeyName(1, "3_device_callpoint.gif");
            this.imgDevice.Images.SetKeyName(2, "6_device_sounder.gif");
            this.imgDevice.Images.SetKeyName(3, "4_device_modulo_IN.gif");
            this.imgDevice.Images.SetKeyName(4, "7_device_modulo_INOUT.gif");
            this.imgDevice.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgDevice.Images.SetKeyName(6, "other.gif");
            this.imgDevice.Images.SetKeyName(7, "12_device_lampada.gif");
            this.imgDevice.Images.SetKeyName(8, "module_filter_dev_16_input.gif");
            this.imgDevice.Images.SetKeyName(9, "module_filter_dev_16_out.gif");
            this.imgDevice.Images.SetKeyName(10, "module_filter_dev_input.gif");
            this.imgDevice.Images.SetKeyName(11, "module_filter_dev_out.gif");
            this.imgDevice.Images.SetKeyName(12, "9_device_term_IN.gif");
            this.imgDevice.Images.SetKeyName(13, "8_device_micromodulo.gif");
            // 
            // imgType
            // 
            this.imgType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgType.ImageStream")));
            this.imgType.TransparentColor = System.Drawing.Color.Transparent;
            this.imgType.Images.SetKeyName(0, "device_loop.gif");
            this.imgType.Images.SetKeyName(1, "device_rele.gif");
            this.imgType.Images.SetKeyName(2, "device_16io.gif");
            this.imgType.Images.SetKeyName(3, "device_nac.gif");
            this.imgType.Images.SetKeyName(4, "device_psu.gif");
            this.imgType.Images.SetKeyName(5, "device_ext.gif");
            // 
            // imgModule
            // 
            this.imgModule.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgModule.ImageStream")));
            this.imgModule.TransparentColor = System.Drawing.Color.Transparent;
            this.imgModule.Images.SetKeyName(0, "module_filter_fm_loop.gif");
            this.imgModule.Images.SetKeyName(1, "module_filter_fm_4io.gif");
            this.imgModule.Images.SetKeyName(2, "module_filter_fm_16io.gif");
            this.imgModule.Images.SetKeyName(3, "module_filter_fm_rele.gif");
            this.imgModule.Images.SetKeyName(4, "module_filter_fm_psu.gif");
            this.imgModule.Images.SetKeyName(5, "module_filter_fm_ext.gif");
            this.imgModule.Images.SetKeyName(6, "module_filter_fm_loop_C.png");
            this.imgModule.Images.SetKeyName(7, "module_filter_fm_4io_C.png");
            this.imgModule.Images.SetKeyName(8, "module_filter_fm_rele_C.png");
            this.imgModule.Images.SetKeyName(9, "modulo_lan.png");
            this.imgModule.Images.SetKeyName(10, "module_filter_fm_rele_C.png");
            this.imgModule.Images.SetKeyName(11, "module_filter_CCOM.gif");
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Controls.Add(this.pnlFilterModule);
            this.pnlFilter.Controls.Add(this.pnlFilterDev);
            this.pnlFilter.Controls.Add(this.pnlFilterType);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(818, 210);
            this.pnlFilter.TabIndex = 22;
            // 
            // pnlFilterModule
            // 
            this.pnlFilterModule.Controls.Add(this.flpModule);
            this.pnlFilterModule.Controls.Add(this.pnlTitleModule);
            this.pnlFilterModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterModule.Location = new System.Drawing.Point(398, 0);
            this.pnlFilterModule.Name = "pnlFilterModule";
            this.pnlFilterModule.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.pnlFilterModule.Size = new System.Drawing.Size(420, 210);
            this.pnlFilterModule.TabIndex = 24;
            // 
            // flpModule
            // 
            this.flpModule.AutoScroll = true;
            this.flpModule.BackColor = System.Drawing.Color.White;
            this.flpModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpModule.Location = new System.Drawing.Point(0, 31);
            this.flpModule.Name = "flpModule";
            this.flpModule.Size = new System.Drawing.Size(420, 174);
            this.flpModule.TabIndex = 1;
            // 
            // pnlTitleModule
            // 
            this.pnlTitleModule.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitleModule.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitleModule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitleModule.Controls.Add(this.lblModule);
            this.pnlTitleModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleModule.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleModule.Name = "pnlTitleModule";
            this.pnlTitleModule.Size = new System.Drawing.Size(420, 31);
            this.pnlTitleModule.TabIndex = 16;
            // 
            // lblModule
            // 
            this.lblModule.BackColor = System.Drawing.Color.Transparent;
            this.lblModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModule.ForeColor = System.Drawing.Color.Crimson;
            this.lblModule.Location = new System.Drawing.Point(0, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(420, 31);
            this.lblModule.TabIndex = 1;
            this.lblModule.Text = "_tipo";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFilterDev
            // 
            this.pnlFilterDev.Controls.Add(this.flpDevice);
            this.pnlFilterDev.Controls.Add(this.pnlTitleDevice);
            this.pnlFilterDev.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFilterDev.Location = new System.Drawing.Point(138, 0);
            this.pnlFilterDev.Name = "pnlFilterDev";
            this.pnlFilterDev.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.pnlFilterDev.Size = new System.Drawing.Size(260, 210);
            this.pnlFilterDev.TabIndex = 23;
            // 
            // flpDevice
            // 
            this.flpDevice.AutoScroll = true;
            this.flpDevice.BackColor = System.Drawing.Color.White;
            this.flpDevice.Controls.Add(this.cbSounder);
            this.flpDevice.Controls.Add(this.cbCallPoint);
            this.flpDevice.Controls.Add(this.cbSensor);
            this.flpDevice.Controls.Add(this.cbOutput);
            this.flpDevice.Controls.Add(this.cbInputOutput);
            this.flpDevice.Controls.Add(this.cbInput);
            this.flpDevice.Controls.Add(this.cbVarius);
            this.flpDevice.Controls.Add(this.cbInputDev);
            this.flpDevice.Controls.Add(this.cbOutputDev);
            this.flpDevice.Controls.Add(this.cbInputNacDev);
            this.flpDevice.Controls.Add(this.cbNacDev);
            this.flpDevice.Controls.Add(this.cbZonaConvDev);
            this.flpDevice.Controls.Add(this.cb4_20Dev);
            this.flpDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDevice.Location = new System.Drawing.Point(5, 31);
            this.flpDevice.Name = "flpDevice";
            this.flpDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flpDevice.Size = new System.Drawing.Size(250, 174);
            this.flpDevice.TabIndex = 2;
            // 
            // cbSounder
            // 
            this.cbSounder.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbSounder.BackColor = System.Drawing.Color.Transparent;
            this.cbSounder.FlatAppearance.BorderSize = 0;
            this.cbSounder.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbSounder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSounder.ImageIndex = 2;
            this.cbSounder.ImageList = this.imgDevice;
            this.cbSounder.Location = new System.Drawing.Point(3, 3);
            this.cbSounder.Name = "cbSounder";
            this.cbSounder.Size = new System.Drawing.Size(51, 51);
            this.cbSounder.TabIndex = 3;
            this.cbSounder.Tag = "_loop";
            this.cbSounder.UseVisualStyleBackColor = false;
            this.cbSounder.Visible = false;
            this.cbSounder.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbCallPoint
            // 
            this.cbCallPoint.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCallPoint.BackColor = System.Drawing.Color.Transparent;
            this.cbCallPoint.FlatAppearance.BorderSize = 0;
            this.cbCallPoint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbCallPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCallPoint.ImageIndex = 1;
            this.cbCallPoint.ImageList = this.imgDevice;
            this.cbCallPoint.Location = new System.Drawing.Point(60, 3);
            this.cbCallPoint.Name = "cbCallPoint";
            this.cbCallPoint.Size = new System.Drawing.Size(51, 51);
            this.cbCallPoint.TabIndex = 6;
            this.cbCallPoint.Tag = "_loop";
            this.cbCallPoint.UseVisualStyleBackColor = false;
            this.cbCallPoint.Visible = false;
            this.cbCallPoint.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbSensor
            // 
            this.cbSensor.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbSensor.BackColor = System.Drawing.Color.Transparent;
            this.cbSensor.FlatAppearance.BorderSize = 0;
            this.cbSensor.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbSensor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSensor.ImageIndex = 0;
            this.cbSensor.ImageList = this.imgDevice;
            this.cbSensor.Location = new System.Drawing.Point(117, 3);
            this.cbSensor.Name = "cbSensor";
            this.cbSensor.Size = new System.Drawing.Size(51, 51);
            this.cbSensor.TabIndex = 7;
            this.cbSensor.Tag = "_loop";
            this.cbSensor.UseVisualStyleBackColor = false;
            this.cbSensor.Visible = false;
            this.cbSensor.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbOutput
            // 
            this.cbOutput.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOutput.BackColor = System.Drawing.Color.Transparent;
            this.cbOutput.FlatAppearance.BorderSize = 0;
            this.cbOutput.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOutput.ImageIndex = 5;
            this.cbOutput.ImageList = this.imgDevice;
            this.cbOutput.Location = new System.Drawing.Point(174, 3);
            this.cbOutput.Name = "cbOutput";
            this.cbOutput.Size = new System.Drawing.Size(51, 51);
            this.cbOutput.TabIndex = 9;
            this.cbOutput.Tag = "_loop";
            this.cbOutput.UseVisualStyleBackColor = false;
            this.cbOutput.Visible = false;
            this.cbOutput.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbInputOutput
            // 
            this.cbInputOutput.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbInputOutput.BackColor = System.Drawing.Color.Transparent;
            this.cbInputOutput.FlatAppearance.BorderSize = 0;
            this.cbInputOutput.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbInputOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInputOutput.ImageIndex = 4;
            this.cbInputOutput.ImageList = this.imgDevice;
            this.cbInputOutput.Location = new System.Drawing.Point(3, 60);
            this.cbInputOutput.Name = "cbInputOutput";
            this.cbInputOutput.Size = new System.Drawing.Size(51, 51);
            this.cbInputOutput.TabIndex = 10;
            this.cbInputOutput.Tag = "_loop";
            this.cbInputOutput.UseVisualStyleBackColor = false;
            this.cbInputOutput.Visible = false;
            this.cbInputOutput.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbInput
            // 
            this.cbInput.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbInput.BackColor = System.Drawing.Color.Transparent;
            this.cbInput.FlatAppearance.BorderSize = 0;
            this.cbInput.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInput.ImageIndex = 3;
            this.cbInput.ImageList = this.imgDevice;
            this.cbInput.Location = new System.Drawing.Point(60, 60);
            this.cbInput.Name = "cbInput";
            this.cbInput.Size = new System.Drawing.Size(51, 51);
            this.cbInput.TabIndex = 11;
            this.cbInput.Tag = "_loop";
            this.cbInput.UseVisualStyleBackColor = false;
            this.cbInput.Visible = false;
            this.cbInput.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbVarius
            // 
            this.cbVarius.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbVarius.BackColor = System.Drawing.Color.Transparent;
            this.cbVarius.FlatAppearance.BorderSize = 0;
            this.cbVarius.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbVarius.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVarius.ImageIndex = 6;
            this.cbVarius.ImageList = this.imgDevice;
            this.cbVarius.Location = new System.Drawing.Point(117, 60);
            this.cbVarius.Name = "cbVarius";
            this.cbVarius.Size = new System.Drawing.Size(51, 51);
            this.cbVarius.TabIndex = 8;
            this.cbVarius.Tag = "_loop";
            this.cbVarius.UseVisualStyleBackColor = false;
            this.cbVarius.Visible = false;
            this.cbVarius.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbInputDev
            // 
            this.cbInputDev.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbInputDev.BackColor = System.Drawing.Color.Transparent;
            this.cbInputDev.FlatAppearance.BorderSize = 0;
            this.cbInputDev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbInputDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInputDev.ImageIndex = 8;
            this.cbInputDev.ImageList = this.imgDevice;
            this.cbInputDev.Location = new System.Drawing.Point(174, 60);
            this.cbInputDev.Name = "cbInputDev";
            this.cbInputDev.Size = new System.Drawing.Size(51, 51);
            this.cbInputDev.TabIndex = 12;
            this.cbInputDev.Tag = "_loop";
            this.cbInputDev.UseVisualStyleBackColor = false;
            this.cbInputDev.Visible = false;
            this.cbInputDev.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbOutputDev
            // 
            this.cbOutputDev.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOutputDev.BackColor = System.Drawing.Color.Transparent;
            this.cbOutputDev.FlatAppearance.BorderSize = 0;
            this.cbOutputDev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbOutputDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOutputDev.ImageIndex = 9;
            this.cbOutputDev.ImageList = this.imgDevice;
            this.cbOutputDev.Location = new System.Drawing.Point(3, 117);
            this.cbOutputDev.Name = "cbOutputDev";
            this.cbOutputDev.Size = new System.Drawing.Size(51, 51);
            this.cbOutputDev.TabIndex = 13;
            this.cbOutputDev.Tag = "_loop";
            this.cbOutputDev.UseVisualStyleBackColor = false;
            this.cbOutputDev.Visible = false;
            this.cbOutputDev.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbInputNacDev
            // 
            this.cbInputNacDev.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbInputNacDev.BackColor = System.Drawing.Color.Transparent;
            this.cbInputNacDev.FlatAppearance.BorderSize = 0;
            this.cbInputNacDev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbInputNacDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInputNacDev.ImageIndex = 10;
            this.cbInputNacDev.ImageList = this.imgDevice;
            this.cbInputNacDev.Location = new System.Drawing.Point(60, 117);
            this.cbInputNacDev.Name = "cbInputNacDev";
            this.cbInputNacDev.Size = new System.Drawing.Size(51, 51);
            this.cbInputNacDev.TabIndex = 14;
            this.cbInputNacDev.Tag = "_loop";
            this.cbInputNacDev.UseVisualStyleBackColor = false;
            this.cbInputNacDev.Visible = false;
            this.cbInputNacDev.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbNacDev
            // 
            this.cbNacDev.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbNacDev.BackColor = System.Drawing.Color.Transparent;
            this.cbNacDev.FlatAppearance.BorderSize = 0;
            this.cbNacDev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbNacDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbNacDev.ImageIndex = 11;
            this.cbNacDev.ImageList = this.imgDevice;
            this.cbNacDev.Location = new System.Drawing.Point(117, 117);
            this.cbNacDev.Name = "cbNacDev";
            this.cbNacDev.Size = new System.Drawing.Size(51, 51);
            this.cbNacDev.TabIndex = 15;
            this.cbNacDev.Tag = "_loop";
            this.cbNacDev.UseVisualStyleBackColor = false;
            this.cbNacDev.Visible = false;
            this.cbNacDev.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cbZonaConvDev
            // 
            this.cbZonaConvDev.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbZonaConvDev.BackColor = System.Drawing.Color.Transparent;
            this.cbZonaConvDev.FlatAppearance.BorderSize = 0;
            this.cbZonaConvDev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbZonaConvDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbZonaConvDev.ImageIndex = 12;
            this.cbZonaConvDev.ImageList = this.imgDevice;
            this.cbZonaConvDev.Location = new System.Drawing.Point(174, 117);
            this.cbZonaConvDev.Name = "cbZonaConvDev";
            this.cbZonaConvDev.Size = new System.Drawing.Size(51, 51);
            this.cbZonaConvDev.TabIndex = 16;
            this.cbZonaConvDev.Tag = "_loop";
            this.cbZonaConvDev.UseVisualStyleBackColor = false;
            this.cbZonaConvDev.Visible = false;
            this.cbZonaConvDev.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // cb4_20Dev
            // 
            this.cb4_20Dev.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb4_20Dev.BackColor = System.Drawing.Color.Transparent;
            this.cb4_20Dev.FlatAppearance.BorderSize = 0;
            this.cb4_20Dev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cb4_20Dev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb4_20Dev.ImageIndex = 13;
            this.cb4_20Dev.ImageList = this.imgDevice;
            this.cb4_20Dev.Location = new System.Drawing.Point(3, 174);
            this.cb4_20Dev.Name = "cb4_20Dev";
            this.cb4_20Dev.Size = new System.Drawing.Size(51, 51);
            this.cb4_20Dev.TabIndex = 17;
            this.cb4_20Dev.Tag = "_loop";
            this.cb4_20Dev.UseVisualStyleBackColor = false;
            this.cb4_20Dev.Visible = false;
            this.cb4_20Dev.CheckedChanged += new System.EventHandler(this.cbDeviceFilter_CheckedChanged);
            // 
            // pnlTitleDevice
            // 
            this.pnlTitleDevice.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitleDevice.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitleDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitleDevice.Controls.Add(this.lblDevice);
            this.pnlTitleDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleDevice.Location = new System.Drawing.Point(5, 0);
            this.pnlTitleDevice.Name = "pnlTitleDevice";
            this.pnlTitleDevice.Size = new System.Drawing.Size(250, 31);
            this.pnlTitleDevice.TabIndex = 16;
            // 
            // lblDevice
            // 
            this.lblDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDevice.ForeColor = System.Drawing.Color.Crimson;
            this.lblDevice.Location = new System.Drawing.Point(0, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(250, 31);
            this.lblDevice.TabIndex = 1;
            this.lblDevice.Text = "_tipo";
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFilterType
            // 
            this.pnlFilterType.Controls.Add(this.flpType);
            this.pnlFilterType.Controls.Add(this.pnlTitleType);
            this.pnlFilterType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFilterType.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterType.Name = "pnlFilterType";
            this.pnlFilterType.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.pnlFilterType.Size = new System.Drawing.Size(138, 210);
            this.pnlFilterType.TabIndex = 22;
            // 
            // flpType
            // 
            this.flpType.AutoScroll = true;
            this.flpType.BackColor = System.Drawing.Color.White;
            this.flpType.Controls.Add(this.cbTypeLoopFilter);
            this.flpType.Controls.Add(this.cbTypeReleFilter);
            this.flpType.Controls.Add(this.cbType16IOFilter);
            this.flpType.Controls.Add(this.cbType4IOFilter);
            this.flpType.Controls.Add(this.cbTypePsuFilter);
            this.flpType.Controls.Add(this.cbTypeExtFilter);
            this.flpType.Controls.Add(this.cbTypePsu1000Filter);
            this.flpType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpType.Location = new System.Drawing.Point(0, 31);
            this.flpType.Name = "flpType";
            this.flpType.Size = new System.Drawing.Size(138, 174);
            this.flpType.TabIndex = 0;
            // 
            // cbTypeLoopFilter
            // 
            this.cbTypeLoopFilter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbTypeLoopFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbTypeLoopFilter.FlatAppearance.BorderSize = 0;
            this.cbTypeLoopFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbTypeLoopFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTypeLoopFilter.ImageIndex = 0;
            this.cbTypeLoopFilter.ImageList = this.imgType;
            this.cbTypeLoopFilter.Location = new System.Drawing.Point(3, 3);
            this.cbTypeLoopFilter.Name = "cbTypeLoopFilter";
            this.cbTypeLoopFilter.Size = new System.Drawing.Size(51, 51);
            this.cbTypeLoopFilter.TabIndex = 0;
            this.cbTypeLoopFilter.Tag = "_loop";
            this.cbTypeLoopFilter.UseVisualStyleBackColor = false;
            this.cbTypeLoopFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
            // 
            // cbTypeReleFilter
            // 
            this.cbTypeReleFilter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbTypeReleFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbTypeReleFilter.FlatAppearance.BorderSize = 0;
            this.cbTypeReleFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbTypeReleFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTypeReleFilter.ImageIndex = 1;
            this.cbTypeReleFilter.ImageList = this.imgType;
            this.cbTypeReleFilter.Location = new System.Drawing.Point(60, 3);
            this.cbTypeReleFilter.Name = "cbTypeReleFilter";
            this.cbTypeReleFilter.Size = new System.Drawing.Size(51, 51);
            this.cbTypeReleFilter.TabIndex = 1;
            this.cbTypeReleFilter.Tag = "_rele";
            this.cbTypeReleFilter.UseVisualStyleBackColor = false;
            this.cbTypeReleFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
            // 
            // cbType16IOFilter
            // 
            this.cbType16IOFilter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbType16IOFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbType16IOFilter.FlatAppearance.BorderSize = 0;
            this.cbType16IOFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbType16IOFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType16IOFilter.ImageIndex = 2;
            this.cbType16IOFilter.ImageList = this.imgType;
            this.cbType16IOFilter.Location = new System.Drawing.Point(3, 60);
            this.cbType16IOFilter.Name = "cbType16IOFilter";
            this.cbType16IOFilter.Size = new System.Drawing.Size(51, 51);
            this.cbType16IOFilter.TabIndex = 2;
            this.cbType16IOFilter.Tag = "_16io";
            this.cbType16IOFilter.UseVisualStyleBackColor = false;
            this.cbType16IOFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
            // 
            // cbType4IOFilter
            // 
            this.cbType4IOFilter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbType4IOFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbType4IOFilter.FlatAppearance.BorderSize = 0;
            this.cbType4IOFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbType4IOFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType4IOFilter.ImageIndex = 3;
            this.cbType4IOFilter.ImageList = this.imgType;
            this.cbType4IOFilter.Location = new System.Drawing.Point(60, 60);
            this.cbType4IOFilter.Name = "cbType4IOFilter";
            this.cbType4IOFilter.Size = new System.Drawing.Size(51, 51);
            this.cbType4IOFilter.TabIndex = 3;
            this.cbType4IOFilter.Tag = "_4io";
            this.cbType4IOFilter.UseVisualStyleBackColor = false;
            this.cbType4IOFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
            // 
            // cbTypePsuFilter
            // 
            this.cbTypePsuFilter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbTypePsuFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbTypePsuFilter.FlatAppearance.BorderSize = 0;
            this.cbTypePsuFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbTypePsuFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTypePsuFilter.ImageIndex = 4;
            this.cbTypePsuFilter.ImageList = this.imgType;
            this.cbTypePsuFilter.Location = new System.Drawing.Point(3, 117);
            this.cbTypePsuFilter.Name = "cbTypePsuFilter";
            this.cbTypePsuFilter.Size = new System.Drawing.Size(51, 51);
            this.cbTypePsuFilter.TabIndex = 4;
            this.cbTypePsuFilter.Tag = "_psu";
            this.cbTypePsuFilter.UseVisualStyleBackColor = false;
            this.cbTypePsuFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
            // 
            // cbTypeExtFilter
            // 
            this.cbTypeExtFilter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbTypeExtFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbTypeExtFilter.FlatAppearance.BorderSize = 0;
            this.cbTypeExtFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbTypeExtFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTypeExtFilter.ImageIndex = 5;
            this.cbTypeExtFilter.ImageList = this.imgType;
            this.cbTypeExtFilter.Location = new System.Drawing.Point(60, 117);
            this.cbTypeExtFilter.Name = "cbTypeExtFilter";
            this.cbTypeExtFilter.Size = new System.Drawing.Size(51, 51);
            this.cbTypeExtFilter.TabIndex = 5;
            this.cbTypeExtFilter.Tag = "_ext";
            this.cbTypeExtFilter.UseVisualStyleBackColor = false;
            this.cbTypeExtFilter.CheckedChanged += new System.EventHandler(this.cbTypeFilter_CheckedChanged);
            // 
            // cbTypePsu1000Filter
            // 
            this.cbTypePsu1000Filter.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbTypePsu1000Filter.BackColor = System.Drawing.Color.Transparent;
            this.cbTypePsu1000Filter.FlatAppearance.BorderSize = 0;
            this.cbTypePsu1000Filter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            this.cbTypePsu1000Filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTypePsu1000Filter.ImageIndex = 4;
            this.cbTypePsu1000Filter.ImageList = this.imgType;
            this.cbTypePsu1000Filter.Location = new System.Drawing.Point(3, 174);
            this.cbTypePsu1000Filter.Name = "cbTypePsu1000Filter";
            this.cbTypePsu1000Filter.Size = new System.Drawing.Size(51, 51);
            this.cbTypePsu1000Filter.TabIndex = 6;
            this.cbTypePsu1000Filter.Tag = "_psu";
            this.cbTypePsu1000Filter.UseVisualStyleBackColor = false;
            this.cbTypePsu1000Filter.Visible = false;
            // 
            // pnlTitleType
            // 
            this.pnlTitleType.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitleType.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitleType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitleType.Controls.Add(this.lblType);
            this.pnlTitleType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleType.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleType.Name = "pnlTitleType";
            this.pnlTitleType.Size = new System.Drawing.Size(138, 31);
            this.pnlTitleType.TabIndex = 16;
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblType.ForeColor = System.Drawing.Color.Crimson;
            this.lblType.Location = new System.Drawing.Point(0, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(138, 31);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "_tipo";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucModuleFilterIAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFilter);
            this.Name = "ucModuleFilterIAS";
            this.Size = new System.Drawing.Size(818, 210);
            this.Load += new System.EventHandler(this.ucModuleFilter_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilterModule.ResumeLayout(false);
            this.pnlTitleModule.ResumeLayout(false);
            this.pnlFilterDev.ResumeLayout(false);
            this.flpDevice.ResumeLayout(false);
            this.pnlTitleDevice.ResumeLayout(false);
            this.pnlFilterType.ResumeLayout(false);
            this.flpType.ResumeLayout(false);
            this.pnlTitleType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgDevice;
        private System.Windows.Forms.ImageList imgType;
        private System.Windows.Forms.ImageList imgModule;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlFilterModule;
        public System.Windows.Forms.FlowLayoutPanel flpModule;
        private System.Windows.Forms.Panel pnlTitleModule;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Panel pnlFilterDev;
        private System.Windows.Forms.FlowLayoutPanel flpDevice;
        private System.Windows.Forms.CheckBox cbSounder;
        private System.Windows.Forms.CheckBox cbCallPoint;
        private System.Windows.Forms.CheckBox cbSensor;
        private System.Windows.Forms.CheckBox cbOutput;
        private System.Windows.Forms.CheckBox cbInputOutput;
        private System.Windows.Forms.CheckBox cbInput;
        private System.Windows.Forms.CheckBox cbVarius;
        private System.Windows.Forms.CheckBox cbInputDev;
        private System.Windows.Forms.CheckBox cbOutputDev;
        private System.Windows.Forms.CheckBox cbInputNacDev;
        private System.Windows.Forms.CheckBox cbNacDev;
        private System.Windows.Forms.CheckBox cbZonaConvDev;
        private System.Windows.Forms.CheckBox cb4_20Dev;
        private System.Windows.Forms.Panel pnlTitleDevice;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Panel pnlFilterType;
        private System.Windows.Forms.FlowLayoutPanel flpType;
        private System.Windows.Forms.CheckBox cbTypeLoopFilter;
        private System.Windows.Forms.CheckBox cbTypeReleFilter;
        private System.Windows.Forms.CheckBox cbType16IOFilter;
        private System.Windows.Forms.CheckBox cbType4IOFilter;
        private System.Windows.Forms.CheckBox cbTypePsuFilter;
        private System.Windows.Forms.Panel pnlTitleType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.CheckBox cbTypeExtFilter;
        private System.Windows.Forms.CheckBox cbTypePsu1000Filter;
    }
}
