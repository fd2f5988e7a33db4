namespace AutoMacro.Forms
{
    partial class FrmAnswer
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnswer));
            radTitleBar1 = new Telerik.WinControls.UI.RadTitleBar();
            roundRectShapeTitle = new Telerik.WinControls.RoundRectShape(components);
            roundRectShapeForm = new Telerik.WinControls.RoundRectShape(components);
            pnlQuestion = new System.Windows.Forms.Panel();
            pnlAnswer = new System.Windows.Forms.Panel();
            lblAnswer = new System.Windows.Forms.Label();
            pnlExercise = new System.Windows.Forms.Panel();
            lblExerciseText = new Telerik.WinControls.UI.RadLabel();
            pnlButton = new System.Windows.Forms.Panel();
            btnExit = new Telerik.WinControls.UI.RadButton();
            btnNext = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)radTitleBar1).BeginInit();
            pnlQuestion.SuspendLayout();
            pnlAnswer.SuspendLayout();
            pnlExercise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblExerciseText).BeginInit();
            pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnExit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnNext).BeginInit();
            SuspendLayout();
            // 
            // radTitleBar1
            // 
            radTitleBar1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(radTitleBar1, "radTitleBar1");
            radTitleBar1.Name = "radTitleBar1";
            radTitleBar1.RootElement.AccessibleDescription = resources.GetString("radTitleBar1.RootElement.AccessibleDescription");
            radTitleBar1.RootElement.AccessibleName = resources.GetString("radTitleBar1.RootElement.AccessibleName");
            radTitleBar1.RootElement.ApplyShapeToControl = true;
            radTitleBar1.RootElement.ControlBounds = new System.Drawing.Rectangle(2, 2, 496, 23);
            radTitleBar1.RootElement.Shape = roundRectShapeTitle;
            radTitleBar1.TabStop = false;
            // 
            // roundRectShapeTitle
            // 
            roundRectShapeTitle.BottomLeftRounded = false;
            roundRectShapeTitle.BottomRightRounded = false;
            // 
            // pnlQuestion
            // 
            resources.ApplyResources(pnlQuestion, "pnlQuestion");
            pnlQuestion.BackColor = System.Drawing.Color.White;
            pnlQuestion.Controls.Add(pnlAnswer);
            pnlQuestion.Controls.Add(pnlExercise);
            pnlQuestion.Controls.Add(pnlButton);
            pnlQuestion.Name = "pnlQuestion";
            // 
            // pnlAnswer
            // 
            resources.ApplyResources(pnlAnswer, "pnlAnswer");
            pnlAnswer.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
            pnlAnswer.Controls.Add(lblAnswer);
            pnlAnswer.Name = "pnlAnswer";
            // 
            // lblAnswer
            // 
            resources.ApplyResources(lblAnswer, "lblAnswer");
            lblAnswer.BackColor = System.Drawing.SystemColors.ActiveBorder;
            lblAnswer.ForeColor = System.Drawing.Color.White;
            lblAnswer.Name = "lblAnswer";
            // 
            // pnlExercise
            // 
            resources.ApplyResources(pnlExercise, "pnlExercise");
            pnlExercise.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
            pnlExercise.Controls.Add(lblExerciseText);
            pnlExercise.Name = "pnlExercise";
            // 
            // lblExerciseText
            // 
            lblExerciseText.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
            resources.ApplyResources(lblExerciseText, "lblExerciseText");
            lblExerciseText.Name = "lblExerciseText";
            lblExerciseText.RootElement.AccessibleDescription = resources.GetString("lblExerciseText.RootElement.AccessibleDescription");
            lblExerciseText.RootElement.AccessibleName = resources.GetString("lblExerciseText.RootElement.AccessibleName");
            lblExerciseText.RootElement.ControlBounds = new System.Drawing.Rectangle(1, 1, 492, 44);
            lblExerciseText.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            lblExerciseText.RootElement.MinSize = new System.Drawing.Size(0, 0);
            // 
            // pnlButton
            // 
            resources.ApplyResources(pnlButton, "pnlButton");
            pnlButton.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
            pnlButton.Controls.Add(btnExit);
            pnlButton.Controls.Add(btnNext);
            pnlButton.Name = "pnlButton";
            // 
            // btnExit
            // 
            resources.ApplyResources(btnExit, "btnExit");
            btnExit.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Name = "btnExit";
            btnExit.RootElement.AccessibleDescription = resources.GetString("btnExit.RootElement.AccessibleDescription");
            btnExit.RootElement.AccessibleName = resources.GetString("btnExit.RootElement.AccessibleName");
            btnExit.RootElement.ControlBounds = new System.Drawing.Rectangle(199, 9, 109, 33);
            btnExit.Click += new System.EventHandler(BtnExit_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(btnNext, "btnNext");
            btnNext.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnNext.Name = "btnNext";
            btnNext.RootElement.AccessibleDescription = resources.GetString("btnNext.RootElement.AccessibleDescription");
            btnNext.RootElement.AccessibleName = resources.GetString("btnNext.RootElement.AccessibleName");
            btnNext.RootElement.ControlBounds = new System.Drawing.Rectangle(333, 9, 143, 33);
            btnNext.Click += new System.EventHandler(BtnNext_Click);
            // 
            // FrmAnswer
            // 
            AcceptButton = btnNext;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderColor = System.Drawing.Color.FromArgb(59, 90, 130);
            CancelButton = btnExit;
            Controls.Add(pnlQuestion);
            Controls.Add(radTitleBar1);
            MaximizeBox = false;
            Name = "FrmAnswer";
            Shape = roundRectShapeForm;
            ThemeName = "ControlDefault";
            TopMost = true;
            Activated += new System.EventHandler(FrmAnswer_Activated);
            ((System.ComponentModel.ISupportInitialize)radTitleBar1).EndInit();
            pnlQuestion.ResumeLayout(false);
            pnlQuestion.PerformLayout();
            pnlAnswer.ResumeLayout(false);
            pnlAnswer.PerformLayout();
            pnlExercise.ResumeLayout(false);
            pnlExercise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lblExerciseText).EndInit();
            pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnExit).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnNext).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Telerik.WinControls.UI.RadTitleBar radTitleBar1;
        private Telerik.WinControls.RoundRectShape roundRectShapeForm;
        private Telerik.WinControls.RoundRectShape roundRectShapeTitle;
        private System.Windows.Forms.Panel pnlQuestion;
        private System.Windows.Forms.Panel pnlAnswer;
        private System.Windows.Forms.Label lblAnswer;
        private System.Windows.Forms.Panel pnlExercise;
        private Telerik.WinControls.UI.RadLabel lblExerciseText;
        private System.Windows.Forms.Panel pnlButton;
        private Telerik.WinControls.UI.RadButton btnNext;
        private Telerik.WinControls.UI.RadButton btnExit;
    }
}
