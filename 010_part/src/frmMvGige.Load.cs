using System;
using System.Drawing;
using System.Windows.Forms;

public partial class frmMvGige
{
	/// <summary>
	/// Shows the camera's values in the controls; setting Value, Checked and SelectedIndex from code raises neither
	/// Scroll, Click nor SelectionChangeCommitted, so nothing is sent back to the camera here.
	/// </summary>
	public unsafe void frmMvGige_Load(object sender, EventArgs e)
	{
		MvGigePara* p = Module1.LoadParam();
		Language(Module1.g_LanguageID);
		InitVideoPropertyGUI();
		trb曝光.Value = (int)(p->dbShutter * 100);
		txt曝光.Text = string.Format("{0,1:F2}", p->dbShutter);
		trb增益.Value = (int)(p->dbGain * 100);
		txt增益.Text = string.Format("{0,1:F2}", p->dbGain);
		trb伽马.Value = (int)(p->dbGamma * 100);
		txt伽马.Text = string.Format("{0,1:F2}", p->dbGamma);
		trb亮度.Value = (int)p->dbBright;
		txt亮度.Text = string.Format("{0,1:F0}", p->dbBright);
		trb锐度.Value = (int)p->dbSharpness;
		txt锐度.Text = string.Format("{0,1:F0}", p->dbSharpness);
		trb色调.Value = (int)p->dbHue;
		txt色调.Text = string.Format("{0,1:F0}", p->dbHue);
		trb饱和度.Value = (int)p->dbSaturation;
		txt饱和度.Text = string.Format("{0,1:F0}", p->dbSaturation);
		trb白平衡红.Value = (int)p->uBalanceR;
		txt白平衡红.Text = string.Format("{0,1:F0}", p->uBalanceR);
		trb白平衡绿.Value = (int)p->uBalanceG;
		txt白平衡绿.Text = string.Format("{0,1:F0}", p->uBalanceG);
		trb白平衡蓝.Value = (int)p->uBalanceB;
		txt白平衡蓝.Text = string.Format("{0,1:F0}", p->uBalanceB);
		cmb曝光.SelectedIndex = p->nExposureAuto;
		cmb增益.SelectedIndex = p->nGainAuto;
		cmb伽马.SelectedIndex = p->nGammaSelector;
		cmb白平衡.SelectedIndex = p->nBalanceWhiteAuto;
		chb伽马.Checked = p->bGammaEnable != 0;
		chb色调.Checked = p->bHueEnable != 0;
		chb饱和度.Checked = p->bSaturationEnable != 0;
		chb锐度.Checked = p->bSharpnessEnable != 0;
		Location = new Point(p->iPositionX, p->iPositionY);
		timerUpdata.Enabled = true;
	}

	/// <summary>
	/// Exposure, gain and white balance: Off, Once or Continuous automatic adjustment by the camera. Gamma: the
	/// user's value or the sRGB curve (the camera numbers them 1 and 2).
	/// </summary>
	public unsafe void cmbVal_SelectionChangeCommitted(object sender, EventArgs e)
	{
		int index = ((ComboBox)sender).SelectedIndex;
		if (object.ReferenceEquals(cmb曝光, sender)) {
			Module1.g_MvGige->nExposureAuto = index;
			Module1.MV_CC_SetEnumValue(Module1.g_hDev, "ExposureAuto", (uint)index);
		} else if (object.ReferenceEquals(cmb增益, sender)) {
			Module1.g_MvGige->nGainAuto = index;
			Module1.MV_CC_SetEnumValue(Module1.g_hDev, "GainAuto", (uint)index);
		} else if (object.ReferenceEquals(cmb伽马, sender)) {
			Module1.g_MvGige->nGammaSelector = index;
			Module1.MV_CC_SetEnumValue(Module1.g_hDev, "GammaSelector", (uint)(index + 1));
		} else if (object.ReferenceEquals(cmb白平衡, sender)) {
			Module1.g_MvGige->nBalanceWhiteAuto = index;
			Module1.MV_CC_SetEnumValue(Module1.g_hDev, "BalanceWhiteAuto", Module1.BalanceWhiteAutoValue(index));
		}
	}

