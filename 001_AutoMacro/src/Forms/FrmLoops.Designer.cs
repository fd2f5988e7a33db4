using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AutoMacro.Forms
{
    partial class FrmLoops
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        internal static class NativeMethods
        {
            [DllImport("user32.dll", EntryPoint = "SendMessage")]
            internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

            [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
            internal static extern bool ReleaseCapture();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoops));
            this.lblLoop = new System.Windows.Forms.Label();
            this.cbxLoops = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.cbxSheet = new System.Windows.Forms.ComboBox();
            this.lblSheet = new System.Windows.Forms.Label();
            this.chkDefineCriteria = new System.Windows.Forms.CheckBox();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.btnInsertAsMacro1 = new System.Windows.Forms.Button();
            this.btnInsert1 = new System.Windows.Forms.Button();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.pnlCriteria = new System.Windows.Forms.Panel();
            this.gbxCriteria = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.chkCriteria3 = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.chkCriteria2 = new System.Windows.Forms.CheckBox();
            this.loopCriteria3 = new AutoMacro.UserCtrl.LoopCriteria();
            this.loopCriteria2 = new AutoMacro.UserCtrl.LoopCriteria();
            this.loopCriteria1 = new AutoMacro.UserCtrl.LoopCriteria();
            this.chkMatchAction = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnInsert2 = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.btnInsertAsMacro2 = new System.Windows.Forms.Button();
            this.gbxLoopThrough = new System.Windows.Forms.GroupBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.cbxEndCell = new System.Windows.Forms.ComboBox();
            this.pnlLoopNumber = new System.Windows.Forms.Panel();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblEndNumber = new System.Windows.Forms.Label();
            this.lblStartNumber = new System.Windows.Forms.Label();
            this.txtEndNumber = new System.Windows.Forms.TextBox();
            this.txtStartNumber = new System.Windows.Forms.TextBox();
            this.gbxAction = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.loopAction1 = new AutoMacro.UserCtrl.LoopAction();
            this.loopAction2 = new AutoMacro.UserCtrl.LoopAction();
            this.loopAction3 = new AutoMacro.UserCtrl.LoopAction();
            this.lblBorderExt1 = new System.Windows.Forms.Label();
            this.Titlebar = new System.Windows.Forms.Label();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.lblNoCriteria = new System.Windows.Forms.Label();
            this.lblBorderCriteria = new System.Windows.Forms.Label();
            this.lblBorderNoCriteria = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBorderExt2 = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtLoopCode = new AutoMacro.UserCtrl.CodeTextBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblReset = new System.Windows.Forms.Label();
            this.pnlButton.SuspendLayout();
            this.pnlCriteria.SuspendLayout();
            this.gbxCriteria.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbxLoopThrough.SuspendLayout();
            this.pnlLoopNumber.SuspendLayout();
            this.gbxAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoop
            // 
            resources.ApplyResources(this.lblLoop, "lblLoop");
            this.lblLoop.Name = "lblLoop";
            // 
            // cbxLoops
            // 
            this.cbxLoops.FormattingEnabled = true;
            resources.ApplyResources(this.cbxLoops, "cbxLoops");
            this.cbxLoops.Name = "cbxLoops";
            this.cbxLoops.SelectedIndexChanged += new System.EventHandler(this.CbxLoops_SelectedIndexChanged);
            this.cbxLoops.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxLoops_KeyPress);
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // txtRange
            // 
            resources.ApplyResources(this.txtRange, "txtRange");
            this.txtRange.Name = "txtRange";
            this.txtRange.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.txtRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCtrl_KeyPress);
            // 
            // cbxSheet
            // 
            this.cbxSheet.FormattingEnabled = true;
            resources.ApplyResources(this.cbxSheet, "cbxSheet");
            this.cbxSheet.Name = "cbxSheet";
            this.cbxSheet.SelectedIndexChanged += new System.EventHandler(this.CbxSheet_SelectedIndexChanged);
            // 
            // lblSheet
            // 
            resources.ApplyResources(this.lblSheet, "lblSheet");
            this.lblSheet.Name = "lblSheet";
            // 
            // chkDefineCriteria
            // 
            resources.ApplyResources(this.chkDefineCriteria, "chkDefineCriteria");
            this.chkDefineCriteria.BackColor = System.Drawing.SystemColors.Control;
            this.chkDefineCriteria.Name = "chkDefineCriteria";
            this.chkDefineCriteria.UseVisualStyleBackColor = false;
            this.chkDefineCriteria.CheckedChanged += new System.EventHandler(this.ChkNoCriteria_CheckedChanged);
            // 
            // btnClose1
            // 
            this.btnClose1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose1, "btnClose1");
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnInsertAsMacro1
            // 
            resources.ApplyResources(this.btnInsertAsMacro1, "btnInsertAsMacro1");
            this.btnInsertAsMacro1.Name = "btnInsertAsMacro1";
            this.btnInsertAsMacro1.UseVisualStyleBackColor = true;
            this.btnInsertAsMacro1.Click += new System.EventHandler(this.BtnInsertAsMacro_Click);
            // 
            // btnInsert1
            // 
            resources.ApplyResources(this.btnInsert1, "btnInsert1");
            this.btnInsert1.Name = "btnInsert1";
            this.btnInsert1.UseVisualStyleBackColor = true;
            this.btnInsert1.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButton.Controls.Add(this.btnInsert1);
            this.pnlButton.Controls.Add(this.btnClose1);
            this.pnlButton.Controls.Add(this.btnInsertAsMacro1);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            // 
            // pnlCriteria
            // 
            this.pnlCriteria.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCriteria.Controls.Add(this.gbxCriteria);
            this.pnlCriteria.Controls.Add(this.chkMatchAction);
            this.pnlCriteria.Controls.Add(this.panel3);
            resources.ApplyResources(this.pnlCriteria, "pnlCriteria");
            this.pnlCriteria.Name = "pnlCriteria";
            // 
            // gbxCriteria
            // 
            this.gbxCriteria.Controls.Add(this.textBox3);
            this.gbxCriteria.Controls.Add(this.chkCriteria3);
            this.gbxCriteria.Controls.Add(this.textBox2);
            this.gbxCriteria.Controls.Add(this.chkCriteria2);
            this.gbxCriteria.Controls.Add(this.loopCriteria3);
            this.gbxCriteria.Controls.Add(this.loopCriteria2);
            this.gbxCriteria.Controls.Add(this.loopCriteria1);
            resources.ApplyResources(this.gbxCriteria, "gbxCriteria");
            this.gbxCriteria.Name = "gbxCriteria";
            this.gbxCriteria.TabStop = false;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // chkCriteria3
            // 
            resources.ApplyResources(this.chkCriteria3, "chkCriteria3");
            this.chkCriteria3.Name = "chkCriteria3";
            this.chkCriteria3.UseVisualStyleBackColor = true;
            this.chkCriteria3.CheckedChanged += new System.EventHandler(this.ChkCriteria3_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // chkCriteria2
            // 
            resources.ApplyResources(this.chkCriteria2, "chkCriteria2");
            this.chkCriteria2.Name = "chkCriteria2";
            this.chkCriteria2.UseVisualStyleBackColor = true;
            this.chkCriteria2.CheckedChanged += new System.EventHandler(this.ChkCriteria2_CheckedChanged);
            // 
            // loopCriteria3
            // 
            this.loopCriteria3.CrtIndex = 1;
            this.loopCriteria3.CrtNth = "";
            this.loopCriteria3.CrtValue = "";
            resources.ApplyResources(this.loopCriteria3, "loopCriteria3");
            this.loopCriteria3.LoopType = Enum_Loops.Cells;
            this.loopCriteria3.Name = "loopCriteria3";
            this.loopCriteria3.No = "3";
            this.loopCriteria3.CriteriaChanged += new System.EventHandler(this.LoopCriteria_CriteriaChanged);
            // 
            // loopCriteria2
            // 
            this.loopCriteria2.CrtIndex = 1;
            this.loopCriteria2.CrtNth = "";
            this.loopCriteria2.CrtValue = "";
            resources.ApplyResources(this.loopCriteria2, "loopCriteria2");
            this.loopCriteria2.LoopType = Enum_Loops.Cells;
            this.loopCriteria2.Name = "loopCriteria2";
            this.loopCriteria2.No = "2";
            this.loopCriteria2.CriteriaChanged += new System.EventHandler(this.LoopCriteria_CriteriaChanged);
            // 
            // loopCriteria1
            // 
            this.loopCriteria1.CrtIndex = 1;
            this.loopCriteria1.CrtNth = "";
            this.loopCriteria1.CrtValue = "";
            resources.ApplyResources(this.loopCriteria1, "loopCriteria1");
            this.loopCriteria1.LoopType = Enum_Loops.Cells;
            this.loopCriteria1.Name = "loopCriteria1";
            this.loopCriteria1.No = "1";
            this.loopCriteria1.CriteriaChanged += new System.EventHandler(this.LoopCriteria_CriteriaChanged);
            // 
            // chkMatchAction
            // 
            resources.ApplyResources(this.chkMatchAction, "chkMatchAction");
            this.chkMatchAction.Name = "chkMatchAction";
            this.chkMatchAction.UseVisualStyleBackColor = true;
            this.chkMatchAction.CheckedChanged += new System.EventHandler(this.ChkMatchAction_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnInsert2);
            this.panel3.Controls.Add(this.btnClose2);
            this.panel3.Controls.Add(this.btnInsertAsMacro2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnInsert2
            // 
            resources.ApplyResources(this.btnInsert2, "btnInsert2");
            this.btnInsert2.Name = "btnInsert2";
            this.btnInsert2.UseVisualStyleBackColor = true;
            this.btnInsert2.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnClose2
            // 
            resources.ApplyResources(this.btnClose2, "btnClose2");
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnInsertAsMacro2
            // 
            resources.ApplyResources(this.btnInsertAsMacro2, "btnInsertAsMacro2");
            this.btnInsertAsMacro2.Name = "btnInsertAsMacro2";
            this.btnInsertAsMacro2.UseVisualStyleBackColor = true;
            this.btnInsertAsMacro2.Click += new System.EventHandler(this.BtnInsertAsMacro_Click);
            // 
            // gbxLoopThrough
            // 
            this.gbxLoopThrough.BackColor = System.Drawing.SystemColors.Control;
            this.gbxLoopThrough.Controls.Add(this.lblEnd);
            this.gbxLoopThrough.Controls.Add(this.lblLoop);
            this.gbxLoopThrough.Controls.Add(this.lblSheet);
            this.gbxLoopThrough.Controls.Add(this.cbxSheet);
            this.gbxLoopThrough.Controls.Add(this.cbxEndCell);
            this.gbxLoopThrough.Controls.Add(this.lblStart);
            this.gbxLoopThrough.Controls.Add(this.cbxLoops);
            this.gbxLoopThrough.Controls.Add(this.txtRange);
            this.gbxLoopThrough.Controls.Add(this.pnlLoopNumber);
            resources.ApplyResources(this.gbxLoopThrough, "gbxLoopThrough");
            this.gbxLoopThrough.Name = "gbxLoopThrough";
            this.gbxLoopThrough.TabStop = false;
            // 
            // lblEnd
            // 
            resources.ApplyResources(this.lblEnd, "lblEnd");
            this.lblEnd.Name = "lblEnd";
            // 
            // cbxEndCell
            // 
            this.cbxEndCell.FormattingEnabled = true;
            resources.ApplyResources(this.cbxEndCell, "cbxEndCell");
            this.cbxEndCell.Name = "cbxEndCell";
            this.cbxEndCell.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.cbxEndCell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCtrl_KeyPress);
            // 
            // pnlLoopNumber
            // 
            this.pnlLoopNumber.Controls.Add(this.txtStep);
            this.pnlLoopNumber.Controls.Add(this.lblStep);
            this.pnlLoopNumber.Controls.Add(this.lblEndNumber);
            this.pnlLoopNumber.Controls.Add(this.lblStartNumber);
            this.pnlLoopNumber.Controls.Add(this.txtEndNumber);
            this.pnlLoopNumber.Controls.Add(this.txtStartNumber);
            resources.ApplyResources(this.pnlLoopNumber, "pnlLoopNumber");
            this.pnlLoopNumber.Name = "pnlLoopNumber";
            // 
            // txtStep
            // 
            resources.ApplyResources(this.txtStep, "txtStep");
            this.txtStep.Name = "txtStep";
            this.txtStep.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.Name = "lblStep";
            // 
            // lblEndNumber
            // 
            resources.ApplyResources(this.lblEndNumber, "lblEndNumber");
            this.lblEndNumber.Name = "lblEndNumber";
            // 
            // lblStartNumber
            // 
            resources.ApplyResources(this.lblStartNumber, "lblStartNumber");
            this.lblStartNumber.Name = "lblStartNumber";
            // 
            // txtEndNumber
            // 
            resources.ApplyResources(this.txtEndNumber, "txtEndNumber");
            this.txtEndNumber.Name = "txtEndNumber";
            this.txtEndNumber.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            // 
            // txtStartNumber
            // 
            resources.ApplyResources(this.txtStartNumber, "txtStartNumber");
            this.txtStartNumber.Name = "txtStartNumber";
            this.txtStartNumber.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            // 
            // gbxAction
            // 
            this.gbxAction.BackColor = System.Drawing.SystemColors.Control;
            this.gbxAction.Controls.Add(this.label1);
            this.gbxAction.Controls.Add(this.loopAction1);
            this.gbxAction.Controls.Add(this.loopAction2);
            this.gbxAction.Controls.Add(this.loopAction3);
            resources.ApplyResources(this.gbxAction, "gbxAction");
            this.gbxAction.Name = "gbxAction";
            this.gbxAction.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // loopAction1
            // 
            this.loopAction1.ActIndex = 0;
            this.loopAction1.ActStyle = "";
            this.loopAction1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.loopAction1, "loopAction1");
            this.loopAction1.LoopType = Enum_Loops.Cells;
            this.loopAction1.Name = "loopAction1";
            this.loopAction1.No = "1";
            this.loopAction1.ActionChanged += new System.EventHandler(this.LoopAction_ActionChanged);
            // 
            // loopAction2
            // 
            this.loopAction2.ActIndex = 0;
            this.loopAction2.ActStyle = "";
            this.loopAction2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.loopAction2, "loopAction2");
            this.loopAction2.LoopType = Enum_Loops.Cells;
            this.loopAction2.Name = "loopAction2";
            this.loopAction2.No = "2";
            this.loopAction2.ActionChanged += new System.EventHandler(this.LoopAction_ActionChanged);
            // 
            // loopAction3
            // 
            this.loopAction3.ActIndex = 0;
            this.loopAction3.ActStyle = "";
            this.loopAction3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.loopAction3, "loopAction3");
            this.loopAction3.LoopType = Enum_Loops.Cells;
            this.loopAction3.Name = "loopAction3";
            this.loopAction3.No = "3";
            this.loopAction3.ActionChanged += new System.EventHandler(this.LoopAction_ActionChanged);
            // 
            // lblBorderExt1
            // 
            this.lblBorderExt1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblBorderExt1, "lblBorderExt1");
            this.lblBorderExt1.Name = "lblBorderExt1";
            // 
            // Titlebar
            // 
            this.Titlebar.BackColor = System.Drawing.Color.White;
            this.Titlebar.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Titlebar, "Titlebar");
            this.Titlebar.Name = "Titlebar";
            // 
            // lblCriteria
            // 
            this.lblCriteria.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblCriteria, "lblCriteria");
            this.lblCriteria.Name = "lblCriteria";
            // 
            // lblNoCriteria
            // 
            this.lblNoCriteria.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblNoCriteria, "lblNoCriteria");
            this.lblNoCriteria.Name = "lblNoCriteria";
            // 
            // lblBorderCriteria
            // 
            this.lblBorderCriteria.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(131)))), ((int)(((byte)(215)))));
            resources.ApplyResources(this.lblBorderCriteria, "lblBorderCriteria");
            this.lblBorderCriteria.Name = "lblBorderCriteria";
            // 
            // lblBorderNoCriteria
            // 
            this.lblBorderNoCriteria.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(131)))), ((int)(((byte)(215)))));
            resources.ApplyResources(this.lblBorderNoCriteria, "lblBorderNoCriteria");
            this.lblBorderNoCriteria.Name = "lblBorderNoCriteria";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(131)))), ((int)(((byte)(215)))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblBorderExt2
            // 
            this.lblBorderExt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(131)))), ((int)(((byte)(215)))));
            resources.ApplyResources(this.lblBorderExt2, "lblBorderExt2");
            this.lblBorderExt2.Name = "lblBorderExt2";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.White;
            this.picClose.BackgroundImage = global::AutoMacro.Properties.Resources.close;
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.picClose.MouseLeave += new System.EventHandler(this.PicClose_MouseLeave);
            this.picClose.MouseHover += new System.EventHandler(this.PicClose_MouseHover);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // txtLoopCode
            // 
            this.txtLoopCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLoopCode, "txtLoopCode");
            this.txtLoopCode.Name = "txtLoopCode";
            this.txtLoopCode.ReadOnly = true;
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblWarning.Name = "lblWarning";
            // 
            // lblReset
            // 
            resources.ApplyResources(this.lblReset, "lblReset");
            this.lblReset.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblReset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReset.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblReset.Name = "lblReset";
            this.lblReset.Click += new System.EventHandler(this.lblReset_Click);
            // 
            // FrmLoops
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CancelButton = this.btnClose1;
            this.Controls.Add(this.lblReset);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.Titlebar);
            this.Controls.Add(this.txtLoopCode);
            this.Controls.Add(this.lblBorderExt1);
            this.Controls.Add(this.gbxAction);
            this.Controls.Add(this.gbxLoopThrough);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.chkDefineCriteria);
            this.Controls.Add(this.pnlCriteria);
            this.Controls.Add(this.lblNoCriteria);
            this.Controls.Add(this.lblCriteria);
            this.Controls.Add(this.lblBorderCriteria);
            this.Controls.Add(this.lblBorderNoCriteria);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblBorderExt2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoops";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoops_FormClosing);
            this.Load += new System.EventHandler(this.FrmLoops_Load);
            this.pnlButton.ResumeLayout(false);
            this.pnlCriteria.ResumeLayout(false);
            this.pnlCriteria.PerformLayout();
            this.gbxCriteria.ResumeLayout(false);
            this.gbxCriteria.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gbxLoopThrough.ResumeLayout(false);
            this.gbxLoopThrough.PerformLayout();
            this.pnlLoopNumber.ResumeLayout(false);
            this.pnlLoopNumber.PerformLayout();
            this.gbxAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
