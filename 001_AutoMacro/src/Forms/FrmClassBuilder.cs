/*
 * Lets the user name a new class and list its fields in a grid, then generates Visual Basic class
 * code from them and hands it, with the name, to the Connect object. Init must run before Create
 * is clicked, because the Connect reference it stores is used both to list existing components and
 * to create the class. The grid handlers strip invalid characters from typed names. They keep the
 * new-row placeholder out of removal and code generation, and draw a remove icon that shifts while
 * pressed. Closing only hides the form, so one instance and its rows persist between uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AutoMacro.Utils;
using AutoMacro.Properties;

namespace AutoMacro.Forms
{
	public class FrmClassBuilder : Form
	{
		/// <summary>
		/// Set only by Init; BtnCreate_Click dereferences it, so Init must be called before Create
		/// can be clicked.
		/// </summary>
		Connect connect;
		/// <summary>
		/// True from a mouse press on the remove column until the next mouse-up anywhere in the
		/// grid; CellPainting reads it to draw the icon pressed.
		/// </summary>
		bool bMouseDown = false;

		private IContainer components = null;
		private Label label1;
		private TextBox txtClassName;
		private GroupBox groupBox1;
		private DataGridView dgvFields;
		private Button btnClose;
		private Button btnCreate;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewComboBoxColumn colDataType;
		private DataGridViewButtonColumn colRemove;

		public FrmClassBuilder()
		{
			InitializeComponent();
		}

		public void Init(Connect connect)
		{
			this.connect = connect;
			this.ReApplyResources();
		}


		/// <summary>
		/// ComponentResourceManager reads resources for the current UI culture, so rerunning this
		/// relabels every control and the form without rebuilding them.
		/// </summary>
		public void ReApplyResources()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmClassBuilder));

			resources.ApplyResources(this.label1, "label1");
			resources.ApplyResources(this.txtClassName, "txtClassName");
			resources.ApplyResources(this.groupBox1, "groupBox1");

			resources.ApplyResources(this.dgvFields, "dgvFields");
			resources.ApplyResources(this.colName, "colName");
			resources.ApplyResources(this.colDataType, "colDataType");
			resources.ApplyResources(this.colRemove, "colRemove");

			resources.ApplyResources(this.btnClose, "btnClose");
			resources.ApplyResources(this.btnCreate, "btnCreate");

			resources.ApplyResources(this, "$this");
		}

		/// <summary>
		/// Runs when the user starts the placeholder row, so each entered field begins typed as
		/// String and CreateClassCode finds a type value.
		/// </summary>
		private void DgvFields_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			e.Row.Cells["colDataType"].Value = "String";
		}

		private void DgvFields_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Ignore column and row headers.
			if (e.RowIndex < 0) return;

			// Column 2 is the remove column: the cell is painted normally, then the icon is drawn
			// centred at half its bitmap size, and e.Handled stops default painting over it.
			if (e.ColumnIndex == 2)
			{
				Rectangle bounds = e.CellBounds;

				e.Paint(bounds, DataGridViewPaintParts.All);

				System.Drawing.Bitmap image = Resources.no_entry;

				// Unpressed, the icon sits one pixel up and left of centre. Example: a 40 by 20
				// cell and a 16 by 16 bitmap drawn 8 by 8 give x = Left + 15, y = Top + 5.
				int imageOffset = this.bMouseDown ? 0 : -1;
				int imageWidth = image.Width / 2;
				int imageHeight = image.Height / 2;

				int x = bounds.Left + (bounds.Width - imageWidth) / 2 + imageOffset;
				int y = bounds.Top + (bounds.Height - imageHeight) / 2 + imageOffset;

				e.Graphics.DrawImage(image, new Rectangle(x, y, imageWidth, imageHeight));
				image.Dispose();

				e.Handled = true;
			}
		}

		private void DgvFields_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Selected remove cells get white selection colours, and other cells reuse their
			// normal colours, so selection never shows as shading.
			if (e.ColumnIndex == 2)
			{
				e.CellStyle.SelectionBackColor = Color.White;
				e.CellStyle.SelectionForeColor = Color.White;

				return;
			}
			e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
			e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
		}

		private void DgvFields_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 2)
			{
				//if last row
				if (e.RowIndex == this.dgvFields.Rows.Count - 1) return;

				dgvFields.Rows.RemoveAt(e.RowIndex);
			}
		}

		private void DgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			string cellValue = "";

			if (e.ColumnIndex > 1) return;

			try
			{
				// An empty cell has a null Value, whose ToString throws; the catch leaves such
				// cells alone.
				cellValue = this.dgvFields.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
			}
			catch
			{
				return;
			}

			if (!cellValue.IsValidName())
			{
				cellValue = StringUtils.RemoveInvalidChars(cellValue);
				// Writing the cleaned text raises CellValueChanged again, which checks the new
				// value in turn.
				this.dgvFields.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = cellValue;
			}
		}

		private void BtnCreate_Click(object sender, EventArgs e)
		{
			string className = txtClassName.Text.Trim().Replace(" ", "");
			List<string> lstComponent = connect.GetComponentsOnActiveProject();
			bool bNameExists = false;

			foreach (string strComponentName in lstComponent)
			{
				// The match ignores case, so "rectangle" clashes with an existing "Rectangle".
				if (strComponentName.ToLower() == className.ToLower())
				{
					bNameExists = true;
					break;
				}
			}

			if (bNameExists)
			{
				MessageBox.Show(Resources.A_component_with_the_same_name, Resources.Warning);
				txtClassName.SelectAll();
				txtClassName.Focus();
			}
			else
			{
				string classCode = this.CreateClassCode();
				connect.CreateClass(className, classCode);
			}
		}

		/// <summary>
		/// Builds one Private variable line per named row, then a Get and a Let or Set property per
		/// field, with all variable lines ahead of all property blocks.
		/// </summary>
		private string CreateClassCode()
		{
			string sCode = "";
			string localVars = "";
			string properties = "";
			int nTotalRows = this.dgvFields.Rows.Count;

			foreach (DataGridViewRow dr in this.dgvFields.Rows)
			{
				//last row is always empty
				if (dr.Index == nTotalRows - 1) continue;

				// A row given a type but no name has no property to write.
				string fieldName = dr.Cells[0].Value?.ToString().Replace(" ", "");
				if (string.IsNullOrEmpty(fieldName)) continue;
				string dataType = dr.Cells[1].Value.ToString();
				string prefix = dataType.GetPrefixOfType();
				string assignType = dataType.GetAssignType();

				// An assign kind of NA becomes Set, and only Set prefixes both assignments with
				// "Set ". Example: field Width, type T, prefix p, kind Let gives "Private pWidth
				// As T" and "Public Property Let Width(rData As T)".
				if (assignType == "NA") assignType = "Set";
				string sSet = (assignType == "Set")? "Set " : "";

				localVars += $"Private {prefix}{fieldName} As {dataType}" + Environment.NewLine;

				properties += Environment.NewLine + $"Public Property Get {fieldName}() As {dataType}";
				properties += Environment.NewLine + $"{sSet}{fieldName} = {prefix}{fieldName}";
				properties += Environment.NewLine + "End Property";

				properties += Environment.NewLine + $"Public Property {assignType} {fieldName}(rData As {dataType})";
				properties += Environment.NewLine + $"{sSet}{prefix}{fieldName} = rData";
				properties += Environment.NewLine + "End Property";

			}
			sCode = sCode + localVars + properties;

			return sCode;
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Every close request is cancelled and the window hidden, so the instance and its grid
		/// rows are kept for the next showing.
		/// </summary>
		private void FrmClassBuilder_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Visible = false;
		}

		private void TxtClassName_TextChanged(object sender, EventArgs e)
		{
			if (!this.txtClassName.Text.IsValidName())
			{
				this.txtClassName.Text = StringUtils.RemoveInvalidChars(this.txtClassName.Text);
				// The TextBox clamps a start past the end, leaving the caret after the last
				// character.
				this.txtClassName.SelectionStart = this.txtClassName.Text.Length + 1;
			}

			string className = this.txtClassName.Text;
			// Create stays disabled for an empty name or one whose first character
			// StringUtils.IsNumeric accepts.
			if (className != "" && !StringUtils.IsNumeric(className.Substring(0, 1)))
				this.btnCreate.Enabled = true;
			else
				this.btnCreate.Enabled = false;
		}

		private void DgvFields_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 2) bMouseDown = true;
		}

		private void DgvFields_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.bMouseDown = false;
		}

		public void PrepScreenShot1()
		{
			txtClassName.Text = "Rectangle";
			dgvFields.Rows.Add("Width", "Double");
			dgvFields.Rows.Add("Height", "Double");
		}

		public void PrepScreenShot2()
		{
			btnCreate.PerformClick();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Column order fixes the indexes the handlers use: 0 is the field name, 1 the data type, 2
		/// the remove button.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmClassBuilder));
			this.label1 = new Label();
			this.txtClassName = new TextBox();
			this.groupBox1 = new GroupBox();
			this.dgvFields = new DataGridView();
			this.colName = new DataGridViewTextBoxColumn();
			this.colDataType = new DataGridViewComboBoxColumn();
			this.colRemove = new DataGridViewButtonColumn();
			this.btnClose = new Button();
			this.btnCreate = new Button();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)(this.dgvFields)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this.txtClassName, "txtClassName");
			this.txtClassName.Name = "txtClassName";
			this.txtClassName.TextChanged += new EventHandler(this.TxtClassName_TextChanged);

			this.groupBox1.Controls.Add(this.dgvFields);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;

			this.dgvFields.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFields.Columns.AddRange(new DataGridViewColumn[] {
				this.colName,
				this.colDataType,
				this.colRemove});
			this.dgvFields.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgvFields.EditMode = DataGridViewEditMode.EditOnEnter;
			resources.ApplyResources(this.dgvFields, "dgvFields");
			this.dgvFields.MultiSelect = false;
			this.dgvFields.Name = "dgvFields";
			this.dgvFields.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dgvFields.CellContentClick += new DataGridViewCellEventHandler(this.DgvFields_CellContentClick);
			this.dgvFields.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DgvFields_CellFormatting);
			this.dgvFields.CellMouseDown += new DataGridViewCellMouseEventHandler(this.DgvFields_CellMouseDown);
			this.dgvFields.CellMouseUp += new DataGridViewCellMouseEventHandler(this.DgvFields_CellMouseUp);
			this.dgvFields.CellPainting += new DataGridViewCellPaintingEventHandler(this.DgvFields_CellPainting);
			this.dgvFields.CellValueChanged += new DataGridViewCellEventHandler(this.DgvFields_CellValueChanged);
			this.dgvFields.DefaultValuesNeeded += new DataGridViewRowEventHandler(this.DgvFields_DefaultValuesNeeded);

			resources.ApplyResources(this.colName, "colName");
			this.colName.Name = "colName";

			this.colDataType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.colDataType, "colDataType");
			this.colDataType.Items.AddRange(new object[] {
				"String",
				"Byte",
				"Boolean",
				"Integer",
				"Long",
				"Single",
				"Double",
				"Currency",
				"Date",
				"Decimal",
				"Variant",
				"Property",
				"Application",
				"Range",
				"Workbook",
				"Worksheet",
				"Sheets",
				"Border",
				"Comment",
				"Font",
				"Name",
				"Page",
				"Areas",
				"Window"});
			this.colDataType.Name = "colDataType";
			this.colDataType.Resizable = DataGridViewTriState.True;
			this.colDataType.SortMode = DataGridViewColumnSortMode.Automatic;

			resources.ApplyResources(this.colRemove, "colRemove");
			this.colRemove.Name = "colRemove";
			this.colRemove.Resizable = DataGridViewTriState.True;
			this.colRemove.SortMode = DataGridViewColumnSortMode.Automatic;

			this.btnClose.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.BtnClose_Click);

			resources.ApplyResources(this.btnCreate, "btnCreate");
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new EventHandler(this.BtnCreate_Click);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtClassName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmClassBuilder";
			this.TopMost = true;
			this.FormClosing += new FormClosingEventHandler(this.FrmClassBuilder_FormClosing);
			this.groupBox1.ResumeLayout(false);
			((ISupportInitialize)(this.dgvFields)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
