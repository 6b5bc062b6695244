/*
 * Edits the plug-gauge tables held by PlugRulerLib and writes them to disk. Each handler follows
 * the same order: it pulls pending grid edits into lib.data with DgvToData, changes the tables or
 * current_index, then redraws with DataToDgv. The combo box items are kept at the same indexes as
 * lib.data, so current_index serves both. Load and Save map each table to a text file in path and
 * keep IsComp and the current table name in PlugRuler.ini.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DalleVia_Interface.CLR;

public partial class frmPlugRuler
{
	private void frmPlugRuler_Load(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		this.chbPlugRulerErrorEnabled.Checked = lib.IsComp;
		this.cmb材质表面.Items.Clear();
		foreach (PlugRulerLibItem item in lib.data)
		{
			this.cmb材质表面.Items.Add(item.FileName);
		}
		// After Load, current_index can be -1 when there are no tables; this guard keeps
		// SelectedIndex from being set out of range.
		if (lib.current_index > -1 && lib.current_index < lib.data.Count)
		{
			this.cmb材质表面.SelectedIndex = lib.current_index;
		}
		lib.DataToDgv(this.dgv);
	}

	private void frmPlugRuler_FormClosing(object sender, FormClosingEventArgs e)
	{
		// The next Instance builds a new window; the tables stay in PlugRulerLib.
		_Instance = null;
	}

	private void chbPlugRulerErrorEnabled_MouseClick(object sender, MouseEventArgs e)
	{
		// MouseClick is raised after the box has toggled, so Checked already holds the new state.
		PlugRulerLib.Instance.IsComp = this.chbPlugRulerErrorEnabled.Checked;
	}

	/// <summary>
	/// Asks for a standard diameter and adds it to the current table, kept in rising order; its
	/// measured value starts equal to it.
	/// </summary>
	private void btn增加圆柱直径_Click(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		if (lib.current_index < 0 || lib.current_index >= lib.data.Count)
		{
			return;
		}
		string str = InputBox(this.grb圆柱标准直径.Text, "");
		double val;
		// The prompt's text is parsed with the current culture, while the table files use the
		// invariant culture.
		if (str == null || !double.TryParse(str, out val))
		{
			return;
		}
		// Pending grid edits are stored first; otherwise the redraw below would discard them.
		lib.DgvToData(this.dgv);
		List<PlugRulerItem> curve = lib.data[lib.current_index].data;
		int i = 0;
		// Finds the first point whose sVal is not below val. Example: for 1, 2, 4 and val 3, i is
		// 2 and the list becomes 1, 2, 3, 4. An equal value goes before the existing point, so
		// repeats are allowed.
		while (i < curve.Count && curve[i].sVal < val)
		{
			i++;
		}
		curve.Insert(i, new PlugRulerItem { sVal = val, mVal = val });
		lib.DataToDgv(this.dgv);
	}

	private void btn删除圆柱直径_Click(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		if (lib.current_index < 0 || lib.current_index >= lib.data.Count || this.dgv.CurrentCell == null)
		{
			return;
		}
		// The row is read before the refresh, and grid rows are taken to match curve indexes one
		// to one; rows past the curve's end are ignored.
		int row = this.dgv.CurrentCell.RowIndex;
		lib.DgvToData(this.dgv);
		List<PlugRulerItem> curve = lib.data[lib.current_index].data;
		if (row > -1 && row < curve.Count)
		{
			curve.RemoveAt(row);
		}
		lib.DataToDgv(this.dgv);
	}

	private void cmb材质表面_SelectionChangeCommitted(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		// The outgoing table keeps its grid edits before NameToCompTable is handed the chosen
		// name, as Load does with the stored one.
		lib.DgvToData(this.dgv);
		lib.NameToCompTable(this.cmb材质表面.SelectedItem as string);
		this.dgv.Rows.Clear();
		lib.DataToDgv(this.dgv);
	}

	private void btn增加材质表面_Click(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		string name = InputBox(this.gtb材质表面.Text, "");
		if (string.IsNullOrWhiteSpace(name))
		{
			return;
		}
		name = name.Trim();
		// A repeated name would make two tables write the same file on Save.
		if (this.cmb材质表面.Items.Contains(name))
		{
			return;
		}
		lib.DgvToData(this.dgv);
		PlugRulerLibItem item = new PlugRulerLibItem();
		item.FileName = name;
		lib.data.Add(item);
		// Both lists were appended together, so Count - 1 is the new entry's index in each.
		lib.current_index = lib.data.Count - 1;
		this.cmb材质表面.Items.Add(name);
		this.cmb材质表面.SelectedIndex = lib.current_index;
		this.dgv.Rows.Clear();
		lib.DataToDgv(this.dgv);
	}

	private void btn删除材质表面_Click(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		int index = lib.current_index;
		if (index < 0 || index >= lib.data.Count)
		{
			return;
		}
		// Removing from both lists at the same index keeps them aligned.
		lib.data.RemoveAt(index);
		this.cmb材质表面.Items.RemoveAt(index);
		// Example: deleting index 2 selects 1; deleting index 0 selects the table that moved into
		// slot 0. If no table is left, the grid stays cleared.
		lib.current_index = (index > 0) ? index - 1 : 0;
		this.dgv.Rows.Clear();
		if (lib.data.Count > 0)
		{
			this.cmb材质表面.SelectedIndex = lib.current_index;
			lib.DataToDgv(this.dgv);
		}
	}

	private void btn保存_Click_1(object sender, EventArgs e)
	{
		PlugRulerLib lib = PlugRulerLib.Instance;
		// Grid edits go into the tables before they are written.
		lib.DgvToData(this.dgv);
		lib.Save();
		lib.DataToDgv(this.dgv);
	}

	/// <summary>
	/// A one-line text prompt; null when cancelled.
	/// </summary>
	private static string InputBox(string caption, string text)
	{
		// txt.Text is read inside the using block, before the form and its controls are disposed.
		using (Form f = new Form())
		{
			TextBox txt = new TextBox();
			Button btnOk = new Button();
			Button btnCancel = new Button();
			txt.Location = new Point(8, 10);
			txt.Size = new Size(220, 21);
			txt.Text = text;
			btnOk.Text = "OK";
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(72, 40);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(152, 40);
			f.Text = caption;
			f.ClientSize = new Size(236, 72);
			f.FormBorderStyle = FormBorderStyle.FixedDialog;
			f.MaximizeBox = false;
			f.MinimizeBox = false;
			f.ShowIcon = false;
			f.StartPosition = FormStartPosition.CenterParent;
			f.TopMost = true;
			// Enter and Esc act as OK and Cancel.
			f.AcceptButton = btnOk;
			f.CancelButton = btnCancel;
			f.Controls.AddRange(new Control[] { txt, btnOk, btnCancel });
			if (f.ShowDialog() != DialogResult.OK)
			{
				return null;
			}
			return txt.Text;
		}
	}
}

/// <summary>
/// The tables live in the folder path: one file per table, named after it (FileName + ".txt"), a
/// line "standard measured" per point; PlugRuler.ini there keeps the on switch and the table in
/// use.
/// </summary>
partial class PlugRulerLib
{
	public string path;

	public void Load()
	{
		// With no folder, the library stays empty with current_index -1.
		data.Clear();
		current_index = -1;
		if (!Directory.Exists(path))
		{
			return;
		}
		string[] files = Directory.GetFiles(path, "*.txt");
		// The ordinal sort fixes the table order, which becomes the combo box order.
		Array.Sort(files, StringComparer.Ordinal);
		foreach (string file in files)
		{
			PlugRulerLibItem item = new PlugRulerLibItem();
			item.FileName = Path.GetFileNameWithoutExtension(file);
			foreach (string line in File.ReadAllLines(file))
			{
				// Lines with fewer than two fields are skipped and extra fields are ignored;
				// double.Parse throws on a non-number, which ends Load.
				string[] s = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (s.Length >= 2)
				{
					PlugRulerItem prl = new PlugRulerItem();
					prl.sVal = double.Parse(s[0], CultureInfo.InvariantCulture);
					prl.mVal = double.Parse(s[1], CultureInfo.InvariantCulture);
					item.data.Add(prl);
				}
			}
			data.Add(item);
		}
		IniFile ini = new IniFile(Path.Combine(path, "PlugRuler.ini"));
		int comp;
		string name;
		// With no ini file, the defaults give compensation off and an empty current name.
		ini.ReadInt("PlugRuler", "IsComp", 0, out comp);
		ini.ReadString("PlugRuler", "Current", "", out name);
		IsComp = comp != 0;
		NameToCompTable(name);
	}

	public void Save()
	{
		// CreateDirectory does nothing if the folder already exists.
		Directory.CreateDirectory(path);
		// Tables deleted in the window lose their files here.
		foreach (string file in Directory.GetFiles(path, "*.txt"))
		{
			File.Delete(file);
		}
		foreach (PlugRulerLibItem item in data)
		{
			List<string> lines = new List<string>();
			foreach (PlugRulerItem prl in item.data)
			{
				// The round-trip "R" format with the invariant culture lets Load parse back the
				// same double.
				lines.Add(prl.sVal.ToString("R", CultureInfo.InvariantCulture) + " " + prl.mVal.ToString("R", CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(Path.Combine(path, item.FileName + ".txt"), lines.ToArray());
		}
		IniFile ini = new IniFile(Path.Combine(path, "PlugRuler.ini"));
		ini.WriteInt("PlugRuler", "IsComp", IsComp ? 1 : 0);
		ini.WriteString("PlugRuler", "Current", CompTableToName());
	}
}
