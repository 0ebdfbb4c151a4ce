/*
 * Keeps the shared Param object in step with the option, equipment and file controls of the form,
 * and enables or shows only the panels that fit the chosen options. The combo and checkbox
 * handlers write to Param only while IsUpdatingView is false, so the same handlers can redraw the
 * view from Param without writing anything back. Choosing an equipment type rebuilds the scope and
 * CRU option lists and then calls updateBoardType. Edits to per-channel Y scale and skew are sent
 * to the imitation firmware through mySocketServer. Typing or picking a file path loads the result
 * file into the pixel or support-info converter as soon as the path names an existing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ScopeImitateModule
{
	public partial class AppMain : Form
	{
        /// <summary>
        /// Sets the Y center to half the conversion ratio, for example a ratio of 200 gives a
        /// center of 100, and a ratio of 201 gives 100.5 because Value is decimal. The result must
        /// lie within the control's Minimum and Maximum, or the Value setter throws. The firmware
        /// update is called here directly because NumericUpDown raises ValueChanged only when the
        /// value actually changes, so pressing the button again with the same ratio would otherwise
        /// send nothing.
        /// </summary>
        private void buttonAdjustYScalseCenterChA_Click(object sender, EventArgs e)
		{
			this.numericUpDownYScaleCenterChA.Value = this.numericUpDownYScaleConvRatioChA.Value / 2;
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.A);
		}
		private void buttonAdjustYScalseCenterChB_Click(object sender, EventArgs e)
		{
			this.numericUpDownYScaleCenterChB.Value = this.numericUpDownYScaleConvRatioChB.Value / 2;
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.B);
		}
		private void buttonAdjustYScalseCenterChC_Click(object sender, EventArgs e)
		{
			this.numericUpDownYScaleCenterChC.Value = this.numericUpDownYScaleConvRatioChC.Value / 2;
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.C);
		}

		private void buttonAdjustYScalseCenterChD_Click(object sender, EventArgs e)
		{
			this.numericUpDownYScaleCenterChD.Value = this.numericUpDownYScaleConvRatioChD.Value / 2;
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.D);
		}

		/// <summary>
		/// The option number is stored only on a user change. The control layout is refreshed in
		/// every case. VisibleContorol2110A(true) must run before VisibleContorolOption2110A: the
		/// first call enables every option panel, and the second then disables the ones the channel
		/// types rule out. Swapping the two calls would re-enable panels for channels that do not
		/// exist.
		/// </summary>
		private void comboBoxModuleOption_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (!this.IsUpdatingView)
            {
                this.Param.OptionNo_Scope = ConvertStringToOptionNo(this.comboBoxScopeOption.Text);
            }
			 
			this.VisibleContorol2110A(true);
			this.VisibleContorolOption2110A();
            this.updateBoardType();
		}
		/// <summary>
		/// Runs on every text change, so a path typed key by key loads only once the text names an
		/// existing file. The file is read as Shift_JIS and the reader is closed after the import.
		/// </summary>
		private void textBoxPixelFile_TextChanged(object sender, EventArgs e)
		{
			if(System.IO.File.Exists(this.textBoxPixelFile.Text)){
				System.IO.StreamReader r = new StreamReader(this.textBoxPixelFile.Text, Encoding.GetEncoding("Shift_JIS"));
				this.myPixelSamplingConverter.ImportScopeResultFile(r);
				r.Close();
			}
		}

		/// <summary>
		/// The two branches are exact mirrors. True enables the CRU, trigger, OE, sampler and FPGA
		/// DDS panels and their labels, locks the M/L hardware-version boxes and shows the FPGA F
		/// fields. False does the opposite. A control added to one branch needs the inverse setting
		/// in the other branch, or toggling will leave it stuck.
		/// </summary>
		private void VisibleContorol2110A(bool bVisible)
		{
			if (bVisible)
			{
				this.label45.Visible = true;
				this.panelCRU.Enabled = true;
				this.label47.Visible = true;
				this.panelTrigger.Enabled = true;
				this.label48.Visible = true;
				this.panelOE1.Enabled = true;
				this.label49.Visible = true;
				this.panelOE2.Enabled = true;
				this.label50.Visible = true;
				this.panelSampler1.Enabled = true;
				this.label51.Visible = true;
				this.panelSampler2.Enabled = true;
				this.label52.Visible = true;
				this.label53.Visible = true;
				this.panelFPGADDS.Enabled = true;
				this.label54.Visible = true;
                this.checkBoxPrecisionTimeBaseOpt024.Enabled = true;

				this.textBoxHWVerM.Enabled = false;
				this.textBoxHWVerL.Enabled = false;
				this.textBox3HWVerM.Enabled = false;
				this.textBox3HWVerL.Enabled = false;
				this.textBox4HWVerM.Enabled = false;
				this.textBox4HWVerL.Enabled = false;
				this.textBox5HWVerM.Enabled = false;
				this.textBox5HWVerL.Enabled = false;
				this.textBox6HWVerM.Enabled = false;
				this.textBox6HWVerL.Enabled = false;
				this.textBox7HWVerM.Enabled = false;
				this.textBox7HWVerL.Enabled = false;
				this.textBox8HWVerM.Enabled = false;
				this.textBox8HWVerL.Enabled = false;
				this.textBoxFPGAVerF.Visible = true;
				this.textBox2FPGAVerF.Visible = true;
				this.label30.Visible = true;
				this.label31.Visible = true;
				this.label46.Visible = true;
			}
			else
			{
				this.label45.Visible = false;
				this.panelCRU.Enabled = false;
				this.label47.Visible = false;
				this.panelTrigger.Enabled = false;
				this.label48.Visible = false;
				this.panelOE1.Enabled = false;
				this.label49.Visible = false;
				this.panelOE2.Enabled = false;
				this.label50.Visible = false;
				this.panelSampler1.Enabled = false;
				this.label51.Visible = false;
				this.panelSampler2.Enabled = false;
				this.label52.Visible = false;
				this.label53.Visible = false;
				this.panelFPGADDS.Enabled = false;
				this.label54.Visible = false;
				this.checkBoxPrecisionTimeBaseOpt024.Enabled = false;

				this.textBoxHWVerM.Enabled = true;
				this.textBoxHWVerL.Enabled = true;
				this.textBox3HWVerM.Enabled = true;
				this.textBox3HWVerL.Enabled = true;
				this.textBox4HWVerM.Enabled = true;
				this.textBox4HWVerL.Enabled = true;
				this.textBox5HWVerM.Enabled = true;
				this.textBox5HWVerL.Enabled = true;
				this.textBox6HWVerM.Enabled = true;
				this.textBox6HWVerL.Enabled = true;
				this.textBox7HWVerM.Enabled = true;
				this.textBox7HWVerL.Enabled = true;
				this.textBox8HWVerM.Enabled = true;
				this.textBox8HWVerL.Enabled = true;
				this.textBoxFPGAVerF.Visible = false;
				this.textBox2FPGAVerF.Visible = false;
				this.label30.Visible = false;
				this.label31.Visible = false;
				this.label46.Visible = false;
			}
		}

		/// <summary>
		/// Maps OptionNo_Scope to the kind of each channel A to D. Options not listed, including 0,
		/// fall to the default of A and B optical with C and D none. For example, option 23 gives A
		/// electrical, B optical and C and D none. That leaves panelOE1 disabled, panelOE2 enabled,
		/// panelSampler1 enabled, and the waveform groups for A and B enabled while C and D are
		/// disabled.
		/// </summary>
		private void VisibleContorolOption2110A()
        {
			switch (this.Param.OptionNo_Scope)
			{
				case 21:
					this.myPixelSamplingConverter.InfoChA = PixelSamplingConverter.ScopeInfo.Electrical;
					this.myPixelSamplingConverter.InfoChB = PixelSamplingConverter.ScopeInfo.Electrical;
					this.myPixelSamplingConverter.InfoChC = PixelSamplingConverter.ScopeInfo.None;
					this.myPixelSamplingConverter.InfoChD = PixelSamplingConverter.ScopeInfo.None;
					break;
				case 22:
				case 32:
				case 42:
					this.myPixelSamplingConverter.InfoChA = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChB = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChC = PixelSamplingConverter.ScopeInfo.None;
					this.myPixelSamplingConverter.InfoChD = PixelSamplingConverter.ScopeInfo.None;
					break;
				case 20:
				case 29:
				case 30:
				case 39:
				case 40:
				case 49:
				case 80:
					this.myPixelSamplingConverter.InfoChA = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChB = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChC = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChD = PixelSamplingConverter.ScopeInfo.Optical;
					break;
				case 23:
				case 33:
				case 43:
					this.myPixelSamplingConverter.InfoChA = PixelSamplingConverter.ScopeInfo.Electrical;
					this.myPixelSamplingConverter.InfoChB = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChC = PixelSamplingConverter.ScopeInfo.None;
					this.myPixelSamplingConverter.InfoChD = PixelSamplingConverter.ScopeInfo.None;
					break;
				case 25:
				case 26:
				case 35:
				case 36:
				case 45:
				case 46:
					this.myPixelSamplingConverter.InfoChA = PixelSamplingConverter.ScopeInfo.None;
					this.myPixelSamplingConverter.InfoChB = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChC = PixelSamplingConverter.ScopeInfo.None;
					this.myPixelSamplingConverter.InfoChD = PixelSamplingConverter.ScopeInfo.None;
					break;
				default:
					this.myPixelSamplingConverter.InfoChA = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChB = PixelSamplingConverter.ScopeInfo.Optical;
					this.myPixelSamplingConverter.InfoChC = PixelSamplingConverter.ScopeInfo.None;
					this.myPixelSamplingConverter.InfoChD = PixelSamplingConverter.ScopeInfo.None;
					break;
			}
			// An OE panel is enabled only for an Optical channel, so an Electrical channel A
			// disables panelOE1 but keeps panelSampler1. panelSampler2 is not touched here and
			// keeps the state VisibleContorol2110A gave it.
			bool isOpticalChA = this.myPixelSamplingConverter.InfoChA == PixelSamplingConverter.ScopeInfo.Optical;
			this.panelOE1.Enabled = isOpticalChA;
			this.label49.Visible = isOpticalChA;

			bool isOpticalChB = this.myPixelSamplingConverter.InfoChB == PixelSamplingConverter.ScopeInfo.Optical;
			this.panelOE2.Enabled = isOpticalChB;
			this.label50.Visible = isOpticalChB;

			this.panelSampler1.Enabled = !(this.myPixelSamplingConverter.InfoChA == PixelSamplingConverter.ScopeInfo.None);
			this.label51.Visible = !(this.myPixelSamplingConverter.InfoChA == PixelSamplingConverter.ScopeInfo.None);

			this.groupBoxWaveformDetailChA.Enabled = !(this.myPixelSamplingConverter.InfoChA == PixelSamplingConverter.ScopeInfo.None);
			this.groupBoxWaveformDetailChB.Enabled = !(this.myPixelSamplingConverter.InfoChB == PixelSamplingConverter.ScopeInfo.None);
			this.groupBoxWaveformDetailChC.Enabled = !(this.myPixelSamplingConverter.InfoChC == PixelSamplingConverter.ScopeInfo.None);
			this.groupBoxWaveformDetailChD.Enabled = !(this.myPixelSamplingConverter.InfoChD == PixelSamplingConverter.ScopeInfo.None);


		}

		/// <summary>
		/// CRU option 0 disables the whole CRU group, and any other value enables it. The extension
		/// checkbox is shown only for CRU option 54. For every other option it is hidden and also
		/// unchecked, so a hidden checkbox never stays checked.
		/// </summary>
		private void comboBoxCRUOption_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (!this.IsUpdatingView)
            {
                this.Param.OptionNo_CRU = ConvertStringToOptionNo(this.comboBoxCRUOption.Text);
            }
			if (this.Param.OptionNo_CRU == 0)
			{
				this.groupBoxCRU.Enabled = false;
			}
			else
			{
				this.groupBoxCRU.Enabled = true;
			}

			if (54 == this.Param.OptionNo_CRU)
			{
				this.checkBoxCRUExtOpt059.Visible = true;
			}
			else
			{
				this.checkBoxCRUExtOpt059.Visible = false;
				this.checkBoxCRUExtOpt059.Checked = false;
			}

            this.updateBoardType();
		}

		/// <summary>
		/// Each of these ValueChanged handlers resends the parameters of one channel only, chosen
		/// by the PixelCh letter it passes. A new per-channel control has to pass its own channel
		/// letter.
		/// </summary>
		private void numericUpDownYScaleConvRatioChA_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.A);
		}

		private void numericUpDownYScaleCenterChA_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.A);
		}

		private void numericUpDownXOffsetSkewChA_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.A);
		}

		private void numericUpDownYScaleConvRatioChB_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.B);
		}

		private void numericUpDownYScaleCenterChB_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.B);
		}

		private void numericUpDownXOffsetSkewChB_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.B);
		}

		private void numericUpDownYScaleConvRatioChC_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.C);
		}

		private void numericUpDownYScaleCenterChC_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.C);
		}

		private void numericUpDownXOffsetSkewChC_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.C);
		}

		private void numericUpDownYScaleConvRatioChD_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.D);
		}

		private void numericUpDownYScaleCenterChD_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.D);
		}

		private void numericUpDownXOffsetSkewChD_ValueChanged(object sender, EventArgs e)
		{
			this.mySocketServer.myImitationScopeFirmware.UpdateChannelParameters(PixelSamplingConverter.PixelCh.D);
		}

        /// <summary>
        /// The option checkboxes store the option number itself (24, 59, 60 or 61 here) when
        /// checked and 0 when unchecked, cast to byte. They are not stored while the view is being
        /// refreshed from Param.
        /// </summary>
        private void checkBoxPrecisionTimeBaseOpt024_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsUpdatingView)
            {
                this.Param.OptionNo_PrecisionTimeBase = (byte)(this.checkBoxPrecisionTimeBaseOpt024.Checked ? 24 : 0);
            }
        }
        
        private void checkBoxCRUExtOpt059_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsUpdatingView)
            {
                this.Param.OptionNo_26GCRU_Ext = (byte)(this.checkBoxCRUExtOpt059.Checked ? 59 : 0);
            }
        }

        private void checkBoxGalvorioOpt060_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsUpdatingView)
            {
                this.Param.OptionNo_Special = (byte)(this.checkBoxGalvorioSpecialOpt060.Checked ? 60 : 0);
            }
        }

        private void checkBoxSWDM4Opt061_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsUpdatingView)
            {
                this.Param.OptionNo_SWDM4 = (byte)(this.checkBoxSWDM4Opt061.Checked ? 61 : 0);
            }
        }

        /// <summary>
        /// Returns early when SelectedValue is not an EquipmentType, which includes null, because
        /// the `is` test is false for null.
        /// </summary>
        private void comboBoxEquipmentType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!(this.comboBoxEquipmentType.SelectedValue is AppDefine.EquipmentType))
            {
                return;
            }

            // The type is captured before Param is overwritten so the CRU option lists of the old
            // and new types can be compared below. While IsUpdatingView is set, Param is not
            // written, so the old and new types are the same.
            var oldEquipmentType = this.Param.EquipmentType;
            if (!this.IsUpdatingView)
            {
                this.Param.EquipmentType = (AppDefine.EquipmentType)this.comboBoxEquipmentType.SelectedValue;
            }

            List<string> optionList;

            // The dictionary indexer throws if the type has no entry. The scope option combo is
            // always rebuilt and reset to its first item, so an empty list would make setting
            // SelectedIndex to 0 throw.
            optionList = this.ScopeOptionDictionary[this.Param.EquipmentType];
            this.comboBoxScopeOption.Items.Clear();
            this.comboBoxScopeOption.Items.AddRange(optionList.ToArray());
            this.comboBoxScopeOption.SelectedIndex = 0;

            var oldOptionList = this.CRUOptionDictionary[oldEquipmentType];
            var currentOptionList = this.CRUOptionDictionary[this.Param.EquipmentType];
            // Compares the List references, not their contents. Two equipment types that share one
            // list instance keep the current CRU selection. The list is rebuilt only on a view
            // refresh, when the list instance differs, or when the combo is still empty.
            if (this.IsUpdatingView || (oldOptionList != currentOptionList) || (this.comboBoxCRUOption.Items.Count == 0))
            {
                this.comboBoxCRUOption.Items.Clear();
                this.comboBoxCRUOption.Items.AddRange(currentOptionList.ToArray());
                this.comboBoxCRUOption.SelectedIndex = 0;
            }
            
            // Hides and clears the precision time base option for None, Optical_4ch and CRU_53G.
            // Scope_60G shows it only in maintenance mode. Every other type shows it.
            switch (this.Param.EquipmentType)
            {
            case AppDefine.EquipmentType.None:
            case AppDefine.EquipmentType.Optical_4ch:
            case AppDefine.EquipmentType.CRU_53G:
                this.checkBoxPrecisionTimeBaseOpt024.Visible = false;
                this.checkBoxPrecisionTimeBaseOpt024.Checked = false;
                break;
            case AppDefine.EquipmentType.Scope_60G:
                if (StartupSettings.IsMaintenanceMode)
                {
                    this.checkBoxPrecisionTimeBaseOpt024.Visible = true;
                }
                else
                {
                    this.checkBoxPrecisionTimeBaseOpt024.Visible = false;
                    this.checkBoxPrecisionTimeBaseOpt024.Checked = false;
                }
                break;
            default:
                this.checkBoxPrecisionTimeBaseOpt024.Visible = true;
                break;
            }

            // Hides and clears the SWDM4 option for None, Electrical_2ch, CRU_53G and Scope_60G,
            // and shows it for every other type.
            switch (this.Param.EquipmentType)
            {
            case AppDefine.EquipmentType.None:
            case AppDefine.EquipmentType.Electrical_2ch:
            case AppDefine.EquipmentType.CRU_53G:
            case AppDefine.EquipmentType.Scope_60G:
                this.checkBoxSWDM4Opt061.Visible = false;
                this.checkBoxSWDM4Opt061.Checked = false;
                break;
            default:
                this.checkBoxSWDM4Opt061.Visible = true;
                break;
            }
            
            // Outside maintenance mode the special option checkbox is left exactly as it was.
            if (StartupSettings.IsMaintenanceMode)
            {
                switch (this.Param.EquipmentType)
                {
                case AppDefine.EquipmentType.None:
                case AppDefine.EquipmentType.Electrical_2ch:
                case AppDefine.EquipmentType.CRU_53G:
                case AppDefine.EquipmentType.Scope_60G:
                    this.checkBoxGalvorioSpecialOpt060.Visible = false;
                    this.checkBoxGalvorioSpecialOpt060.Checked = false;
                    break;
                default:
                    this.checkBoxGalvorioSpecialOpt060.Visible = true;
                    break;
                }
            }

            // Runs last, after Param and all option controls for the new type have been set.
            this.updateBoardType();
        }
        
		/// <summary>
		/// Shared by the file-type radio buttons. The mode follows the sender's Name, not its
		/// Checked state. The button named radioButtonPixel selects pixel mode, and any other
		/// sender selects support-info mode. Exactly one of the two tabs ends up enabled.
		/// </summary>
		private void radioButtonConvertFile_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			if(radioButton.Name == "radioButtonPixel")
			{
				this.Param.IsUsedPixel = true;
				this.tabPagePixel.Enabled = true;
				this.tabPageSupportInfo.Enabled = false;
			}
			else
			{
				this.Param.IsUsedPixel = false;
				this.tabPagePixel.Enabled = false;
				this.tabPageSupportInfo.Enabled = true;
			}
		}
		/// <summary>
		/// Old style forces the pixel tab and locks the file-type group, but it leaves IsUsedPixel
		/// unchanged. Unchecking old style therefore restores the tab state from the file type
		/// chosen before.
		/// </summary>
		private void checkBoxOldStyle_CheckedChanged(object sender, EventArgs e)
		{
			this.Param.OldStye = this.checkBoxOldStyle.Checked;
			if(this.checkBoxOldStyle.Checked)
			{
				this.groupBoxConvertFileType.Enabled = false;
				this.tabPagePixel.Enabled = true;
				this.tabPageSupportInfo.Enabled = false;
			}
			else
			{
				this.groupBoxConvertFileType.Enabled = true;
				if (this.Param.IsUsedPixel)
				{
					this.tabPagePixel.Enabled = true;
					this.tabPageSupportInfo.Enabled = false;
				}
				else
				{
					this.tabPagePixel.Enabled = false;
					this.tabPageSupportInfo.Enabled = true;
				}
			}
		}

		/// <summary>
		/// All four channel buttons share one file dialog. Only OK writes the path, and Cancel
		/// leaves the text box as it was.
		/// </summary>
		private void buttonSelectSupportInfoFileCHA_Click(object sender, EventArgs e)
		{
			if( this.openFileDialogWaveformFile.ShowDialog() == DialogResult.OK)
			{
				this.textBoxSupportInfoFileCHA.Text = this.openFileDialogWaveformFile.FileName;
			}
		}

		private void buttonSupportInfoCHB_Click(object sender, EventArgs e)
		{
			if( this.openFileDialogWaveformFile.ShowDialog() == DialogResult.OK)
			{
				this.textBoxSupportInfoFileCHB.Text = this.openFileDialogWaveformFile.FileName;
			}
		}
		private void buttonSupportInfoCHC_Click(object sender, EventArgs e)
		{
			if( this.openFileDialogWaveformFile.ShowDialog() == DialogResult.OK)
			{
				this.textBoxSupportInfoFileCHC.Text = this.openFileDialogWaveformFile.FileName;
			}
		}
		private void buttonSupportInfoCHD_Click(object sender, EventArgs e)
		{
			if( this.openFileDialogWaveformFile.ShowDialog() == DialogResult.OK)
			{
				this.textBoxSupportInfoFileCHD.Text = this.openFileDialogWaveformFile.FileName;
			}
		}

		/// <summary>
		/// Like the pixel file, a support-info file is loaded only once the text names an existing
		/// file. It is read as Shift_JIS into the slot of the converter for its TgtCh channel, and
		/// the reader is then closed.
		/// </summary>
		private void textBoxSupportInfoFileCHA_TextChanged(object sender, EventArgs e)
		{
			if(System.IO.File.Exists(this.textBoxSupportInfoFileCHA.Text)){
				System.IO.StreamReader r = new StreamReader(this.textBoxSupportInfoFileCHA.Text, Encoding.GetEncoding("Shift_JIS"));
				this.mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.A, r);
				r.Close();
			}
		}

		private void textBoxSupportInfoFileCHB_TextChanged(object sender, EventArgs e)
		{
			if(System.IO.File.Exists(this.textBoxSupportInfoFileCHB.Text)){
				System.IO.StreamReader r = new StreamReader(this.textBoxSupportInfoFileCHB.Text, Encoding.GetEncoding("Shift_JIS"));
				this.mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.B, r);
				r.Close();
			}
		}

		private void textBoxSupportInfoFileCHC_TextChanged(object sender, EventArgs e)
		{
			if(System.IO.File.Exists(this.textBoxSupportInfoFileCHC.Text)){
				System.IO.StreamReader r = new StreamReader(this.textBoxSupportInfoFileCHC.Text, Encoding.GetEncoding("Shift_JIS"));
				this.mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.C, r);
				r.Close();
			}
		}

		private void textBoxSupportInfoFileCHD_TextChanged(object sender, EventArgs e)
		{
			if(System.IO.File.Exists(this.textBoxSupportInfoFileCHD.Text)){
				System.IO.StreamReader r = new StreamReader(this.textBoxSupportInfoFileCHD.Text, Encoding.GetEncoding("Shift_JIS"));
				this.mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.D, r);
				r.Close();
			}
		}

        /// <summary>
        /// Unlike the option handlers, this write to Param is not skipped while IsUpdatingView is
        /// set. Param is written before updateBoardType runs.
        /// </summary>
        private void checkBox60GScope_CheckedChanged(object sender, EventArgs e)
        {
            this.Param.Is60GScopeBoard = checkBox60GScope.Checked;

            updateBoardType();
        }

        /// <summary>
        /// Reruns updateBoardType on every text change, so it runs once per keystroke in the
        /// version box.
        /// </summary>
        private void textBoxHWVerH_TextChanged(object sender, EventArgs e)
        {
            updateBoardType();
        }

		/// <summary>
		/// The components container is released only when Dispose is called from code (disposing
		/// true), not from the finalizer. The base Form dispose always runs after it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
