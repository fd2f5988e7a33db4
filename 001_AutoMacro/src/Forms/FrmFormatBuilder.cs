using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MyCompany.Interop.VBAExtensibility;
using AutoMacro.Utils;
using AutoMacro.Properties;

namespace AutoMacro.Forms
{
  // This code is used when FrmFormatBuilder is invoked from String Builder.
  // An instance of FrmFormartBuilder is created on String Builder tab page to
  //     generate formatted string and the user may insert the generated Format() 
  //   function code or not.
  public partial class FrmFormatBuilder : Form
  {
    // Each frmFormatBuilder instance is associated with a Connect instance (connect)
    //   This enables the form to call the codes in the associated assembly.
    private Connect connect;
    private CodePane pane;

    public bool bInsert;
    private bool bIsFromStringBuiler;
    private int nInt;
    private double nDouble;
    private bool bIsInteger = true;
    private bool bIsDouble = true;
    private bool bIsNumber = true;

    // Old generated foramt code for a specific user may be input for modifying the format
    private string strInitFormat = "";
    public DialogResult dialogResult = DialogResult.Cancel;

    // Text for the generated Format() code
    private string strCode = "";

    // Initial value used for testing the format
    private string strInitValue = "1234567890.12";

    // Labels on the list box controls for NamedFormats and CustomFormats
    private string[] NamedFormats = {
                                      Resources.General_Number, Resources.Currency,
                                      Resources._Fixed, Resources.Standard, 
                                      Resources.Percent, Resources.Scientific,
                                      "Short Date", "Long Date", Resources.Yes_No,
                                      Resources.True_False, Resources.On_Off
                                    };

    private string[] CustomFormats = {
                                        "0", "0.00",
                                        "#,##0", "#,##0.00",
                                        "#,##0;(#,##0)",
                                        "#,##0.00;(#,##0.00)",
                                        "$#,##0;($#,##0)",
                                        "$#,##0.00;($#,##0.00)",
                                        "0%", "0.00%",
                                        "0.00E+00", "##0.0E+0",
                                        "M/d/yyyy", "d-MMM-yy", "d-MMM", "MMM-yy",
                                        "h:mm AM/PM", "h:mm:ss AM/PM",
                                        "h:mm", "h:mm:ss",
                                        "M/d/yyyy h:mm",
                                        "mm:ss", "mm:ss.0"
                                      };

    public FrmFormatBuilder()
    {
      InitializeComponent();
    }

    public string GeneratedCode
    {
      get { return strCode; }
    }

    // ShowModeless can not be a part of initialize because this form is invoked
    //     at very often than intialization.
    // ShowModeless is typically associated with a click of mnuStringBuilderFormat
    //   so that there is no need to default arguments.
    // This process shows the form when this form is invoked from the vba side.
    public void ShowModeless(Connect cnt)
    {
      connect = cnt;

      txtValue.Text = strInitValue;
      txtValue.Enabled = true;
      txtValue.Focus();
      // Selecting all the text lets the first keystroke replace the default value.
      txtValue.Select(0, txtValue.Text.Length);

      // located here because no call to Form_Load after the 1st calling
      LoadFormats();   // Load named and custom formats for initializing the forms list

      btnInsert.Visible = true;
      btnCopy.Text = Resources.Copy;
      btnClose.Text = Resources.Close0;
      bIsFromStringBuiler = false;

      lblExpValue.Visible = false;
      txtExampleValue.Visible = false;

      ResizeFormattedValue();

      // TopMost keeps this modeless form above other windows while the user works elsewhere.
      this.TopMost = true;
      this.Show();
      this.BringToFront();

      GenerateCode();  // initial settings
    }

    /// <summary>
    /// // RowSyles of TableLayoutPanel must be changed according to the call of the form.
    /// </summary>
    public void ResizeFormattedValue()
    {
      // Heights are percentages of the table: 50/50 when the example row is visible, 40/60 when
      // only the formatted value is shown.
      tblFormattedValue.RowStyles[0].SizeType = SizeType.Percent;
      tblFormattedValue.RowStyles[1].SizeType = SizeType.Percent;

      if (bIsFromStringBuiler)
      {
        tblFormattedValue.RowStyles[0].Height = 50;
        tblFormattedValue.RowStyles[1].Height = 50;
      }
      else
      {
        tblFormattedValue.RowStyles[0].Height = 40;
        tblFormattedValue.RowStyles[1].Height = 60;
      }
    }

