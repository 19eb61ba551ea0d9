namespace SYTATOR
{
    partial class Tab_Debug
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._Mask = new System.Windows.Forms.GroupBox();
            this._Mask_RAM_5 = new System.Windows.Forms.CheckBox();
            this._Mask_RAM_3 = new System.Windows.Forms.CheckBox();
            this._Mask_RAM_1 = new System.Windows.Forms.CheckBox();
            this._Mask_RAM_4 = new System.Windows.Forms.CheckBox();
            this._Mask_RAM_2 = new System.Windows.Forms.CheckBox();
            this._Mask_RAM_0 = new System.Windows.Forms.CheckBox();
            this._ASIC = new System.Windows.Forms.GroupBox();
            this._DIV = new System.Windows.Forms.Label();
            this._ASIC_ATE = new System.Windows.Forms.CheckBox();
            this._ASIC_CKIE = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this._ASIC_KE = new System.Windows.Forms.CheckBox();
            this._ASIC_KS = new System.Windows.Forms.CheckBox();
            this._ASIC_RPSS = new System.Windows.Forms.CheckBox();
            this._ASIC_CK2S = new System.Windows.Forms.CheckBox();
            this._ASIC_PE = new System.Windows.Forms.CheckBox();
            this._ASIC_HSPC = new System.Windows.Forms.CheckBox();
            this._ASIC_HSTC = new System.Windows.Forms.CheckBox();
            this._ASIC_Stop = new System.Windows.Forms.CheckBox();
            this._ASIC_Reset = new System.Windows.Forms.CheckBox();
            this._ASIC_WR = new System.Windows.Forms.CheckBox();
            this._uPage = new System.Windows.Forms.TextBox();
            this._Debug_Module = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._INTNP_Width = new System.Windows.Forms.TextBox();
            this._uPage_Count = new System.Windows.Forms.TextBox();
            this._TrackBar_uPage_Count = new System.Windows.Forms.TrackBar();
            this._TrackBar_uPage = new System.Windows.Forms.TrackBar();
            this._ASIC_Status = new System.Windows.Forms.GroupBox();
            this._ASIC_INTO_RESET = new System.Windows.Forms.Button();
            this._ASIC_Reset_Status = new System.Windows.Forms.Button();
            this._Update_Status = new System.Windows.Forms.Button();
            this._ASIC_PASS1000 = new System.Windows.Forms.CheckBox();
            this._ASIC_NP = new System.Windows.Forms.CheckBox();
            this._ASIC_SS = new System.Windows.Forms.CheckBox();
            this._LOG_File = new System.Windows.Forms.CheckBox();
            this._LOG_Purge = new System.Windows.Forms.Button();
            this._GB_LOG = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this._ATM_Log = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this._ATM_Log_Run = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this._BlackBox_Run = new System.Windows.Forms.CheckBox();
            this.TrackBar_AddressMask = new System.Windows.Forms.TrackBar();
            this.label39 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this._VREF_W = new System.Windows.Forms.TextBox();
            this.labelx = new System.Windows.Forms.Label();
            this._AUX_Length = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._ASIC_CKRST = new System.Windows.Forms.CheckBox();
            this._GB_RAM_ROM = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this._ROM_Length = new System.Windows.Forms.TextBox();
            this._ROM_Start = new System.Windows.Forms.TextBox();
            this._RAM_Length = new System.Windows.Forms.TextBox();
            this._RAM_Start = new System.Windows.Forms.TextBox();
            this._GB_ID = new System.Windows.Forms.GroupBox();
            this._ID_File = new System.Windows.Forms.TextBox();
            this._ID_Get = new System.Windows.Forms.Button();
            this._ID_Write = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this._GPIO_WF = new System.Windows.Forms.Button();
            this._EVM_Log = new System.Windows.Forms.Button();
            this._Mask.SuspendLayout();
            this._ASIC.SuspendLayout();
            this._Debug_Module.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TrackBar_uPage_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TrackBar_uPage)).BeginInit();
            this._ASIC_Status.SuspendLayout();
            this._GB_LOG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar_AddressMask)).BeginInit();
            this._GB_RAM_ROM.SuspendLayout();
            this._GB_ID.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Mask
            // 
            this._Mask.Controls.Add(this._Mask_RAM_5);
            this._Mask.Controls.Add(this._Mask_RAM_3);
            this._Mask.Controls.Add(this._Mask_RAM_1);
            this._Mask.Controls.Add(this._Mask_RAM_4);
            this._Mask.Controls.Add(this._Mask_RAM_2);
            this._Mask.Controls.Add(this._Mask_RAM_0);
            this._Mask.Location = new System.Drawing.Point(102, 5);
            this._Mask.Name = "_Mask";
            this._Mask.Size = new System.Drawing.Size(96, 165);
            this._Mask.TabIndex = 8;
            this._Mask.TabStop = false;
            this._Mask.Text = "Mask";
            // 
            // _Mask_RAM_5
            // 
            this._Mask_RAM_5.AutoSize = true;
            this._Mask_RAM_5.Location = new System.Drawing.Point(6, 105);
            this._Mask_RAM_5.Name = "_Mask_RAM_5";
            this._Mask_RAM_5.Size = new System.Drawing.Size(56, 17);
            this._Mask_RAM_5.TabIndex = 0;
            this._Mask_RAM_5.Text = "RAM5";
            this._Mask_RAM_5.UseVisualStyleBackColor = true;
            this._Mask_RAM_5.CheckedChanged += new System.EventHandler(this._Mask_RAM_5_CheckedChanged);
            // 
            // _Mask_RAM_3
            // 
            this._Mask_RAM_3.AutoSize = true;
            this._Mask_RAM_3.Location = new System.Drawing.Point(6, 72);
            this._Mask_RAM_3.Name = "_Mask_RAM_3";
            this._Mask_RAM_3.Size = new System.Drawing.Size(56, 17);
            this._Mask_RAM_3.TabIndex = 0;
            this._Mask_RAM_3.Text = "RAM3";
            this._Mask_RAM_3.UseVisualStyleBackColor = true;
            this._Mask_RAM_3.CheckedChanged += new System.EventHandler(this._Mask_RAM_3_CheckedChanged);
            // 
            // _Mask_RAM_1
            // 
            this._Mask_RAM_1.AutoSize = true;
            this._Mask_RAM_1.Location = new System.Drawing.Point(6, 37);
            this._Mask_RAM_1.Name = "_Mask_RAM_1";
            this._Mask_RAM_1.Size = new System.Drawing.Size(56, 17);
            this._Mask_RAM_1.TabIndex = 0;
            this._Mask_RAM_1.Text = "RAM1";
            this._Mask_RAM_1.UseVisualStyleBackColor = true;
            this._Mask_RAM_1.CheckedChanged += new System.EventHandler(this._Mask_RAM_1_CheckedChanged);
            // 
            // _Mask_RAM_4
            // 
            this._Mask_RAM_4.AutoSize = true;
            this._Mask_RAM_4.Location = new System.Drawing.Point(6, 87);
            this._Mask_RAM_4.Name = "_Mask_RAM_4";
            this._Mask_RAM_4.Size = new System.Drawing.Size(56, 17);
            this._Mask_RAM_4.TabIndex = 0;
            this._Mask_RAM_4.Text = "RAM4";
            this._Mask_RAM_4.UseVisualStyleBackColor = true;
            this._Mask_RAM_4.CheckedChanged += new System.EventHandler(this._Mask_RAM_4_CheckedChanged);
            // 
            // _Mask_RAM_2
            // 
            this._Mask_RAM_2.AutoSize = true;
            this._Mask_RAM_2.Location = new System.Drawing.Point(6, 54);
            this._Mask_RAM_2.Name = "_Mask_RAM_2";
            this._Mask_RAM_2.Size = new System.Drawing.Size(56, 17);
            this._Mask_RAM_2.TabIndex = 0;
            this._Mask_RAM_2.Text = "RAM2";
            this._Mask_RAM_2.UseVisualStyleBackColor = true;
            this._Mask_RAM_2.CheckedChanged += new System.EventHandler(this._Mask_RAM_2_CheckedChanged);
            // 
            // _Mask_RAM_0
            // 
            this._Mask_RAM_0.AutoSize = true;
            this._Mask_RAM_0.Location = new System.Drawing.Point(6, 19);
            this._Mask_RAM_0.Name = "_Mask_RAM_0";
            this._Mask_RAM_0.Size = new System.Drawing.Size(56, 17);
            this._Mask_RAM_0.TabIndex = 0;
            this._Mask_RAM_0.Text = "RAM0";
            this._Mask_RAM_0.UseVisualStyleBackColor = true;
            this._Mask_RAM_0.CheckedChanged += new System.EventHandler(this._Mask_RAM_0_CheckedChanged);
            // 
            // _ASIC
            // 
            this._ASIC.Controls.Add(this._DIV);
            this._ASIC.Controls.Add(this._ASIC_ATE);
            this._ASIC.Controls.Add(this._ASIC_CKIE);
            this._ASIC.Controls.Add(this.button1);
            this._ASIC.Controls.Add(this._ASIC_KE);
            this._ASIC.Controls.Add(this._ASIC_KS);
            this._ASIC.Controls.Add(this._ASIC_RPSS);
            this._ASIC.Controls.Add(this._ASIC_CK2S);
            this._ASIC.Controls.Add(this._ASIC_PE);
            this._ASIC.Controls.Add(this._ASIC_HSPC);
            this._ASIC.Controls.Add(this._ASIC_HSTC);
            this._ASIC.Controls.Add(this._ASIC_Stop);
            this._ASIC.Controls.Add(this._ASIC_Reset);
            this._ASIC.Controls.Add(this._ASIC_WR);
            this._ASIC.Location = new System.Drawing.Point(10, 5);
            this._ASIC.Name = "_ASIC";
            this._ASIC.Size = new System.Drawing.Size(86, 317);
            this._ASIC.TabIndex = 6;
            this._ASIC.TabStop = false;
            this._ASIC.Text = "ASIC Control";
            // 
            // _DIV
            // 
            this._DIV.AutoSize = true;
            this._DIV.Location = new System.Drawing.Point(11, 155);
            this._DIV.Name = "_DIV";
            this._DIV.Size = new System.Drawing.Size(34, 13);
            this._DIV.TabIndex = 8;
            this._DIV.Text = "DIV ?";
            // 
            // _ASIC_ATE
            // 
            this._ASIC_ATE.AutoSize = true;
            this._ASIC_ATE.Location = new System.Drawing.Point(15, 87);
            this._ASIC_ATE.Name = "_ASIC_ATE";
            this._ASIC_ATE.Size = new System.Drawing.Size(47, 17);
            this._ASIC_ATE.TabIndex = 3;
            this._ASIC_ATE.Text = "ATE";
            this._ASIC_ATE.UseVisualStyleBackColor = true;
            // 
            // _ASIC_CKIE
            // 
            this._ASIC_CKIE.AutoSize = true;
            this._ASIC_CKIE.Location = new System.Drawing.Point(14, 131);
            this._ASIC_CKIE.Name = "_ASIC_CKIE";
            this._ASIC_CKIE.Size = new System.Drawing.Size(50, 17);
            this._ASIC_CKIE.TabIndex = 4;
            this._ASIC_CKIE.Text = "CKIE";
            this._ASIC_CKIE.UseVisualStyleBackColor = true;
            this._ASIC_CKIE.CheckedChanged += new System.EventHandler(this._ASIC_CKIE_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 282);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 20);
            this.button1.TabIndex = 1;
            this.button1.Text = "Update";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this._Update_ASIC_REGStatus_Click);
            // 
            // _ASIC_KE
            // 
            this._ASIC_KE.AutoSize = true;
            this._ASIC_KE.Location = new System.Drawing.Point(15, 108);
            this._ASIC_KE.Name = "_ASIC_KE";
            this._ASIC_KE.Size = new System.Drawing.Size(40, 17);
            this._ASIC_KE.TabIndex = 4;
            this._ASIC_KE.Text = "KE";
            this._ASIC_KE.UseVisualStyleBackColor = true;
            this._ASIC_KE.CheckedChanged += new System.EventHandler(this._ASIC_KE_CheckedChanged);
            // 
            // _ASIC_KS
            // 
            this._ASIC_KS.AutoSize = true;
            this._ASIC_KS.Location = new System.Drawing.Point(15, 42);
            this._ASIC_KS.Name = "_ASIC_KS";
            this._ASIC_KS.Size = new System.Drawing.Size(40, 17);
            this._ASIC_KS.TabIndex = 1;
            this._ASIC_KS.Text = "KS";
            this._ASIC_KS.UseVisualStyleBackColor = true;
            this._ASIC_KS.CheckedChanged += new System.EventHandler(this._ASIC_KS_CheckedChanged);
            // 
            // _ASIC_RPSS
            // 
            this._ASIC_RPSS.AutoSize = true;
            this._ASIC_RPSS.Location = new System.Drawing.Point(14, 265);
            this._ASIC_RPSS.Name = "_ASIC_RPSS";
            this._ASIC_RPSS.Size = new System.Drawing.Size(55, 17);
            this._ASIC_RPSS.TabIndex = 1;
            this._ASIC_RPSS.Text = "RPSS";
            this._ASIC_RPSS.UseVisualStyleBackColor = true;
            this._ASIC_RPSS.CheckedChanged += new System.EventHandler(this._ASIC_RPSS_CheckedChanged);
            // 
            // _ASIC_CK2S
            // 
            this._ASIC_CK2S.AutoSize = true;
            this._ASIC_CK2S.Enabled = false;
            this._ASIC_CK2S.Location = new System.Drawing.Point(14, 248);
            this._ASIC_CK2S.Name = "_ASIC_CK2S";
            this._ASIC_CK2S.Size = new System.Drawing.Size(53, 17);
            this._ASIC_CK2S.TabIndex = 1;
            this._ASIC_CK2S.Text = "CK2S";
            this._ASIC_CK2S.UseVisualStyleBackColor = true;
            this._ASIC_CK2S.CheckedChanged += new System.EventHandler(this._ASIC_CK2S_CheckedChanged);
            // 
            // _ASIC_PE
            // 
            this._ASIC_PE.AutoSize = true;
            this._ASIC_PE.Location = new System.Drawing.Point(14, 231);
            this._ASIC_PE.Name = "_ASIC_PE";
            this._ASIC_PE.Size = new System.Drawing.Size(40, 17);
            this._ASIC_PE.TabIndex = 1;
            this._ASIC_PE.Text = "PE";
            this._ASIC_PE.UseVisualStyleBackColor = true;
            this._ASIC_PE.CheckedChanged += new System.EventHandler(this._ASIC_PE_CheckedChanged);
            // 
            // _ASIC_HSPC
            // 
            this._ASIC_HSPC.AutoSize = true;
            this._ASIC_HSPC.Location = new System.Drawing.Point(14, 214);
            this._ASIC_HSPC.Name = "_ASIC_HSPC";
            this._ASIC_HSPC.Size = new System.Drawing.Size(55, 17);
            this._ASIC_HSPC.TabIndex = 1;
            this._ASIC_HSPC.Text = "HSPC";
            this._ASIC_HSPC.UseVisualStyleBackColor = true;
            this._ASIC_HSPC.CheckedChanged += new System.EventHandler(this._ASIC_HSPC_CheckedChanged);
            // 
            // _ASIC_HSTC
            // 
            this._ASIC_HSTC.AutoSize = true;
            this._ASIC_HSTC.Location = new System.Drawing.Point(14, 197);
            this._ASIC_HSTC.Name = "_ASIC_HSTC";
            this._ASIC_HSTC.Size = new System.Drawing.Size(55, 17);
            this._ASIC_HSTC.TabIndex = 1;
            this._ASIC_HSTC.Text = "HSTC";
            this._ASIC_HSTC.UseVisualStyleBackColor = true;
            this._ASIC_HSTC.CheckedChanged += new System.EventHandler(this._ASIC_HSTC_CheckedChanged);
            // 
            // _ASIC_Stop
            // 
            this._ASIC_Stop.AutoSize = true;
            this._ASIC_Stop.Location = new System.Drawing.Point(14, 180);
            this._ASIC_Stop.Name = "_ASIC_Stop";
            this._ASIC_Stop.Size = new System.Drawing.Size(48, 17);
            this._ASIC_Stop.TabIndex = 1;
            this._ASIC_Stop.Text = "Stop";
            this._ASIC_Stop.UseVisualStyleBackColor = true;
            this._ASIC_Stop.CheckedChanged += new System.EventHandler(this._ASIC_Stop_CheckedChanged);
            // 
            // _ASIC_Reset
            // 
            this._ASIC_Reset.AutoSize = true;
            this._ASIC_Reset.Location = new System.Drawing.Point(15, 22);
            this._ASIC_Reset.Name = "_ASIC_Reset";
            this._ASIC_Reset.Size = new System.Drawing.Size(54, 17);
            this._ASIC_Reset.TabIndex = 0;
            this._ASIC_Reset.Text = "Reset";
            this._ASIC_Reset.UseVisualStyleBackColor = true;
            this._ASIC_Reset.CheckedChanged += new System.EventHandler(this._ASIC_Reset_CheckedChanged);
            // 
            // _ASIC_WR
            // 
            this._ASIC_WR.AutoSize = true;
            this._ASIC_WR.Location = new System.Drawing.Point(15, 65);
            this._ASIC_WR.Name = "_ASIC_WR";
            this._ASIC_WR.Size = new System.Drawing.Size(50, 17);
            this._ASIC_WR.TabIndex = 2;
            this._ASIC_WR.Text = "W/R";
            this._ASIC_WR.UseVisualStyleBackColor = true;
            this._ASIC_WR.CheckedChanged += new System.EventHandler(this._ASIC_WR_CheckedChanged);
            // 
            // _uPage
            // 
            this._uPage.Location = new System.Drawing.Point(104, 23);
            this._uPage.Name = "_uPage";
            this._uPage.Size = new System.Drawing.Size(30, 20);
            this._uPage.TabIndex = 5;
            this._uPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._uPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._uPage.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _Debug_Module
            // 
            this._Debug_Module.Controls.Add(this.label4);
            this._Debug_Module.Controls.Add(this.label2);
            this._Debug_Module.Controls.Add(this.label1);
            this._Debug_Module.Controls.Add(this._INTNP_Width);
            this._Debug_Module.Controls.Add(this._uPage_Count);
            this._Debug_Module.Controls.Add(this._uPage);
            this._Debug_Module.Controls.Add(this._TrackBar_uPage_Count);
            this._Debug_Module.Controls.Add(this._TrackBar_uPage);
            this._Debug_Module.Location = new System.Drawing.Point(204, 5);
            this._Debug_Module.Name = "_Debug_Module";
            this._Debug_Module.Size = new System.Drawing.Size(191, 148);
            this._Debug_Module.TabIndex = 9;
            this._Debug_Module.TabStop = false;
            this._Debug_Module.Text = "Module";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(95, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "INTNP width";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 26);
            this.label2.TabIndex = 8;
            this.label2.Text = "uPage\r\nCount\r\n";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "uPage";
            // 
            // _INTNP_Width
            // 
            this._INTNP_Width.Location = new System.Drawing.Point(16, 111);
            this._INTNP_Width.Name = "_INTNP_Width";
            this._INTNP_Width.Size = new System.Drawing.Size(73, 20);
            this._INTNP_Width.TabIndex = 7;
            this._INTNP_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._INTNP_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._INTNP_Width.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _uPage_Count
            // 
            this._uPage_Count.Location = new System.Drawing.Point(104, 68);
            this._uPage_Count.Name = "_uPage_Count";
            this._uPage_Count.Size = new System.Drawing.Size(32, 20);
            this._uPage_Count.TabIndex = 7;
            this._uPage_Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._uPage_Count.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._uPage_Count.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _TrackBar_uPage_Count
            // 
            this._TrackBar_uPage_Count.Location = new System.Drawing.Point(3, 68);
            this._TrackBar_uPage_Count.Maximum = 15;
            this._TrackBar_uPage_Count.Name = "_TrackBar_uPage_Count";
            this._TrackBar_uPage_Count.Size = new System.Drawing.Size(104, 42);
            this._TrackBar_uPage_Count.TabIndex = 6;
            this._TrackBar_uPage_Count.ValueChanged += new System.EventHandler(this.Generic_ValueChanged);
            // 
            // _TrackBar_uPage
            // 
            this._TrackBar_uPage.Location = new System.Drawing.Point(3, 22);
            this._TrackBar_uPage.Maximum = 15;
            this._TrackBar_uPage.Name = "_TrackBar_uPage";
            this._TrackBar_uPage.Size = new System.Drawing.Size(104, 42);
            this._TrackBar_uPage.TabIndex = 6;
            this._TrackBar_uPage.ValueChanged += new System.EventHandler(this.Generic_ValueChanged);
            // 
            // _ASIC_Status
            // 
            this._ASIC_Status.Controls.Add(this._ASIC_INTO_RESET);
            this._ASIC_Status.Controls.Add(this._ASIC_Reset_Status);
            this._ASIC_Status.Controls.Add(this._Update_Status);
            this._ASIC_Status.Controls.Add(this._ASIC_PASS1000);
            this._ASIC_Status.Controls.Add(this._ASIC_NP);
            this._ASIC_Status.Controls.Add(this._ASIC_SS);
            this._ASIC_Status.Location = new System.Drawing.Point(102, 174);
            this._ASIC_Status.Name = "_ASIC_Status";
            this._ASIC_Status.Size = new System.Drawing.Size(138, 148);
            this._ASIC_Status.TabIndex = 10;
            this._ASIC_Status.TabStop = false;
            this._ASIC_Status.Text = "ASIC Status";
            // 
            // _ASIC_INTO_RESET
            // 
            this._ASIC_INTO_RESET.Location = new System.Drawing.Point(16, 108);
            this._ASIC_INTO_RESET.Name = "_ASIC_INTO_RESET";
            this._ASIC_INTO_RESET.Size = new System.Drawing.Size(111, 20);
            this._ASIC_INTO_RESET.TabIndex = 1;
            this._ASIC_INTO_RESET.Text = "INTO Reset";
            this._ASIC_INTO_RESET.UseVisualStyleBackColor = true;
            this._ASIC_INTO_RESET.Click += new System.EventHandler(this._ASIC_INTO_RESET_Click);
            // 
            // _ASIC_Reset_Status
            // 
            this._ASIC_Reset_Status.Location = new System.Drawing.Point(102, 19);
            this._ASIC_Reset_Status.Name = "_ASIC_Reset_Status";
            this._ASIC_Reset_Status.Size = new System.Drawing.Size(25, 62);
            this._ASIC_Reset_Status.TabIndex = 1;
            this._ASIC_Reset_Status.Text = "R";
            this._ASIC_Reset_Status.UseVisualStyleBackColor = true;
            this._ASIC_Reset_Status.Click += new System.EventHandler(this._ASIC_Reset_Status_Click);
            // 
            // _Update_Status
            // 
            this._Update_Status.Location = new System.Drawing.Point(16, 87);
            this._Update_Status.Name = "_Update_Status";
            this._Update_Status.Size = new System.Drawing.Size(112, 20);
            this._Update_Status.TabIndex = 1;
            this._Update_Status.Text = "Update";
            this._Update_Status.UseVisualStyleBackColor = true;
            this._Update_Status.Click += new System.EventHandler(this._Update_Status_Click);
            // 
            // _ASIC_PASS1000
            // 
            this._ASIC_PASS1000.AutoSize = true;
            this._ASIC_PASS1000.Enabled = false;
            this._ASIC_PASS1000.Location = new System.Drawing.Point(16, 64);
            this._ASIC_PASS1000.Name = "_ASIC_PASS1000";
            this._ASIC_PASS1000.Size = new System.Drawing.Size(78, 17);
            this._ASIC_PASS1000.TabIndex = 0;
            this._ASIC_PASS1000.Text = "PASS1000";
            this._ASIC_PASS1000.UseVisualStyleBackColor = true;
            // 
            // _ASIC_NP
            // 
            this._ASIC_NP.AutoSize = true;
            this._ASIC_NP.Enabled = false;
            this._ASIC_NP.Location = new System.Drawing.Point(16, 41);
            this._ASIC_NP.Name = "_ASIC_NP";
            this._ASIC_NP.Size = new System.Drawing.Size(41, 17);
            this._ASIC_NP.TabIndex = 0;
            this._ASIC_NP.Text = "NP";
            this._ASIC_NP.UseVisualStyleBackColor = true;
            // 
            // _ASIC_SS
            // 
            this._ASIC_SS.AutoSize = true;
            this._ASIC_SS.Enabled = false;
            this._ASIC_SS.Location = new System.Drawing.Point(16, 19);
            this._ASIC_SS.Name = "_ASIC_SS";
            this._ASIC_SS.Size = new System.Drawing.Size(40, 17);
            this._ASIC_SS.TabIndex = 0;
            this._ASIC_SS.Text = "SS";
            this._ASIC_SS.UseVisualStyleBackColor = true;
            // 
            // _LOG_File
            // 
            this._LOG_File.AutoSize = true;
            this._LOG_File.Checked = true;
            this._LOG_File.CheckState = System.Windows.Forms.CheckState.Checked;
            this._LOG_File.Location = new System.Drawing.Point(11, 17);
            this._LOG_File.Name = "_LOG_File";
            this._LOG_File.Size = new System.Drawing.Size(63, 17);
            this._LOG_File.TabIndex = 0;
            this._LOG_File.Text = "Log File";
            this._LOG_File.UseVisualStyleBackColor = true;
            this._LOG_File.CheckedChanged += new System.EventHandler(this._LOG_File_CheckedChanged);
            // 
            // _LOG_Purge
            // 
            this._LOG_Purge.Location = new System.Drawing.Point(98, 14);
            this._LOG_Purge.Name = "_LOG_Purge";
            this._LOG_Purge.Size = new System.Drawing.Size(127, 20);
            this._LOG_Purge.TabIndex = 1;
            this._LOG_Purge.Text = "Purge";
            this._LOG_Purge.UseVisualStyleBackColor = true;
            this._LOG_Purge.Click += new System.EventHandler(this._LOG_Purge_Click);
            // 
            // _GB_LOG
            // 
            this._GB_LOG.Controls.Add(this.button5);
            this._GB_LOG.Controls.Add(this._EVM_Log);
            this._GB_LOG.Controls.Add(this._ATM_Log);
            this._GB_LOG.Controls.Add(this.button8);
            this._GB_LOG.Controls.Add(this._ATM_Log_Run);
            this._GB_LOG.Controls.Add(this.button4);
            this._GB_LOG.Controls.Add(this._BlackBox_Run);
            this._GB_LOG.Controls.Add(this._LOG_Purge);
            this._GB_LOG.Controls.Add(this._LOG_File);
            this._GB_LOG.Location = new System.Drawing.Point(10, 328);
            this._GB_LOG.Name = "_GB_LOG";
            this._GB_LOG.Size = new System.Drawing.Size(372, 100);
            this._GB_LOG.TabIndex = 11;
            this._GB_LOG.TabStop = false;
            this._GB_LOG.Text = "Log";
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(98, 40);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(127, 20);
            this.button5.TabIndex = 1;
            this.button5.Text = "FPGA";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.LOG_FPGA_Click);
            // 
            // _ATM_Log
            // 
            this._ATM_Log.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ATM_Log.Location = new System.Drawing.Point(310, 37);
            this._ATM_Log.Name = "_ATM_Log";
            this._ATM_Log.Size = new System.Drawing.Size(22, 57);
            this._ATM_Log.TabIndex = 1;
            this._ATM_Log.Text = "ATM";
            this._ATM_Log.UseVisualStyleBackColor = true;
            this._ATM_Log.Click += new System.EventHandler(this._ATM_Log_Click);
            // 
            // button8
            // 
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.Location = new System.Drawing.Point(340, 37);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(22, 57);
            this.button8.TabIndex = 1;
            this.button8.Text = "BX";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.LOG_Blackbox_Click);
            // 
            // _ATM_Log_Run
            // 
            this._ATM_Log_Run.AutoSize = true;
            this._ATM_Log_Run.Location = new System.Drawing.Point(310, 14);
            this._ATM_Log_Run.Name = "_ATM_Log_Run";
            this._ATM_Log_Run.Size = new System.Drawing.Size(15, 14);
            this._ATM_Log_Run.TabIndex = 0;
            this._ATM_Log_Run.UseVisualStyleBackColor = true;
            this._ATM_Log_Run.CheckedChanged += new System.EventHandler(this._ATM_Log_Run_CheckedChanged);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(10, 37);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(33, 20);
            this.button4.TabIndex = 1;
            this.button4.Text = "FW";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.LOG_FW_Click);
            // 
            // _BlackBox_Run
            // 
            this._BlackBox_Run.AutoSize = true;
            this._BlackBox_Run.Location = new System.Drawing.Point(340, 14);
            this._BlackBox_Run.Name = "_BlackBox_Run";
            this._BlackBox_Run.Size = new System.Drawing.Size(15, 14);
            this._BlackBox_Run.TabIndex = 0;
            this._BlackBox_Run.UseVisualStyleBackColor = true;
            this._BlackBox_Run.CheckedChanged += new System.EventHandler(this._BlackBox_Run_CheckedChanged);
            // 
            // TrackBar_AddressMask
            // 
            this.TrackBar_AddressMask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TrackBar_AddressMask.LargeChange = 1;
            this.TrackBar_AddressMask.Location = new System.Drawing.Point(255, 168);
            this.TrackBar_AddressMask.Maximum = 3;
            this.TrackBar_AddressMask.Name = "TrackBar_AddressMask";
            this.TrackBar_AddressMask.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.TrackBar_AddressMask.Size = new System.Drawing.Size(42, 64);
            this.TrackBar_AddressMask.TabIndex = 12;
            this.TrackBar_AddressMask.Tag = "AddressMask";
            this.TrackBar_AddressMask.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.TrackBar_AddressMask.ValueChanged += new System.EventHandler(this.trackBar_AddressMask_Changed);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(299, 174);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(37, 13);
            this.label39.TabIndex = 17;
            this.label39.Text = "10000";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(300, 185);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(31, 13);
            this.label37.TabIndex = 15;
            this.label37.Text = "1000";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(300, 197);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(25, 13);
            this.label35.TabIndex = 13;
            this.label35.Text = "100";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(300, 208);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(19, 13);
            this.label33.TabIndex = 14;
            this.label33.Text = "10";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _VREF_W
            // 
            this._VREF_W.Location = new System.Drawing.Point(254, 291);
            this._VREF_W.Name = "_VREF_W";
            this._VREF_W.Size = new System.Drawing.Size(52, 20);
            this._VREF_W.TabIndex = 7;
            this._VREF_W.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._VREF_W.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._VREF_W.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // labelx
            // 
            this.labelx.AutoSize = true;
            this.labelx.Location = new System.Drawing.Point(312, 295);
            this.labelx.Name = "labelx";
            this.labelx.Size = new System.Drawing.Size(63, 13);
            this.labelx.TabIndex = 8;
            this.labelx.Text = "VREF Write";
            // 
            // _AUX_Length
            // 
            this._AUX_Length.Location = new System.Drawing.Point(254, 265);
            this._AUX_Length.Name = "_AUX_Length";
            this._AUX_Length.Size = new System.Drawing.Size(52, 20);
            this._AUX_Length.TabIndex = 7;
            this._AUX_Length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._AUX_Length.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._AUX_Length.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(312, 268);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "AUX Length";
            // 
            // _ASIC_CKRST
            // 
            this._ASIC_CKRST.AutoSize = true;
            this._ASIC_CKRST.Location = new System.Drawing.Point(255, 236);
            this._ASIC_CKRST.Name = "_ASIC_CKRST";
            this._ASIC_CKRST.Size = new System.Drawing.Size(62, 17);
            this._ASIC_CKRST.TabIndex = 0;
            this._ASIC_CKRST.Text = "CKRST";
            this._ASIC_CKRST.UseVisualStyleBackColor = true;
            this._ASIC_CKRST.CheckedChanged += new System.EventHandler(this._ASIC_CKRST_CheckedChanged);
            // 
            // _GB_RAM_ROM
            // 
            this._GB_RAM_ROM.Controls.Add(this.button3);
            this._GB_RAM_ROM.Controls.Add(this.button2);
            this._GB_RAM_ROM.Controls.Add(this._ROM_Length);
            this._GB_RAM_ROM.Controls.Add(this._ROM_Start);
            this._GB_RAM_ROM.Controls.Add(this._RAM_Length);
            this._GB_RAM_ROM.Controls.Add(this._RAM_Start);
            this._GB_RAM_ROM.Location = new System.Drawing.Point(10, 434);
            this._GB_RAM_ROM.Name = "_GB_RAM_ROM";
            this._GB_RAM_ROM.Size = new System.Drawing.Size(230, 70);
            this._GB_RAM_ROM.TabIndex = 18;
            this._GB_RAM_ROM.TabStop = false;
            this._GB_RAM_ROM.Text = "Memory";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(126, 41);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(81, 20);
            this.button3.TabIndex = 1;
            this.button3.Text = "ROM Dump";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.ROM_Dump_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(126, 19);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 20);
            this.button2.TabIndex = 1;
            this.button2.Text = "RAM Dump";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.RAM_Dump_Click);
            // 
            // _ROM_Length
            // 
            this._ROM_Length.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ROM_Length.Location = new System.Drawing.Point(68, 42);
            this._ROM_Length.Name = "_ROM_Length";
            this._ROM_Length.Size = new System.Drawing.Size(52, 20);
            this._ROM_Length.TabIndex = 7;
            this._ROM_Length.Text = "0";
            this._ROM_Length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._ROM_Length.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._ROM_Length.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _ROM_Start
            // 
            this._ROM_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ROM_Start.Location = new System.Drawing.Point(10, 42);
            this._ROM_Start.Name = "_ROM_Start";
            this._ROM_Start.Size = new System.Drawing.Size(52, 20);
            this._ROM_Start.TabIndex = 7;
            this._ROM_Start.Text = "0";
            this._ROM_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._ROM_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._ROM_Start.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _RAM_Length
            // 
            this._RAM_Length.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._RAM_Length.Location = new System.Drawing.Point(68, 19);
            this._RAM_Length.Name = "_RAM_Length";
            this._RAM_Length.Size = new System.Drawing.Size(52, 20);
            this._RAM_Length.TabIndex = 7;
            this._RAM_Length.Text = "0";
            this._RAM_Length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._RAM_Length.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._RAM_Length.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _RAM_Start
            // 
            this._RAM_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._RAM_Start.Location = new System.Drawing.Point(10, 19);
            this._RAM_Start.Name = "_RAM_Start";
            this._RAM_Start.Size = new System.Drawing.Size(52, 20);
            this._RAM_Start.TabIndex = 7;
            this._RAM_Start.Text = "0";
            this._RAM_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._RAM_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._RAM_Start.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _GB_ID
            // 
            this._GB_ID.Controls.Add(this._ID_File);
            this._GB_ID.Controls.Add(this._ID_Get);
            this._GB_ID.Controls.Add(this._ID_Write);
            this._GB_ID.Location = new System.Drawing.Point(249, 434);
            this._GB_ID.Name = "_GB_ID";
            this._GB_ID.Size = new System.Drawing.Size(133, 70);
            this._GB_ID.TabIndex = 19;
            this._GB_ID.TabStop = false;
            this._GB_ID.Text = "ID";
            // 
            // _ID_File
            // 
            this._ID_File.Location = new System.Drawing.Point(10, 15);
            this._ID_File.Name = "_ID_File";
            this._ID_File.Size = new System.Drawing.Size(113, 20);
            this._ID_File.TabIndex = 7;
            this._ID_File.Text = "ID";
            this._ID_File.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._ID_File.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._ID_File.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _ID_Get
            // 
            this._ID_Get.Location = new System.Drawing.Point(71, 42);
            this._ID_Get.Name = "_ID_Get";
            this._ID_Get.Size = new System.Drawing.Size(52, 20);
            this._ID_Get.TabIndex = 1;
            this._ID_Get.Text = "Get";
            this._ID_Get.UseVisualStyleBackColor = true;
            this._ID_Get.Click += new System.EventHandler(this.ID_Get_Click);
            // 
            // _ID_Write
            // 
            this._ID_Write.Location = new System.Drawing.Point(10, 42);
            this._ID_Write.Name = "_ID_Write";
            this._ID_Write.Size = new System.Drawing.Size(52, 20);
            this._ID_Write.TabIndex = 1;
            this._ID_Write.Text = "Write";
            this._ID_Write.UseVisualStyleBackColor = true;
            this._ID_Write.Click += new System.EventHandler(this.ID_Write_Click);
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(339, 238);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(41, 20);
            this.button6.TabIndex = 1;
            this.button6.Text = "F2E";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.Signature_Setup_F2E);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(340, 212);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(42, 20);
            this.button7.TabIndex = 1;
            this.button7.Text = "E2F";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.Signature_Setup_E2F);
            // 
            // _GPIO_WF
            // 
            this._GPIO_WF.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._GPIO_WF.Location = new System.Drawing.Point(342, 174);
            this._GPIO_WF.Name = "_GPIO_WF";
            this._GPIO_WF.Size = new System.Drawing.Size(53, 31);
            this._GPIO_WF.TabIndex = 20;
            this._GPIO_WF.Text = "gpio wf";
            this._GPIO_WF.UseVisualStyleBackColor = true;
            this._GPIO_WF.Click += new System.EventHandler(this._GPIO_WF_Click);
            // 
            // _EVM_Log
            // 
            this._EVM_Log.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._EVM_Log.Location = new System.Drawing.Point(282, 37);
            this._EVM_Log.Name = "_EVM_Log";
            this._EVM_Log.Size = new System.Drawing.Size(22, 57);
            this._EVM_Log.TabIndex = 1;
            this._EVM_Log.Text = "EVM";
            this._EVM_Log.UseVisualStyleBackColor = true;
            this._EVM_Log.Click += new System.EventHandler(this._EVM_Log_Click);
            // 
            // Tab_Debug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GPIO_WF);
            this.Controls.Add(this._GB_ID);
            this.Controls.Add(this._GB_RAM_ROM);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelx);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label35);
            this.Controls.Add(this._AUX_Length);
            this.Controls.Add(this._VREF_W);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.TrackBar_AddressMask);
            this.Controls.Add(this._ASIC_Status);
            this.Controls.Add(this._Debug_Module);
            this.Controls.Add(this._Mask);
            this.Controls.Add(this._ASIC_CKRST);
            this.Controls.Add(this._ASIC);
            this.Controls.Add(this._GB_LOG);
            this.Name = "Tab_Debug";
            this.Size = new System.Drawing.Size(411, 514);
            this._Mask.ResumeLayout(false);
            this._Mask.PerformLayout();
            this._ASIC.ResumeLayout(false);
            this._ASIC.PerformLayout();
            this._Debug_Module.ResumeLayout(false);
            this._Debug_Module.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TrackBar_uPage_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TrackBar_uPage)).EndInit();
            this._ASIC_Status.ResumeLayout(false);
            this._ASIC_Status.PerformLayout();
            this._GB_LOG.ResumeLayout(false);
            this._GB_LOG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar_AddressMask)).EndInit();
            this._GB_RAM_ROM.ResumeLayout(false);
            this._GB_RAM_ROM.PerformLayout();
            this._GB_ID.ResumeLayout(false);
            this._GB_ID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox _Mask;
        private System.Windows.Forms.GroupBox _ASIC;
        private System.Windows.Forms.CheckBox _ASIC_ATE;
        private System.Windows.Forms.CheckBox _ASIC_KE;
        private System.Windows.Forms.CheckBox _ASIC_Stop;
        private System.Windows.Forms.CheckBox _ASIC_Reset;
        private System.Windows.Forms.CheckBox _ASIC_WR;
        private System.Windows.Forms.TextBox _uPage;
        private System.Windows.Forms.CheckBox _ASIC_KS;
        private System.Windows.Forms.CheckBox _ASIC_RPSS;
        private System.Windows.Forms.CheckBox _ASIC_CK2S;
        private System.Windows.Forms.CheckBox _ASIC_PE;
        private System.Windows.Forms.CheckBox _ASIC_HSPC;
        private System.Windows.Forms.CheckBox _ASIC_HSTC;
        private System.Windows.Forms.CheckBox _ASIC_CKIE;
        private System.Windows.Forms.GroupBox _Debug_Module;
        private System.Windows.Forms.TextBox _uPage_Count;
        private System.Windows.Forms.TrackBar _TrackBar_uPage_Count;
        private System.Windows.Forms.TrackBar _TrackBar_uPage;
        private System.Windows.Forms.GroupBox _ASIC_Status;
        private System.Windows.Forms.CheckBox _ASIC_NP;
        private System.Windows.Forms.CheckBox _ASIC_SS;
        private System.Windows.Forms.CheckBox _ASIC_PASS1000;
        private System.Windows.Forms.Button _Update_Status;
        private System.Windows.Forms.Button _ASIC_Reset_Status;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _ASIC_INTO_RESET;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _INTNP_Width;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox _LOG_File;
        private System.Windows.Forms.Button _LOG_Purge;
        private System.Windows.Forms.GroupBox _GB_LOG;
        private System.Windows.Forms.TrackBar TrackBar_AddressMask;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox _VREF_W;
        private System.Windows.Forms.Label labelx;
        private System.Windows.Forms.Label _DIV;
        private System.Windows.Forms.TextBox _AUX_Length;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox _ASIC_CKRST;
        private System.Windows.Forms.GroupBox _GB_RAM_ROM;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox _ROM_Length;
        private System.Windows.Forms.TextBox _ROM_Start;
        private System.Windows.Forms.TextBox _RAM_Length;
        private System.Windows.Forms.TextBox _RAM_Start;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.GroupBox _GB_ID;
        private System.Windows.Forms.TextBox _ID_File;
        private System.Windows.Forms.Button _ID_Get;
        private System.Windows.Forms.Button _ID_Write;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button _GPIO_WF;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.CheckBox _BlackBox_Run;
        private System.Windows.Forms.Button _ATM_Log;
        private System.Windows.Forms.CheckBox _ATM_Log_Run;
        private System.Windows.Forms.CheckBox _Mask_RAM_0;
        private System.Windows.Forms.CheckBox _Mask_RAM_5;
        private System.Windows.Forms.CheckBox _Mask_RAM_3;
        private System.Windows.Forms.CheckBox _Mask_RAM_1;
        private System.Windows.Forms.CheckBox _Mask_RAM_4;
        private System.Windows.Forms.CheckBox _Mask_RAM_2;
        private System.Windows.Forms.Button _EVM_Log;
    }
}
