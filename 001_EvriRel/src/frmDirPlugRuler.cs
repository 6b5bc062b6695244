/*
 * A single shared window shows one calibration table of standard versus measured diameters in a
 * grid whose middle column can be edited. PlugRulerLib is a shared store of named tables, and
 * current_index picks the active one. Comp turns a raw measurement into a corrected value using
 * that table. DataToDgv fills the grid from the active table and DgvToData writes edited measured
 * values back, so both need the same index and row order. frmFlicke is a 1×1 borderless top-most
 * window that closes itself one timer interval after it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

public partial class frmPlugRuler : Form
{
	public DataGridView dgv;
	private CheckBox chbPlugRulerErrorEnabled;
	private Panel panel1;
	private DataGridViewTextBoxColumn 标准值;
	private DataGridViewTextBoxColumn 测量值;
	private DataGridViewTextBoxColumn 误差值;
	private DataGridViewTextBoxColumn 误差比率;
	private DataGridViewTextBoxColumn col标准值;
	private DataGridViewTextBoxColumn col测量值;
	private DataGridViewTextBoxColumn col误差值;
	private Button btn删除圆柱直径;
	private Button btn增加圆柱直径;
	private GroupBox gtb材质表面;
	private ComboBox cmb材质表面;
	private Button btn增加材质表面;
	private Button btn删除材质表面;
	private Button btn保存;
	private GroupBox grb圆柱标准直径;
	private Container components;

	private frmPlugRuler()
	{
		try
		{
			this.InitializeComponent();
		}
		catch
		{
			// Frees whatever InitializeComponent had already built before the exception moves on
			// to the caller.
			base.Dispose(true);
			throw;
		}
	}

	public static frmPlugRuler Instance
	{
		get
		{
			// The form is built on first access and then reused.
			if (_Instance == null)
			{
				_Instance = new frmPlugRuler();
			}
			return _Instance;
		}

	}

	private void ReleaseComponents()
	{
		IContainer container = this.components;
		if (container != null)
		{
			container.Dispose();
		}
	}

	private void InitializeComponent()
	{
		this.dgv = new DataGridView();
		this.col标准值 = new DataGridViewTextBoxColumn();
		this.col测量值 = new DataGridViewTextBoxColumn();
		this.col误差值 = new DataGridViewTextBoxColumn();
		this.标准值 = new DataGridViewTextBoxColumn();
		this.测量值 = new DataGridViewTextBoxColumn();
		this.误差值 = new DataGridViewTextBoxColumn();
		this.误差比率 = new DataGridViewTextBoxColumn();
		this.chbPlugRulerErrorEnabled = new CheckBox();
		this.panel1 = new Panel();
		this.btn删除圆柱直径 = new Button();
		this.btn增加圆柱直径 = new Button();
		this.gtb材质表面 = new GroupBox();
		this.cmb材质表面 = new ComboBox();
		this.btn增加材质表面 = new Button();
		this.btn删除材质表面 = new Button();
		this.btn保存 = new Button();
		this.grb圆柱标准直径 = new GroupBox();
		((ISupportInitialize)this.dgv).BeginInit();
		this.panel1.SuspendLayout();
		this.gtb材质表面.SuspendLayout();
		this.grb圆柱标准直径.SuspendLayout();
		base.SuspendLayout();
		this.dgv.AllowUserToAddRows = false;
		this.dgv.AllowUserToDeleteRows = false;
		this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgv.Columns.AddRange(new DataGridViewColumn[]
		{
			this.col标准值,
			this.col测量值,
			this.col误差值
		});
		this.dgv.Location = new Point(0, 136);
		this.dgv.Name = "dgv";
		this.dgv.RowHeadersVisible = false;
		this.dgv.RowTemplate.Height = 23;
		this.dgv.Size = new Size(309, 415);
		this.dgv.TabIndex = 5;
		this.dgv.CellContentDoubleClick += this.dgv_CellContentDoubleClick;
		this.col标准值.Frozen = true;
		this.col标准值.HeaderText = "标准值";
		this.col标准值.Name = "col标准值";
		this.col标准值.ReadOnly = true;
		this.col测量值.Frozen = true;
		this.col测量值.HeaderText = "测量值";
		this.col测量值.Name = "col测量值";
		this.col误差值.Frozen = true;
		this.col误差值.HeaderText = "误差值";
		this.col误差值.Name = "col误差值";
		this.col误差值.ReadOnly = true;
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle.BackColor = Color.Silver;
		dataGridViewCellStyle.ForeColor = Color.Blue;
		dataGridViewCellStyle.Format = "N5";
		dataGridViewCellStyle.NullValue = null;
		this.标准值.DefaultCellStyle = dataGridViewCellStyle;
		this.标准值.Frozen = true;
		this.标准值.HeaderText = "标准值";
		this.标准值.Name = "标准值";
		this.标准值.ReadOnly = true;
		this.标准值.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.测量值.HeaderText = "测量值";
		this.测量值.Name = "测量值";
		this.测量值.Resizable = DataGridViewTriState.True;
		this.测量值.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.误差值.Frozen = true;
		this.误差值.HeaderText = "误差值";
		this.误差值.Name = "误差值";
		this.误差值.ReadOnly = true;
		this.误差值.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.误差比率.Frozen = true;
		this.误差比率.HeaderText = "误差比率";
		this.误差比率.Name = "误差比率";
		this.误差比率.ReadOnly = true;
		this.chbPlugRulerErrorEnabled.AutoSize = true;
		this.chbPlugRulerErrorEnabled.Location = new Point(8, 9);
		this.chbPlugRulerErrorEnabled.Name = "chbPlugRulerErrorEnabled";
		this.chbPlugRulerErrorEnabled.Size = new Size(96, 16);
		this.chbPlugRulerErrorEnabled.TabIndex = 0;
		this.chbPlugRulerErrorEnabled.Text = "开启赛规补偿";
		this.chbPlugRulerErrorEnabled.UseVisualStyleBackColor = true;
		this.chbPlugRulerErrorEnabled.MouseClick += this.chbPlugRulerErrorEnabled_MouseClick;
		this.panel1.Controls.Add(this.chbPlugRulerErrorEnabled);
		this.panel1.Dock = DockStyle.Top;
		this.panel1.Location = new Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new Size(313, 32);
		this.panel1.TabIndex = 4;
		this.btn删除圆柱直径.Location = new Point(188, 16);
		this.btn删除圆柱直径.Name = "btn删除圆柱直径";
		this.btn删除圆柱直径.Size = new Size(55, 23);
		this.btn删除圆柱直径.TabIndex = 3;
		this.btn删除圆柱直径.Text = "删除";
		this.btn删除圆柱直径.UseVisualStyleBackColor = true;
		this.btn删除圆柱直径.Click += this.btn删除圆柱直径_Click;
		this.btn增加圆柱直径.Location = new Point(128, 16);
		this.btn增加圆柱直径.Name = "btn增加圆柱直径";
		this.btn增加圆柱直径.Size = new Size(55, 23);
		this.btn增加圆柱直径.TabIndex = 3;
		this.btn增加圆柱直径.Text = "添加";
		this.btn增加圆柱直径.UseVisualStyleBackColor = true;
		this.btn增加圆柱直径.Click += this.btn增加圆柱直径_Click;
		this.gtb材质表面.Controls.Add(this.cmb材质表面);
		this.gtb材质表面.Controls.Add(this.btn增加材质表面);
		this.gtb材质表面.Controls.Add(this.btn删除材质表面);
		this.gtb材质表面.Location = new Point(0, 39);
		this.gtb材质表面.Name = "gtb材质表面";
		this.gtb材质表面.Size = new Size(309, 42);
		this.gtb材质表面.TabIndex = 8;
		this.gtb材质表面.TabStop = false;
		this.gtb材质表面.Text = "材质表面";
		this.cmb材质表面.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmb材质表面.FormattingEnabled = true;
		this.cmb材质表面.Location = new Point(7, 16);
		this.cmb材质表面.Name = "cmb材质表面";
		this.cmb材质表面.Size = new Size(181, 20);
		this.cmb材质表面.TabIndex = 4;
		this.cmb材质表面.SelectionChangeCommitted += this.cmb材质表面_SelectionChangeCommitted;
		this.btn增加材质表面.Location = new Point(193, 15);
		this.btn增加材质表面.Name = "btn增加材质表面";
		this.btn增加材质表面.Size = new Size(55, 23);
		this.btn增加材质表面.TabIndex = 3;
		this.btn增加材质表面.Text = "添加";
		this.btn增加材质表面.UseVisualStyleBackColor = true;
		this.btn增加材质表面.Click += this.btn增加材质表面_Click;
		this.btn删除材质表面.Location = new Point(251, 15);
		this.btn删除材质表面.Name = "btn删除材质表面";
		this.btn删除材质表面.Size = new Size(55, 23);
		this.btn删除材质表面.TabIndex = 3;
		this.btn删除材质表面.Text = "删除";
		this.btn删除材质表面.UseVisualStyleBackColor = true;
		this.btn删除材质表面.Click += this.btn删除材质表面_Click;
		this.btn保存.Location = new Point(245, 17);
		this.btn保存.Name = "btn保存";
		this.btn保存.Size = new Size(55, 23);
		this.btn保存.TabIndex = 1;
		this.btn保存.Text = "保存";
		this.btn保存.UseVisualStyleBackColor = true;
		this.btn保存.Click += this.btn保存_Click_1;
		this.grb圆柱标准直径.Controls.Add(this.btn保存);
		this.grb圆柱标准直径.Controls.Add(this.btn删除圆柱直径);
		this.grb圆柱标准直径.Controls.Add(this.btn增加圆柱直径);
		this.grb圆柱标准直径.Location = new Point(3, 84);
		this.grb圆柱标准直径.Name = "grb圆柱标准直径";
		this.grb圆柱标准直径.Size = new Size(303, 46);
		this.grb圆柱标准直径.TabIndex = 9;
		this.grb圆柱标准直径.TabStop = false;
		this.grb圆柱标准直径.Text = "圆柱标准直径";
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(313, 555);
		base.Controls.Add(this.grb圆柱标准直径);
		base.Controls.Add(this.gtb材质表面);
		base.Controls.Add(this.dgv);
		base.Controls.Add(this.panel1);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "frmPlugRuler";
		this.ShowIcon = false;
		base.StartPosition = FormStartPosition.CenterScreen;
		base.Text = "圆柱直径测量";
		base.TopMost = true;
		base.FormClosing += this.frmPlugRuler_FormClosing;
		base.Load += this.frmPlugRuler_Load;
		((ISupportInitialize)this.dgv).EndInit();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.gtb材质表面.ResumeLayout(false);
		this.grb圆柱标准直径.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		int rowIndex = e.RowIndex;
		int columnIndex = e.ColumnIndex;
		// A double-click on the content of column 0 (standard value) selects the whole row.
		if (rowIndex > -1 && columnIndex > -1 && columnIndex == 0)
		{
			this.dgv.ClearSelection();
			this.dgv.Rows[rowIndex].Selected = true;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing)
			{
				this.ReleaseComponents();
			}
		}
		finally
		{
			// Runs even if releasing the container throws, so base cleanup always happens.
			base.Dispose(disposing);
		}
	}

	private static frmPlugRuler _Instance = null;
}

internal class PlugRulerItem
{
	/// <summary>
	/// sVal is shown in the grid's first column and mVal in its second; the third column shows mVal
	/// − sVal.
	/// </summary>
	public double sVal;
	public double mVal;
}

internal class PlugRulerLibItem
{
	public List<PlugRulerItem> data;
	public string FileName;
	public PlugRulerLibItem()
	{
		this.data = new List<PlugRulerItem>();
		this.FileName = "";
	}
}


partial class PlugRulerLib
{
	public bool IsExist;
	public bool IsDirectComp;	// 直接比较值是否补偿
	public bool IsComp;
	public double MaxError;		// 误差容许值
	/// <summary>
	/// Set to -1 by NameToCompTable when no name matches. Comp and the grid methods then do
	/// nothing, and Comp returns its input.
	/// </summary>
	public int current_index;
	public List<PlugRulerLibItem> data;

	// 单例构造
	static PlugRulerLib Instance_ = null;
	public static PlugRulerLib Instance
	{
		get {
			if (Instance_ == null) {
				Instance_ = new PlugRulerLib();
			}
			return Instance_;
		}
	}
	private PlugRulerLib()
	{
		data = new List<PlugRulerLibItem>();
		current_index = 0;
	}

	// 测试值补偿
	public double Comp(double meas)
	{
		PlugRulerItem prl = null;
		PlugRulerItem prl1 = null;
		
		double val = meas;
		
		int cnt = data.Count;
		if (cnt <= 0) return meas;
		
		int index = current_index;
		if (index > -1 && index < cnt) {
			var curve = data[index].data;
						
			cnt = curve.Count;
			if (cnt <= 1) return meas;
			
			if (cnt >= 2) {
				prl = curve[cnt - 1];
				double delta = meas - prl.mVal;
				// Values near zero or negative are passed through. A value within 0.005 of the
				// last point's measured value snaps to that point's standard. A value above it is
				// shifted by the last point's offset.
				if (Math.Abs(meas) < 0.005 || meas < 0) val = meas;
				else if (Math.Abs(meas - prl.mVal) < 0.005) val = prl.sVal;
				else if (meas > prl.mVal) val = prl.sVal + delta;
				else {
					if (IsDirectComp) {
						// The first point whose measured value is within MaxError of the input
						// wins. The input is moved by that point's offset.
						for (int i = 0; i < cnt; i++) {
							prl = curve[i];
							delta = meas - prl.mVal;
							if (Math.Abs(delta) < MaxError) {
								val = prl.sVal + delta;
								return val;
							}
						}
					}
									
					cnt--;
					int z = 0;
					// Assumes mVal rises along the curve and stops at the first segment whose
					// upper end exceeds meas. An input below the first point extrapolates from
					// segment 0.
					for (; z < cnt; z++) {
						prl = curve[z];
						prl1 = curve[z + 1];
						if (meas < prl1.mVal) break;
					}
					
					double sdelta = prl1.sVal - prl.sVal;
					double mdelta = prl1.mVal - prl.mVal;
					delta = meas - prl.mVal;
					// Linear interpolation. For example, with points (10, 10.02) and (20, 20.04)
					// and meas 15, the result is 10 + 10/10.02 × 4.98 ≈ 14.9701. If either span is
					// 0.002 or less, the input is returned unchanged.
					if(Math.Abs(sdelta) > 0.002 && Math.Abs(mdelta) > 0.002) {
						val = prl.sVal + sdelta / mdelta * delta;
					}
				}
			}
			return val;
		}
		return meas;
	}
	
	public string CompTableToName()
	{
		var cnt = data.Count;
		if (cnt > 0) {
			int index = this.current_index;
			if (index > -1 && index < cnt) {
				return data[index].FileName;
			}
		}
		return "";
	}

	public void NameToCompTable(string str)
	{
		this.current_index = -1;
		if (data.Count > 0 && !string.IsNullOrWhiteSpace(str)) {
			for (int i = 0; i < data.Count; i += 1) {
				// When several tables share a name, the first match wins.
				if (data[i].FileName.Equals(str)) {
					this.current_index = i;
					break;
				}
			}
		}
	}

	public void DgvToData(DataGridView dgv)
	{
		int cnt = this.data.Count;
		if (cnt > 0) {
			var index = this.current_index;
			if (index > -1 && index < cnt) {
				double dval = 0.0;
				var curve = this.data[index].data;
				cnt = curve.Count;
				if (cnt <= 0) return;
				
				for (int i = 0; i < cnt; ++i) {
					var prl = curve[i];
					dval = prl.mVal;
					// Reads column 1 of row i, so the grid must hold at least as many rows as the
					// curve. Text that does not parse leaves the stored value unchanged.
					if (Double.TryParse(dgv.Rows[i].Cells[1].Value.ToString(), out dval)) {
						prl.mVal = dval;
					}	
				}
			}
		}
	}

	public void DataToDgv(DataGridView dgv)
	{
		int cnt = this.data.Count;
		if (cnt > 0) {
			var index = this.current_index;
			if (index > -1 && index < cnt) {
				var curve = this.data[index].data;
				
				// DataSource is cleared first so that Rows.Clear and Rows.Add work on an unbound
				// grid.
				dgv.DataSource = null;
				dgv.Rows.Clear();
				
				cnt = curve.Count;
				if (cnt <= 0) {
					return;
				}
				
				for (int i = 0; i < cnt; ++i) {
					var prl = curve[i];
					// Each value is right-aligned to width 12 with five decimals. For example,
					// sVal 10 and mVal 10.02 give "    10.00000", "    10.02000" and "
					// 0.02000".
					var rows = new object[] {
						string.Format("{0,12:F5}", prl.sVal),
						string.Format("{0,12:F5}", prl.mVal),
						string.Format("{0,12:F5}", prl.mVal - prl.sVal),
					};
					dgv.Rows.Add(rows);
				}
				// The first point's row cannot be edited.
				dgv.Rows[0].ReadOnly = true;
			}
		}
	}
	
}

/// <summary>
/// 闪烁器
/// </summary>
public class frmFlicke : Form
{
	public System.Windows.Forms.Timer timer;
	public frmFlicke(int timer_Interval)
	{
		try
		{
			this.components = new System.ComponentModel.Container();
			// The timer is added to components, so ReleaseComponents disposes it along with the
			// form.
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// timer
			this.timer.Interval = timer_Interval;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1, 1);
			this.Location = new System.Drawing.Point(1, 1);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmFlicke_Load);
			this.ResumeLayout(false);
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	private void ReleaseComponents()
	{
		IContainer container = this.components;
		if (container != null)
		{
			container.Dispose();
		}
	}

	public void timer_Tick(object sender, EventArgs e)
	{
		this.timer.Enabled = false;
		// The window lasts one Interval in milliseconds: Load starts the timer and the first tick
		// stops it and closes the form.
		this.Close();
	}

	public void frmFlicke_Load(object sender, EventArgs e)
	{
		this.timer.Enabled = true;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing)
			{
				this.ReleaseComponents();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	public IContainer components;
}
