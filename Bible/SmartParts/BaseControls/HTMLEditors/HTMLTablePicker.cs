/*
 * Lays out numeric boxes, an alignment list and percent or pixel radio buttons, each seeded from
 * the public fields' starting values. Insert copies every control into those fields and sets
 * m_Result to OK, and the caller reads the fields after the dialog closes. Width is one box shared
 * by both units: the checked radio button decides whether the value lands in m_WidthPercent or
 * m_WidthPixels, and the other field becomes 0.
 */
using System;
using System.Windows.Forms;

namespace Bible.SmartParts.BaseControls.HTMLEditors
{
		/// <summary>
		/// Asks for the shape of a new table (columns, rows, border, alignment, cell padding and spacing, width)
		/// which the HTML editor then appends to the note.
		/// </summary>
		public class HTMLTablePicker : Form
		{
				#region Picked values
				/// <summary>OK when the user chose Insert, Cancel otherwise</summary>
				public DialogResult m_Result = DialogResult.Cancel;
				public int m_Cols = 2;
				public int m_Rows = 2;
				public int m_BorderSize = 1;
				/// <summary>left, center or right</summary>
				public string m_Alignment = "left";
				public int m_CellPadding = 2;
				public int m_CellSpacing = 2;
				/// <summary>Width in percent of the page, 0 when the width is in pixels</summary>
				public int m_WidthPercent = 100;
				/// <summary>Width in pixels, 0 when the width is in percent</summary>
				public int m_WidthPixels = 0;
				#endregion

				#region Controls
				private NumericUpDown nudCols;
				private NumericUpDown nudRows;
				private NumericUpDown nudBorder;
				private NumericUpDown nudPadding;
				private NumericUpDown nudSpacing;
				private NumericUpDown nudWidth;
				private ComboBox cboAlignment;
				private RadioButton rdoPercent;
				private RadioButton rdoPixels;
				private Button btnOK;
				private Button btnCancel;
				#endregion

				public HTMLTablePicker()
				{
						InitializeComponent();
				}

				#region Component Designer generated code
				/// <summary>
				/// Runs from the constructor after the field initializers, so AddRow seeds each box
				/// from m_Cols, m_Rows and the other fields. Rows stand 28 pixels apart.
				/// </summary>
				private void InitializeComponent()
				{
						this.nudCols = new NumericUpDown();
						this.nudRows = new NumericUpDown();
						this.nudBorder = new NumericUpDown();
						this.nudPadding = new NumericUpDown();
						this.nudSpacing = new NumericUpDown();
						this.nudWidth = new NumericUpDown();
						this.cboAlignment = new ComboBox();
						this.rdoPercent = new RadioButton();
						this.rdoPixels = new RadioButton();
						this.btnOK = new Button();
						this.btnCancel = new Button();
						this.SuspendLayout();

						AddRow(0, "Columns", this.nudCols, 1, 20, m_Cols);
						AddRow(1, "Rows", this.nudRows, 1, 100, m_Rows);
						AddRow(2, "Border", this.nudBorder, 0, 20, m_BorderSize);
						AddRow(3, "Cell padding", this.nudPadding, 0, 50, m_CellPadding);
						AddRow(4, "Cell spacing", this.nudSpacing, 0, 50, m_CellSpacing);
						AddRow(5, "Width", this.nudWidth, 1, 2000, m_WidthPercent);
						// 
						// rdoPercent / rdoPixels
						// 
						this.rdoPercent.Text = "%";
						this.rdoPercent.Checked = true;
						this.rdoPercent.Location = new System.Drawing.Point(190, 5 * 28 + 10);
						this.rdoPercent.Size = new System.Drawing.Size(40, 22);
						this.rdoPercent.CheckedChanged += new EventHandler(this.rdoPercent_CheckedChanged);
						this.rdoPixels.Text = "pixels";
						this.rdoPixels.Location = new System.Drawing.Point(232, 5 * 28 + 10);
						this.rdoPixels.Size = new System.Drawing.Size(62, 22);
						this.Controls.Add(this.rdoPercent);
						this.Controls.Add(this.rdoPixels);
						// 
						// cboAlignment
						// 
						Label lblAlignment = new Label();
						lblAlignment.Text = "Alignment";
						lblAlignment.Location = new System.Drawing.Point(12, 6 * 28 + 13);
						lblAlignment.Size = new System.Drawing.Size(90, 20);
						this.cboAlignment.DropDownStyle = ComboBoxStyle.DropDownList;
						this.cboAlignment.Items.AddRange(new object[] { "left", "center", "right" });
						this.cboAlignment.SelectedIndex = 0;
						this.cboAlignment.Location = new System.Drawing.Point(110, 6 * 28 + 10);
						this.cboAlignment.Size = new System.Drawing.Size(75, 21);
						this.Controls.Add(lblAlignment);
						this.Controls.Add(this.cboAlignment);
						// 
						// btnOK
						// 
						this.btnOK.Text = "Insert";
						this.btnOK.Location = new System.Drawing.Point(110, 7 * 28 + 20);
						this.btnOK.Size = new System.Drawing.Size(75, 25);
						this.btnOK.Click += new EventHandler(this.btnOK_Click);
						// 
						// btnCancel
						// 
						this.btnCancel.Text = "Cancel";
						this.btnCancel.DialogResult = DialogResult.Cancel;
						this.btnCancel.Location = new System.Drawing.Point(195, 7 * 28 + 20);
						this.btnCancel.Size = new System.Drawing.Size(75, 25);
						this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
						this.Controls.Add(this.btnOK);
						this.Controls.Add(this.btnCancel);
						// 
						// HTMLTablePicker
						// 
						this.AcceptButton = this.btnOK;
						this.CancelButton = this.btnCancel;
						this.ClientSize = new System.Drawing.Size(300, 7 * 28 + 60);
						this.FormBorderStyle = FormBorderStyle.FixedDialog;
						this.MaximizeBox = false;
						this.MinimizeBox = false;
						this.ShowInTaskbar = false;
						this.StartPosition = FormStartPosition.CenterParent;
						this.Name = "HTMLTablePicker";
						this.Text = "Insert Table";
						this.ResumeLayout(false);
				}
				#endregion