    // Called from StringBuilder for displaying the original calling info,
    //   initial input value and format strings
    //   In addition, the original value of the input value is evaluated 
    //   and displayed as initial example value for a check of format.
    public void Init(Connect cnt, string initvalue, string initformat = "",
                      bool bIsInteger = true, string initVarValue = "")
    {
      connect = cnt;
      bool bNumDbl = false;

      // Validate whether the value is numeric
      // If the value is numeri, the control variables and wether the value
      //   is either int or double is determined at this point. 
      // This is called only once inside the StringBuilder code.

      if (int.TryParse(initVarValue, out nInt))
      {
        // Here bIsInteger is the parameter, which shadows the field. Its passed-in value is
        // replaced by the parse result and copied to the field below.
        bIsInteger = true;
      }
      else
      {
        bIsInteger = false;
        if (double.TryParse(initVarValue, out nDouble))
        {
          bNumDbl = true;
        }
        else
        {
          bNumDbl = false;
        }
      }

      if (bNumDbl | bIsInteger)
      {
        txtExampleValue.Text = initVarValue;
      }

      txtValue.Text = initvalue;
      txtValue.Enabled = false;
      txtValue.Focus();
      txtValue.Select(0, txtValue.Text.Length);

      strInitFormat = initformat;
      this.bIsInteger = bIsInteger;
      this.bIsDouble = bNumDbl;

      btnInsert.Visible = false;
      btnCopy.Text = Resources.OK;
      btnClose.Text = Resources.Cancel;
      bIsFromStringBuiler = true;
      // Reset so that an OK from an earlier use of this instance does not carry over.
      dialogResult = DialogResult.Cancel;
    }

    private void FrmFormatBuilder_Load(object sender, EventArgs e)
    {
      if (txtValue.Text.Trim() == "")
      {
        // Just in order to display the formatted value in case the txtValue is empty. 
        txtValue.Text = strInitValue;
      }
      txtValue.Focus();
      txtValue.Select(0, txtValue.Text.Length);

      LoadFormats();   // Load named and custom formats for initializing the forms list

      lblExpValue.Visible = bIsFromStringBuiler;
      txtExampleValue.Visible = bIsFromStringBuiler;

      if (bIsFromStringBuiler)
      {
        if (bIsInteger)
        {
          // The parsed number is shown again through ToString, so an input of "007" appears as
          // "7".
          txtExampleValue.Text = nInt.ToString();
        }
        else if (bIsDouble)
        {
          txtExampleValue.Text = nDouble.ToString();
        }
        else
        {
          txtExampleValue.Text = txtValue.Text;
        }

        if (strInitFormat != "")
        {
          string fmt = strInitFormat.ToLower();
          bool bNotFound = true;
          // Matching is case-insensitive against the displayed labels. If none match, the format
          // goes into the custom combo as it was given, so "MMM-yy" stays "MMM-yy".
          for (int i = 0; i < cbxNamedFormats.Items.Count; i++)
          {
            string st = cbxNamedFormats.Items[i].ToString().ToLower();
            if (fmt == st)
            {
              cbxNamedFormats.SelectedIndex = i;
              radNamedFormats.Checked = true;
              bNotFound = false;
              break;
            }
          }

          // Name out of the named formats: so it must be a custom format.
          if (bNotFound)
          {
            // Setting Checked from code does not raise Click, so the enabled states of the combos
            // are synced by the explicit RadFormats_Click call below.
            radCustomFormats.Checked = true;
            cbxCustomFormats.SelectedText = strInitFormat;
          }

          // The RadFormats_Click handler is called for validating
          //   Radio button and setting enabled binding.
          RadFormats_Click(null, null);
        }
      }
      ResizeFormattedValue();
      GenerateCode();
    }

    // Load named and custom formats for initializing the forms list
    private void LoadFormats()
    {
      AddComboBoxItems(cbxNamedFormats, NamedFormats);
      AddComboBoxItems(cbxCustomFormats, CustomFormats);

      // Every load resets to named formats with the custom combo disabled.
      radNamedFormats.Checked = true;
      cbxCustomFormats.Enabled = false;
    }

    private void AddComboBoxItems(ComboBox cbx, string[] arrItems)
    {
      // Cleared first because ShowModeless reloads the lists on every call. Setting SelectedIndex
      // raises SelectedValueChanged, which runs GenerateCode.
      cbx.Items.Clear();
      foreach (var item in arrItems)
      {
        cbx.Items.Add(item);
      }

      if (cbx.Items.Count > 0)
      {
        cbx.SelectedIndex = 0;
      }
    }

    public string GetFormatString()
    {
      string fmt = "";

      if (radNamedFormats.Checked)
      {
        // For named formats this returns the displayed resource label, not the keyword that
        // GenerateCode puts into the code.
        fmt = cbxNamedFormats.Text;
      }
      else if (radCustomFormats.Checked)
      {
        fmt = cbxCustomFormats.Text;
      }

      return fmt;
    }