	/// <summary>
	/// The enable boxes of gamma, hue, saturation and sharpness. As in btn_Click, the stored flag is toggled and the
	/// box is then set from it.
	/// </summary>
	public unsafe void chbVal_Click(object sender, EventArgs e)
	{
		if (object.ReferenceEquals(chb伽马, sender)) {
			Module1.g_MvGige->bGammaEnable = Module1.g_MvGige->bGammaEnable == 0 ? 1 : 0;
			chb伽马.Checked = Module1.g_MvGige->bGammaEnable != 0;
			Module1.MV_CC_SetBoolValue(Module1.g_hDev, "GammaEnable", chb伽马.Checked);
		} else if (object.ReferenceEquals(chb色调, sender)) {
			Module1.g_MvGige->bHueEnable = Module1.g_MvGige->bHueEnable == 0 ? 1 : 0;
			chb色调.Checked = Module1.g_MvGige->bHueEnable != 0;
			Module1.MV_CC_SetBoolValue(Module1.g_hDev, "HueEnable", chb色调.Checked);
		} else if (object.ReferenceEquals(chb饱和度, sender)) {
			Module1.g_MvGige->bSaturationEnable = Module1.g_MvGige->bSaturationEnable == 0 ? 1 : 0;
			chb饱和度.Checked = Module1.g_MvGige->bSaturationEnable != 0;
			Module1.MV_CC_SetBoolValue(Module1.g_hDev, "SaturationEnable", chb饱和度.Checked);
		} else if (object.ReferenceEquals(chb锐度, sender)) {
			Module1.g_MvGige->bSharpnessEnable = Module1.g_MvGige->bSharpnessEnable == 0 ? 1 : 0;
			chb锐度.Checked = Module1.g_MvGige->bSharpnessEnable != 0;
			Module1.MV_CC_SetBoolValue(Module1.g_hDev, "SharpnessEnable", chb锐度.Checked);
		}
	}

	/// <summary>
	/// While the camera adjusts exposure, gain or white balance itself (not Off), the values it reached are read
	/// back every 200 ms into the structure and the controls.
	/// </summary>
	public unsafe void timerUpdata_Tick(object sender, EventArgs e)
	{
		double max = 0, mix = 0;
		if (Module1.g_MvGige->nExposureAuto != 0) {
			Module1.g_MvGige->dbShutter = Module1.GetFloatRange("ExposureTime", &max, &mix);
			trb曝光.Value = (int)(Module1.g_MvGige->dbShutter * 100);
			txt曝光.Text = string.Format("{0,1:F2}", Module1.g_MvGige->dbShutter);
		}
		if (Module1.g_MvGige->nGainAuto != 0) {
			Module1.g_MvGige->dbGain = Module1.GetFloatRange("Gain", &max, &mix);
			trb增益.Value = (int)(Module1.g_MvGige->dbGain * 100);
			txt增益.Text = string.Format("{0,1:F2}", Module1.g_MvGige->dbGain);
		}
		if (Module1.g_MvGige->nBalanceWhiteAuto != 0) {
			Module1.g_MvGige->uBalanceR = Module1.GetIntRange("BalanceRatioRed", &max, &mix);
			trb白平衡红.Value = (int)Module1.g_MvGige->uBalanceR;
			txt白平衡红.Text = string.Format("{0,1:F0}", Module1.g_MvGige->uBalanceR);
			Module1.g_MvGige->uBalanceG = Module1.GetIntRange("BalanceRatioGreen", &max, &mix);
			trb白平衡绿.Value = (int)Module1.g_MvGige->uBalanceG;
			txt白平衡绿.Text = string.Format("{0,1:F0}", Module1.g_MvGige->uBalanceG);
			Module1.g_MvGige->uBalanceB = Module1.GetIntRange("BalanceRatioBlue", &max, &mix);
			trb白平衡蓝.Value = (int)Module1.g_MvGige->uBalanceB;
			txt白平衡蓝.Text = string.Format("{0,1:F0}", Module1.g_MvGige->uBalanceB);
		}
	}

	/// <summary>
	/// A click on the yes/no label asks the camera again whether it delivers video and shows the answer.
	/// </summary>
	public unsafe void lab是否有信号_MouseClick(object sender, MouseEventArgs e)
	{
		Module1.g_MvGige->bHaveSignal = Module1.MV_CC_IsDeviceConnected(Module1.g_hDev);
		Language(Module1.g_LanguageID);
	}
}