				/// <summary>
				/// Places a caption and a box on the given row with its range. Value is set after
				/// Minimum and Maximum so that it falls within the new range.
				/// </summary>
				private void AddRow(int row, string caption, NumericUpDown box, int minimum, int maximum, int value)
				{
						Label label = new Label();
						label.Text = caption;
						label.Location = new System.Drawing.Point(12, row * 28 + 13);
						label.Size = new System.Drawing.Size(90, 20);
						box.Minimum = minimum;
						box.Maximum = maximum;
						box.Value = value;
						box.Location = new System.Drawing.Point(110, row * 28 + 10);
						box.Size = new System.Drawing.Size(75, 20);
						this.Controls.Add(label);
						this.Controls.Add(box);
				}

				/// <summary>
				/// Each showing starts as cancelled: closing the window inserts nothing
				/// </summary>
				protected override void OnShown(EventArgs e)
				{
						base.OnShown(e);
						m_Result = DialogResult.Cancel;
				}

				private void rdoPercent_CheckedChanged(object sender, EventArgs e)
				{
						// Switching back to percent pulls a width above 100 down to 100; for
						// example, 640 becomes 100.
						if (rdoPercent.Checked && nudWidth.Value > 100)
								nudWidth.Value = 100;
				}

				private void btnOK_Click(object sender, EventArgs e)
				{
						m_Cols = (int)nudCols.Value;
						m_Rows = (int)nudRows.Value;
						m_BorderSize = (int)nudBorder.Value;
						m_CellPadding = (int)nudPadding.Value;
						m_CellSpacing = (int)nudSpacing.Value;
						m_Alignment = cboAlignment.SelectedItem as string ?? "left";
						// A percent width typed above 100 is still capped here, so 150 gives 100.
						m_WidthPercent = rdoPercent.Checked ? (int)Math.Min(nudWidth.Value, 100) : 0;
						m_WidthPixels = rdoPixels.Checked ? (int)nudWidth.Value : 0;
						m_Result = DialogResult.OK;
						// Setting the form's DialogResult closes a modal dialog and makes
						// ShowDialog return OK.
						this.DialogResult = DialogResult.OK;
				}

				/// <summary>
				/// The button's own DialogResult closes the dialog; this handler only keeps
				/// m_Result at Cancel.
				/// </summary>
				private void btnCancel_Click(object sender, EventArgs e)
				{
						m_Result = DialogResult.Cancel;
				}
		}
}