    private void GenerateCode()
    {
      string value = txtValue.Text;
      // An empty value clears all output and disables Copy and Insert, so strCode is never empty
      // when those buttons can be clicked.
      if (value == "")
      {
        strCode = "";
        lblFormattedValue.Text = "";
        txtGeneratedCode.Text = "";

        btnInsert.Enabled = false;
        btnCopy.Enabled = false;

        return;
      }
      btnInsert.Enabled = true;
      btnCopy.Enabled = true;

      // the format value (format part of Format{expesson, format})
      string strFormat = "";

      // the value to be inserted for the value part of the Format function
      string strVarValue = bIsFromStringBuiler ? value : StringUtils.PutQuote(value);

      // the value to be inserted between quotation marks for the format part 
      //      of the Format function
      string strFmtInQuote = "";

      // In StringBuilder mode the value is an expression and goes in unquoted. Otherwise it is
      // quoted as a literal, so 12.5 gives Format("12.5", "Fixed").
      if (radNamedFormats.Checked)
      {
        // The index, not the shown text, picks the format keyword, because the labels in
        // NamedFormats come from resources. Cases 0-10 must stay in the same order as
        // NamedFormats, and any other index leaves strFormat empty.
        switch (cbxNamedFormats.SelectedIndex)
        {
          case 0: strFormat = "General Number"; break;
          case 1: strFormat = "Currency"; break;
          case 2: strFormat = "Fixed"; break;
          case 3: strFormat = "Standard"; break;
          case 4: strFormat = "Percent"; break;
          case 5: strFormat = "Scientific"; break;
          case 6: strFormat = "Short Date"; break;
          case 7: strFormat = "Long Date"; break;
          case 8: strFormat = "Yes/No"; break;
          case 9: strFormat = "True/False"; break;
          case 10: strFormat = "On/Off"; break;
          default: break;
        }
      }
      else if (radCustomFormats.Checked)
      {
        strFormat = cbxCustomFormats.Text;
      }

      strFmtInQuote = StringUtils.VbaString(strFormat);

      strCode = "Format(" + strVarValue + ", " + strFmtInQuote + ")";

      // The preview formats txtExampleValue from String Builder, where the value is an expression,
      // and txtValue otherwise. A failure only turns the preview red, and the code text is still
      // updated at the end.
      try
      {
        lblFormattedValue.ForeColor = Color.Blue;
        string result;

        NumberFormatter.NumberFormatter nf =
        new NumberFormatter.NumberFormatter(bIsFromStringBuiler ? txtExampleValue.Text : value, strFormat);
        result = nf.FormatNumber();
        lblFormattedValue.Text = result;
      }
      catch (OverflowException oe)
      {
        lblFormattedValue.ForeColor = Color.Red;
        lblFormattedValue.Text = Resources.Run_time_error_Overflow + Environment.NewLine
                                  + oe.Message;
      }
      catch (Exception e)
      {
        lblFormattedValue.ForeColor = Color.Red;
        lblFormattedValue.Text = e.Message;
      }

      txtGeneratedCode.Text = strCode;
    }

    private void TxtValue_TextChanged(object sender, EventArgs e)
    {
      GenerateCode();
    }

    private void CbxNamedFormats_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Typing is swallowed, so the named combo can only hold one of its listed items and
      // SelectedIndex stays valid for the switch in GenerateCode.
      e.Handled = true;
    }

    private void CbxFormats_SelectedValueChanged(object sender, EventArgs e)
    {
      GenerateCode();
    }

    private void RadFormats_Click(object sender, EventArgs e)
    {
      if (radNamedFormats.Checked == true)
      {
        cbxNamedFormats.Enabled = true;
        cbxCustomFormats.Enabled = false;
      }

      if (radCustomFormats.Checked == true)
      {
        cbxCustomFormats.Enabled = true;
        cbxNamedFormats.Enabled = false;
      }
      GenerateCode();
    }

    /// <summary>
    /// Closing is always cancelled and the form is only hidden, so one instance is reused. Load
    /// therefore runs once, which is why ShowModeless reloads the formats itself. Close() in the
    /// button handlers also ends up here.
    /// </summary>
    private void FrmFormatBuilder_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.Hide();
      e.Cancel = true;
    }

    private void BtnInsert_Click(object sender, EventArgs e)
    {
      // connect will not be null if this button will be enabled
      bInsert = true;
      // bInsert is set before the callback, so it is already true when DlgFormatClickDone runs.
      connect?.DlgFormatClickDone();
    }

    private void BtnCopy_Click(object sender, EventArgs e)
    {
      // DialogResult is for only for the user of this form in StringBuilder
      // When this form is invoked from StringBuilder, a string is passed
      //      by the ok button using the dialogResult variable.

      if (bIsFromStringBuiler)
      {
        // The caller reads dialogResult and GeneratedCode. Close only hides the form through
        // FormClosing.
        dialogResult = DialogResult.OK;
        this.Close();
      }
      else   // no pass of value
      {
        Clipboard.SetText(strCode);
        bInsert = false;
      }
    }

    private void BtnClose_Click(object sender, EventArgs e)
    {
      dialogResult = DialogResult.Cancel;   // may be cancel for being switched from StringBuilder
      bInsert = false;
      this.Close();
    }

    private void CbxCustomFormats_TextChanged(object sender, EventArgs e)
    {
      GenerateCode();
    }

    private void FrmFormatBuilder_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      Helper.GotoURL(Helper.Link_FormatBuilder);
    }

    private void TxtExampleValue_TextChanged(object sender, EventArgs e)
    {
      GenerateCode();
    }

    public void PrepScreenShot8()
    {
    }
  }
}
