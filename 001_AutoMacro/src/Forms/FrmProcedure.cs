/*
 * Builds the text of a VBA Sub or Function skeleton from the form's check boxes, radio buttons and
 * text boxes, and inserts it through the host connection. Init fills the controls from the saved
 * Setting.Procedure, or from fixed defaults when none is saved. ShowModeless binds the Connect,
 * turns off the Excel-only options for other host applications and shows the form without
 * blocking. Each edit to a wired control calls Generate again to refresh the preview, and OK
 * inserts the same text. Closing hides the form instead of disposing it, so one instance can be
 * shown again; Init must run before "save as default", because setting is only assigned there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AutoMacro.Properties;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    public class FrmProcedure : Form
    {
        /// <summary>
        /// Stays null until ShowModeless assigns it, so ShowModeless must run before OK is pressed;
        /// FormClosing checks it for null before notifying.
        /// </summary>
        private Connect connect = null;
        private Setting setting;
        /// <summary>
        /// Name captured when tb_name gains focus; comparing it on focus loss means GetNewMacroName
        /// runs only after a real edit, not on every pass through the box.
        /// </summary>
        string strPrevMacroName = "";

        public FrmProcedure()
        {
            InitializeComponent();
        }

        public void Init(Setting setting)
        {
            // Resources are applied before the values below, so any text the resources carry for
            // these controls is overwritten by the saved or default settings and not the other way
            // round.
            ReApplyResources();
            this.setting = setting;

            //Setup defaults
            var proc = setting.Procedure;
            // Null means no defaults have been saved yet, so fixed defaults are used: a Sub with
            // all four application options on, default error handling and the completion message
            // on.
            if (proc == null)
            {
                tb_name.Text = "Name";
                rb_sub.Checked = true;

                cb_screen_upd.Checked = true;
                cb_calc.Checked = true; 
                cb_alert.Checked = true; 
                cb_events.Checked = true;

                rb_err_default.Checked = true;

                cb_complete.Checked = true;
            }
            else
            {
                cb_hidden.Checked = proc.IsHidden;
                // Both radio buttons are set explicitly from one flag, so exactly one of Sub and
                // Function ends up checked.
                rb_sub.Checked = proc.IsSub;
                rb_func.Checked = !proc.IsSub;
                tb_descr.Text = proc.Description;
                tb_name.Text = proc.Name;

                cb_screen_upd.Checked = proc.IsScreenUpdate;
                cb_calc.Checked = proc.IsAutoCalc;
                cb_alert.Checked = proc.IsAlerts;
                cb_events.Checked = proc.IsEvents;

                // The four error flags map one-to-one to the four error radio buttons; if none of
                // them is true, no error option is checked, and Generate then writes no On Error
                // line.
                rb_err_next.Checked = proc.ErrResumeNext;
                rb_err_default.Checked = proc.ErrDefault;
                rb_err_handle.Checked = proc.ErrGoto;
                rb_err_end.Checked = proc.ErrGotoEnd;

                cb_complete.Checked = proc.IsDisplayMsg;
                tb_complete.Text = proc.CompleteMsg;
            }
        }
        
        /// <summary>
        /// Reloads localized properties for every control and the form itself by resource key; each
        /// key must match the control's name in the form's resource file.
        /// </summary>
        public void ReApplyResources()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcedure));
            resources.ApplyResources(lblName, "lblName");
            resources.ApplyResources(lblDescr, "lblDescr");
            resources.ApplyResources(tb_name, "tb_name");
            resources.ApplyResources(tb_descr, "tb_descr");
            resources.ApplyResources(gb_Sub, "gb_Sub");
            resources.ApplyResources(cb_hidden, "cb_hidden");
            resources.ApplyResources(label3, "label3");
            resources.ApplyResources(rb_func, "rb_func");
            resources.ApplyResources(rb_sub, "rb_sub");
            resources.ApplyResources(cb_screen_upd, "cb_screen_upd");
            resources.ApplyResources(cb_calc, "cb_calc");
            resources.ApplyResources(cb_alert, "cb_alert");
            resources.ApplyResources(cb_complete, "cb_complete");
            resources.ApplyResources(cb_events, "cb_events");
            resources.ApplyResources(groupBox2, "groupBox2");
            resources.ApplyResources(groupBox3, "groupBox3");
            resources.ApplyResources(tb_complete, "tb_complete");
            resources.ApplyResources(groupBox4, "groupBox4");
            resources.ApplyResources(gb_errors, "gb_errors");
            resources.ApplyResources(rb_err_default, "rb_err_default");
            resources.ApplyResources(rb_err_next, "rb_err_next");
            resources.ApplyResources(rb_err_handle, "rb_err_handle");
            resources.ApplyResources(rb_err_end, "rb_err_end");
            resources.ApplyResources(btn_Ok, "btn_Ok");
            resources.ApplyResources(btn_cancel, "btn_cancel");
            resources.ApplyResources(btn_saveDefault, "btn_saveDefault");
            resources.ApplyResources(this.gbxCodePreview, "gbxCodePreview");
            resources.ApplyResources(txtCodePreview, "txtCodePreview");
            resources.ApplyResources(chkShowCodePreview, "chkShowCodePreview");
            resources.ApplyResources(this, "$this");
        }

        public void ShowModeless(Connect cnt)
        {
            connect = cnt;
            // An existing pane on the connection is kept; the active code pane is fetched only
            // when none is held yet.
            if (cnt.pane == null)
                cnt.GetActiveCodePane();

            // ScreenUpdating, Calculation and EnableEvents are emitted only while their boxes are
            // checked, so for any other host these boxes are unchecked as well as disabled and
            // Generate leaves those lines out; DisplayAlerts stays available.
            if (connect.MainAppType != ApplicationType.Excel)
            {
                cb_screen_upd.Enabled = false; 
                cb_screen_upd.Checked = false; 
                cb_calc.Enabled = false; 
                cb_calc.Checked = false;
                cb_events.Enabled = false; 
                cb_events.Checked = false;
            }

            //Useful when re-using name
            tb_name.Text = StringUtils.GetNewMacroName(tb_name.Text, connect);

            // TopMost keeps the modeless form above the host window while the user works in it.
            TopMost = true;
            Show();
            BringToFront();
        }

        /// <summary>
        /// Copies every control into a new Procedure, stores it as the default in the shared
        /// setting and writes the whole setting to Setting.Path as XML; the next Init reads these
        /// values back.
        /// </summary>
        private void Btn_saveDefault_Click(object sender, EventArgs e)
        {
            var proc = new Procedure();

            proc.IsHidden = cb_hidden.Checked;
            proc.IsSub = rb_sub.Checked;
            proc.Description = tb_descr.Text;
            // All spaces are removed here but the name is not trimmed or uniquified, e.g. "My
            // Macro" is saved as "MyMacro".
            proc.Name = tb_name.Text.Replace(" ", "");

            proc.IsScreenUpdate = cb_screen_upd.Checked;
            proc.IsAutoCalc = cb_calc.Checked;
            proc.IsAlerts = cb_alert.Checked;
            proc.IsEvents = cb_events.Checked;

            proc.ErrResumeNext = rb_err_next.Checked;
            proc.ErrDefault = rb_err_default.Checked;
            proc.ErrGoto = rb_err_handle.Checked;
            proc.ErrGotoEnd = rb_err_end.Checked;

            proc.IsDisplayMsg = cb_complete.Checked;
            proc.CompleteMsg = tb_complete.Text;

            //Save As Default
            setting.Procedure = proc;
            XmlServices.Serialize(Setting.Path, setting);
            MessageBox.Show(Resources.Settings_saved);
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Close goes through FrmProcedure_FormClosing, which hides the form rather than
            // closing it.
            Close();
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            //Validate before use
            tb_name.Text = StringUtils.GetNewMacroName(tb_name.Text, connect);
            // The name is fixed before Generate is called, so the inserted code carries the
            // adjusted name.
            connect.InsertLine(Generate(), 0, true);
            Close();
        }
        
        /// <summary>
        /// Assembles header, setup lines, body space, error section, endmacro cleanup and footer.
        /// Example: Sub "My Macro", description "Test", only screen updating checked and the error
        /// handler option gives "Sub MyMacro ()", "'Description: Test", "Application.ScreenUpdating
        /// = False", "On Error GoTo err_handle", three blank lines, "GoTo endmacro", the err_handle
        /// label, "endmacro:", "Application.ScreenUpdating = True", "End Sub".
        /// </summary>
        private string Generate()
        {
            StringBuilder sb = new StringBuilder();
            if (cb_hidden.Checked)
                sb.Append("Private ");

            if (rb_sub.Checked)
                sb.Append("Sub ");
            else if (rb_func.Checked)
                sb.Append("Function ");

            // Name is trimmed and all inner spaces are removed, so " My Macro " becomes "MyMacro
            // ()".
            sb.Append(String.Format("{0} ()", tb_name.Text.Trim().Replace(" ", "")));
            if (rb_func.Checked)
                sb.Append("As Variant");

            // Ends the header line; everything after this point is the procedure body.
            sb.Append(Environment.NewLine);
            sb.AppendLine(String.Format("'Description: {0}", tb_descr.Text.Trim()));

            //Screen Updating
            if (cb_screen_upd.Checked)
                sb.AppendLine("Application.ScreenUpdating = False");

            //Calculation
            if (cb_calc.Checked)
                sb.AppendLine("Application.Calculation = xlManual");

            //Alert
            if (cb_alert.Checked)
                sb.AppendLine("Application.DisplayAlerts = False");

            //Enable Events
            if (cb_events.Checked)
                sb.AppendLine("Application.EnableEvents = False");

            //Error handling
            if (rb_err_next.Checked)
                sb.AppendLine("On Error Resume Next");
            else if (rb_err_handle.Checked)
                sb.AppendLine("On Error GoTo err_handle");
            else if (rb_err_end.Checked)
                sb.AppendLine("On Error GoTo endmacro");

            // Three empty lines leave room in the body for the user's own code.
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("");

            // Resume Next is switched back off with On Error Goto 0; the handler option jumps over
            // the err_handle block to endmacro; the default and go-to-end options add nothing
            // here.
            if (rb_err_next.Checked)
                sb.AppendLine("On Error Goto 0");
            else if (rb_err_handle.Checked)
            {
                sb.AppendLine("GoTo endmacro");
                sb.AppendLine("");
                sb.AppendLine("");
                sb.AppendLine("err_handle:");
                sb.AppendLine("");
                sb.AppendLine("");
                sb.AppendLine("");

            }
            //ENDMACRO
            sb.AppendLine("endmacro:");

            //Reset settings
            if (cb_screen_upd.Checked)
                sb.AppendLine("Application.ScreenUpdating = True");

            if (cb_calc.Checked)
                sb.AppendLine("Application.Calculation = xlAutomatic");
            
            if (cb_alert.Checked)
                sb.AppendLine("Application.DisplayAlerts = True");

            if (cb_events.Checked)
                sb.AppendLine("Application.EnableEvents = True");

            //Complete Msg
            if (cb_complete.Checked)
                sb.AppendLine("MsgBox " + StringUtils.VbaString(tb_complete.Text.Trim()));

            // No newline follows the closing line, so the text ends exactly at End Sub or End
            // Function.
            if (rb_sub.Checked)
                sb.Append("End Sub");
            else if (rb_func.Checked)
                sb.Append("End Function");

            // The assembled text is passed to StringUtils.IndentCode with 1 and 4 before it is
            // returned to the preview or to InsertLine.
            return StringUtils.IndentCode(sb.ToString(), 1, 4);
        }
        
        /// <summary>
        /// Tooltips are set up in code from TooltipUtils; each label shares its tooltip with the
        /// input beside it, and each group box shares its tooltip with its radio buttons.
        /// </summary>
        private void FrmProcedure_Load(object sender, EventArgs e)
        {
            toolTip.SetToolTip(lblName, TooltipUtils.Tooltip_ProcedureBuilder_Name);
            toolTip.SetToolTip(tb_name, TooltipUtils.Tooltip_ProcedureBuilder_Name);
            toolTip.SetToolTip(lblDescr, TooltipUtils.Tooltip_ProcedureBuilder_Description);
            toolTip.SetToolTip(tb_descr, TooltipUtils.Tooltip_ProcedureBuilder_Description);
            toolTip.SetToolTip(gb_Sub, TooltipUtils.Tooltip_ProcedureBuilder_SubOrFunc);
            toolTip.SetToolTip(rb_sub, TooltipUtils.Tooltip_ProcedureBuilder_SubOrFunc);
            toolTip.SetToolTip(rb_func, TooltipUtils.Tooltip_ProcedureBuilder_SubOrFunc);
            toolTip.SetToolTip(cb_hidden, TooltipUtils.Tooltip_ProcedureBuilder_HiddenPrivateSub);
            toolTip.SetToolTip(cb_screen_upd, TooltipUtils.Tooltip_ProcedureBuilder_DisableScrUpdating);
            toolTip.SetToolTip(cb_calc, TooltipUtils.Tooltip_ProcedureBuilder_DisableAutoCalc);
            toolTip.SetToolTip(cb_alert, TooltipUtils.Tooltip_ProcedureBuilder_DisableAlerts);
            toolTip.SetToolTip(cb_complete, TooltipUtils.Tooltip_ProcedureBuilder_DisplayMsgBox);
            toolTip.SetToolTip(tb_complete, TooltipUtils.Tooltip_ProcedureBuilder_DisplayMsgBox);
            toolTip.SetToolTip(cb_events, TooltipUtils.Tooltip_ProcedureBuilder_DisableEvents);
            toolTip.SetToolTip(gb_errors, TooltipUtils.Tooltip_ProcedureBuilder_ErrorHandling);
            toolTip.SetToolTip(rb_err_default, TooltipUtils.Tooltip_ProcedureBuilder_Default);
            toolTip.SetToolTip(rb_err_next, TooltipUtils.Tooltip_ProcedureBuilder_OnErrorResumeNext);
            toolTip.SetToolTip(rb_err_handle, TooltipUtils.Tooltip_ProcedureBuilder_OnErrorGotoErrorHandle);
            toolTip.SetToolTip(rb_err_end, TooltipUtils.Tooltip_ProcedureBuilder_OnErrorGotoEnd);



            // The preview box is prepared once on load; later changes only replace its Text.
            txtCodePreview.CodeBeautify();
        }

        private void FrmProcedure_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Procedures);
        }

        /// <summary>
        /// Cancelling the close and hiding keeps the instance and its control values for the next
        /// ShowModeless; the connection is then told the dialog is done.
        /// </summary>
        private void FrmProcedure_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            Hide();
            if (connect != null)
            {
                try
                {
                    // Any exception from the notification is swallowed, so hiding the form always
                    // completes.
                    connect.DlgProcedureDone();
                }
                catch { }
            }

        }

        /// <summary>
        /// Turning the preview on regenerates its text at once, so it shows the current choices.
        /// </summary>
        private void ChkShowCodePreview_CheckedChanged(object sender, EventArgs e)
        {
            gbxCodePreview.Visible = chkShowCodePreview.Checked;
            if (gbxCodePreview.Visible)
                UpdatePreview();
        }

        /// <summary>
        /// Shared by every change handler; rebuilds the whole text from the controls each time, not
        /// incrementally.
        /// </summary>
        private void UpdatePreview()
        {
            txtCodePreview.Text = Generate();
        }

        private void Name_TextChanged(object sender, EventArgs e)
        {
            //Prevent special characters
            if (!StringUtils.IsValidName(tb_name.Text))
            {
                // Setting Text raises this handler again; by then the name is valid, so that
                // second pass only refreshes the preview.
                tb_name.Text = StringUtils.RemoveInvalidChars(tb_name.Text);
                // Puts the caret after the last character, so typing carries on at the end after
                // invalid characters are removed.
                tb_name.SelectionStart = tb_name.Text.Length + 1;
            }

            UpdatePreview();
        }

        private void tb_name_GotFocus(object sender, EventArgs e)
        {
            strPrevMacroName = tb_name.Text;
        }

        private void tb_name_LostFocus(object sender, EventArgs e)
        {
            // The check runs only when the name differs from the value held at focus, e.g. leaving
            // "Name" unchanged skips GetNewMacroName.
            if (tb_name.Text != strPrevMacroName)
                tb_name.Text = StringUtils.GetNewMacroName(tb_name.Text, connect);
        }

        private void TxtCtrl_TextChanged(object sender, EventArgs e)
        {
            // Wired to the description and completion message boxes; any change in their text
            // refreshes the preview.
            UpdatePreview();
        }

        private void ChkCtrl_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to every option check box except the preview toggle.
            UpdatePreview();
        }

        private void OptCtrl_CheckedChanged(object sender, EventArgs e)
        {
            // Switching a radio button raises CheckedChanged for both the button being cleared and
            // the button being set, so the preview is rebuilt twice per switch.
            UpdatePreview();
        }

        public void PrepScreenShot()
        {
            // Fills the form with fixed sample values for a screenshot; the error radio is reset
            // to the default option.
            tb_name.Text = "Name";
            tb_descr.Text = "Describe procedure";
            rb_sub.Checked = true;

            cb_screen_upd.Checked = true;
            cb_calc.Checked = true;
            cb_alert.Checked = true;
            cb_complete.Checked = true;
            tb_complete.Text = "Complete";
            cb_events.Checked = true;

            rb_err_default.Checked = true;
        }

        public void prepScreenShot1(out int x, out int y, out int w, out int h)
        {
            // Returns a screen rectangle around the button row. x is shifted 10 right of OK's
            // screen position; w runs from OK's left edge to the right edge of the save-default
            // button, e.g. OK at 200, save-default at 380 with width 90 gives 270. h reduces to
            // the save-default button's height.
            Point p = btn_Ok.PointToScreen(Point.Empty);
            x = p.X + 10;
            y = p.Y;
            w = btn_saveDefault.Location.X + btn_saveDefault.Width - btn_Ok.Location.X;
            h = btn_saveDefault.Location.Y + btn_saveDefault.Height - btn_saveDefault.Location.Y;

        }

        public void prepScreenShot2(out int x, out int y, out int w, out int h)
        {
            Point p = gb_Sub.PointToScreen(Point.Empty);
            x = p.X;
            y = p.Y;
            w = gb_Sub.Width;
            h = gb_Sub.Height;
        }

        public void prepScreenShot3(out int x, out int y, out int w, out int h)
        {
            // x comes from the description label and y from the name label, so the rectangle
            // covers both labels and stretches to the bottom-right corner of the description box.
            Point p1 = lblName.PointToScreen(Point.Empty);
            Point p2 = lblDescr.PointToScreen(Point.Empty);
            x = p2.X;
            y = p1.Y;
            w = tb_descr.Location.X + tb_descr.Width - lblDescr.Location.X;
            h = tb_descr.Location.Y + tb_descr.Height - lblName.Location.Y;
        }

        public void prepScreenShot4(out int x, out int y, out int w, out int h)
        {
            // Width spans groupBox2 to the right edge of groupBox3 and height spans groupBox2 to
            // the bottom of groupBox4, so the rectangle covers all three option groups.
            Point p = groupBox2.PointToScreen(Point.Empty);
            x = p.X;
            y = p.Y;
            w = groupBox3.Location.X + groupBox3.Width - groupBox2.Location.X;

            h = groupBox4.Location.Y + groupBox4.Height - groupBox2.Location.Y;

        }

        public void prepScreenShot5(out int x, out int y, out int w, out int h)
        {
            // Returns the error group box's own screen position and size.
            Point p = gb_errors.PointToScreen(Point.Empty);
            x = p.X;
            y = p.Y;
            w = gb_errors.Width;
            h = gb_errors.Height;

        }

        #region Designer Generated

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.TextBox tb_descr;
        private System.Windows.Forms.GroupBox gb_Sub;
        private System.Windows.Forms.CheckBox cb_hidden;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rb_func;
        private System.Windows.Forms.RadioButton rb_sub;
        private System.Windows.Forms.CheckBox cb_screen_upd;
        private System.Windows.Forms.CheckBox cb_calc;
        private System.Windows.Forms.CheckBox cb_alert;
        private System.Windows.Forms.CheckBox cb_complete;
        private System.Windows.Forms.CheckBox cb_events;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tb_complete;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox gb_errors;
        private System.Windows.Forms.RadioButton rb_err_default;
        private System.Windows.Forms.RadioButton rb_err_next;
        private System.Windows.Forms.RadioButton rb_err_handle;
        private System.Windows.Forms.RadioButton rb_err_end;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_saveDefault;
        private System.Windows.Forms.GroupBox gbxCodePreview;
        /// <summary>
        /// Read-only box showing the text from Generate; it lives inside gbxCodePreview, which
        /// chkShowCodePreview hides or shows.
        /// </summary>
        private CodeTextBox txtCodePreview;
        private System.Windows.Forms.CheckBox chkShowCodePreview;
        /// <summary>
        /// Created with components as its container, so Dispose releases it; its AutoPopDelay is
        /// set very long, so tips stay up while the pointer rests on a control.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the controls are released by base.Dispose, which
            // is reached only when the form is disposed, not when it is hidden on close.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcedure));
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.tb_descr = new System.Windows.Forms.TextBox();
            this.gb_Sub = new System.Windows.Forms.GroupBox();
            this.cb_hidden = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rb_func = new System.Windows.Forms.RadioButton();
            this.rb_sub = new System.Windows.Forms.RadioButton();
            this.cb_screen_upd = new System.Windows.Forms.CheckBox();
            this.cb_calc = new System.Windows.Forms.CheckBox();
            this.cb_alert = new System.Windows.Forms.CheckBox();
            this.cb_complete = new System.Windows.Forms.CheckBox();
            this.cb_events = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tb_complete = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gb_errors = new System.Windows.Forms.GroupBox();
            this.rb_err_default = new System.Windows.Forms.RadioButton();
            this.rb_err_next = new System.Windows.Forms.RadioButton();
            this.rb_err_handle = new System.Windows.Forms.RadioButton();
            this.rb_err_end = new System.Windows.Forms.RadioButton();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_saveDefault = new System.Windows.Forms.Button();
            this.gbxCodePreview = new System.Windows.Forms.GroupBox();
            this.txtCodePreview = new AutoMacro.UserCtrl.CodeTextBox();
            this.chkShowCodePreview = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gb_Sub.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gb_errors.SuspendLayout();
            this.gbxCodePreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // tb_name
            // 
            resources.ApplyResources(this.tb_name, "tb_name");
            this.tb_name.Name = "tb_name";
            this.tb_name.TextChanged += new System.EventHandler(this.Name_TextChanged);
            this.tb_name.GotFocus += new System.EventHandler(this.tb_name_GotFocus);
            this.tb_name.LostFocus += new System.EventHandler(this.tb_name_LostFocus);
            // 
            // tb_descr
            // 
            resources.ApplyResources(this.tb_descr, "tb_descr");
            this.tb_descr.Name = "tb_descr";
            this.tb_descr.TextChanged += new System.EventHandler(this.TxtCtrl_TextChanged);
            // 
            // gb_Sub
            // 
            this.gb_Sub.Controls.Add(this.cb_hidden);
            this.gb_Sub.Controls.Add(this.label3);
            this.gb_Sub.Controls.Add(this.rb_func);
            this.gb_Sub.Controls.Add(this.rb_sub);
            resources.ApplyResources(this.gb_Sub, "gb_Sub");
            this.gb_Sub.Name = "gb_Sub";
            this.gb_Sub.TabStop = false;
            // 
            // cb_hidden
            // 
            resources.ApplyResources(this.cb_hidden, "cb_hidden");
            this.cb_hidden.Name = "cb_hidden";
            this.cb_hidden.UseVisualStyleBackColor = true;
            this.cb_hidden.CheckedChanged += new System.EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rb_func
            // 
            resources.ApplyResources(this.rb_func, "rb_func");
            this.rb_func.Name = "rb_func";
            this.rb_func.TabStop = true;
            this.rb_func.UseVisualStyleBackColor = true;
            this.rb_func.CheckedChanged += new System.EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_sub
            // 
            resources.ApplyResources(this.rb_sub, "rb_sub");
            this.rb_sub.Name = "rb_sub";
            this.rb_sub.TabStop = true;
            this.rb_sub.UseVisualStyleBackColor = true;
            this.rb_sub.CheckedChanged += new System.EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // cb_screen_upd
            // 
            resources.ApplyResources(this.cb_screen_upd, "cb_screen_upd");
            this.cb_screen_upd.Name = "cb_screen_upd";
            this.cb_screen_upd.UseVisualStyleBackColor = true;
            this.cb_screen_upd.CheckedChanged += new System.EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_calc
            // 
            resources.ApplyResources(this.cb_calc, "cb_calc");
            this.cb_calc.Name = "cb_calc";
            this.cb_calc.UseVisualStyleBackColor = true;
            this.cb_calc.CheckedChanged += new System.EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_alert
            // 
            resources.ApplyResources(this.cb_alert, "cb_alert");
            this.cb_alert.Name = "cb_alert";
            this.cb_alert.UseVisualStyleBackColor = true;
            this.cb_alert.CheckedChanged += new System.EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_complete
            // 
            resources.ApplyResources(this.cb_complete, "cb_complete");
            this.cb_complete.Name = "cb_complete";
            this.cb_complete.UseVisualStyleBackColor = true;
            this.cb_complete.CheckedChanged += new System.EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_events
            // 
            resources.ApplyResources(this.cb_events, "cb_events");
            this.cb_events.Name = "cb_events";
            this.cb_events.UseVisualStyleBackColor = true;
            this.cb_events.CheckedChanged += new System.EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_screen_upd);
            this.groupBox2.Controls.Add(this.cb_calc);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tb_complete);
            this.groupBox3.Controls.Add(this.cb_complete);
            this.groupBox3.Controls.Add(this.cb_alert);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tb_complete
            // 
            resources.ApplyResources(this.tb_complete, "tb_complete");
            this.tb_complete.Name = "tb_complete";
            this.tb_complete.TextChanged += new System.EventHandler(this.TxtCtrl_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cb_events);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // gb_errors
            // 
            this.gb_errors.Controls.Add(this.rb_err_default);
            this.gb_errors.Controls.Add(this.rb_err_next);
            this.gb_errors.Controls.Add(this.rb_err_handle);
            this.gb_errors.Controls.Add(this.rb_err_end);
            resources.ApplyResources(this.gb_errors, "gb_errors");
            this.gb_errors.Name = "gb_errors";
            this.gb_errors.TabStop = false;
            // 
            // rb_err_default
            // 
            resources.ApplyResources(this.rb_err_default, "rb_err_default");
            this.rb_err_default.Name = "rb_err_default";
            this.rb_err_default.TabStop = true;
            this.rb_err_default.UseVisualStyleBackColor = true;
            this.rb_err_default.CheckedChanged += new System.EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_err_next
            // 
            resources.ApplyResources(this.rb_err_next, "rb_err_next");
            this.rb_err_next.Name = "rb_err_next";
            this.rb_err_next.TabStop = true;
            this.rb_err_next.UseVisualStyleBackColor = true;
            this.rb_err_next.CheckedChanged += new System.EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_err_handle
            // 
            resources.ApplyResources(this.rb_err_handle, "rb_err_handle");
            this.rb_err_handle.Name = "rb_err_handle";
            this.rb_err_handle.TabStop = true;
            this.rb_err_handle.UseVisualStyleBackColor = true;
            this.rb_err_handle.CheckedChanged += new System.EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_err_end
            // 
            resources.ApplyResources(this.rb_err_end, "rb_err_end");
            this.rb_err_end.Name = "rb_err_end";
            this.rb_err_end.TabStop = true;
            this.rb_err_end.UseVisualStyleBackColor = true;
            this.rb_err_end.CheckedChanged += new System.EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // btn_Ok
            // 
            resources.ApplyResources(this.btn_Ok, "btn_Ok");
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
            // 
            // btn_saveDefault
            // 
            resources.ApplyResources(this.btn_saveDefault, "btn_saveDefault");
            this.btn_saveDefault.Name = "btn_saveDefault";
            this.btn_saveDefault.UseVisualStyleBackColor = true;
            this.btn_saveDefault.Click += new System.EventHandler(this.Btn_saveDefault_Click);
            // 
            // gbxCodePreview
            // 
            this.gbxCodePreview.Controls.Add(this.txtCodePreview);
            resources.ApplyResources(this.gbxCodePreview, "gbxCodePreview");
            this.gbxCodePreview.Name = "gbxCodePreview";
            this.gbxCodePreview.TabStop = false;
            // 
            // txtCodePreview
            // 
            resources.ApplyResources(this.txtCodePreview, "txtCodePreview");
            this.txtCodePreview.BackColor = System.Drawing.Color.White;
            this.txtCodePreview.Name = "txtCodePreview";
            this.txtCodePreview.ReadOnly = true;
            // 
            // chkShowCodePreview
            // 
            resources.ApplyResources(this.chkShowCodePreview, "chkShowCodePreview");
            this.chkShowCodePreview.Checked = true;
            this.chkShowCodePreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCodePreview.Name = "chkShowCodePreview";
            this.chkShowCodePreview.UseVisualStyleBackColor = true;
            this.chkShowCodePreview.CheckedChanged += new System.EventHandler(this.ChkShowCodePreview_CheckedChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // FrmProcedure
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.chkShowCodePreview);
            this.Controls.Add(this.gbxCodePreview);
            this.Controls.Add(this.btn_saveDefault);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.gb_errors);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gb_Sub);
            this.Controls.Add(this.tb_descr);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.lblDescr);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProcedure";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmProcedure_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProcedure_FormClosing);
            this.Load += new System.EventHandler(this.FrmProcedure_Load);
            this.gb_Sub.ResumeLayout(false);
            this.gb_Sub.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.gb_errors.ResumeLayout(false);
            this.gbxCodePreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
