/*
 * Lets the user choose how one player is driven: by a human or by a computer evaluator with a
 * level, an exact-search value and a randomness switch. The left group holds Human plus numbered
 * presets. Each preset's handler fills the right-hand detail controls: it picks an evaluator
 * button, sets both numeric boxes and sets the no-random box. The detail controls can still be
 * edited afterwards. When the user confirms, AtOKClicked reads the final state through
 * GetEvaluater and hands everything to the player in one Attach call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using YukaCore;

namespace WinYukaSharp
{
	/// <summary>
	/// Summary description for GroupForPlayerSetting.
	/// </summary>
	public class GroupForPlayerSetting : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.GroupBox groupBox;
		/// <summary>
		/// Checked means randomness is turned off; AtOKClicked passes the negation to Attach.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBoxNoRandom;
		/// <summary>
		/// Preset group holding Human and every numbered preset; Human has no handler, so picking
		/// it leaves the detail controls as they were.
		/// </summary>
		public System.Windows.Forms.GroupBox groupBoxPlayerSel;
		public System.Windows.Forms.RadioButton radioButton2loser;
		public System.Windows.Forms.RadioButton radioButtonHuman;
		public System.Windows.Forms.GroupBox groupBoxLevelSetting;
		/// <summary>
		/// The designer bounds this to 0..7.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericLevel;
		private System.Windows.Forms.Label labelLevel;
		/// <summary>
		/// Evaluator group; none of its buttons start checked, and GetEvaluater consults it only
		/// when Human is not checked.
		/// </summary>
		public System.Windows.Forms.GroupBox groupBoxEvalSel;
		public System.Windows.Forms.RadioButton radioButtonLoser;
		public System.Windows.Forms.RadioButton radioButtonNovice1;
		public System.Windows.Forms.RadioButton radioButtonExpert;
		public System.Windows.Forms.RadioButton radioButtonMiddle1;
		public System.Windows.Forms.RadioButton radioButtonMiddle;
		public System.Windows.Forms.RadioButton radioButtonNovice;
		public System.Windows.Forms.RadioButton radioButtonBeginer;
		public System.Windows.Forms.RadioButton radioButtonMiddle2;
		private System.Windows.Forms.Label labelExact;
		/// <summary>
		/// The designer bounds this to 0..16; setting Value outside Minimum..Maximum throws
		/// ArgumentOutOfRangeException, so new presets must stay within range.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericExact;
		public System.Windows.Forms.RadioButton radioButton2lv2;
		public System.Windows.Forms.RadioButton radioButton2lv1;
		public System.Windows.Forms.RadioButton radioButtonLv0;
		public System.Windows.Forms.RadioButton radioButton2lv11;
		public System.Windows.Forms.RadioButton radioButton2lv6;
		public System.Windows.Forms.RadioButton radioButton2lv10;
		public System.Windows.Forms.RadioButton radioButton2lv9;
		public System.Windows.Forms.RadioButton radioButton2lv8;
		public System.Windows.Forms.RadioButton radioButton2lv7;
		public System.Windows.Forms.RadioButton radioButton2lv5;
		public System.Windows.Forms.RadioButton radioButton2lv3;
		public System.Windows.Forms.RadioButton radioButton2lv4;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton radioButton2lv14;
		public System.Windows.Forms.RadioButton radioButton2lv13;
		public System.Windows.Forms.RadioButton radioButton2lv12;

		public GroupForPlayerSetting()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Call once the user confirms; each call builds a fresh evaluator from the current control
		/// state.
		/// </summary>
		public void AtOKClicked(PlayerBase player)
		{
			// Example: after preset lv6 with no edits, this calls Attach(new EvaluateMiddle(),
			// true, 3, 10), because the no-random box is unchecked. The casts from decimal are
			// exact, since both boxes hold whole numbers.
			player.Attach(GetEvaluater(),!checkBoxNoRandom.Checked,(int)numericLevel.Value,(int)numericExact.Value);
		}

		/// <summary>
		/// Preset handlers all follow this pattern. They ignore sender and never test Checked, so
		/// each also runs when its button loses its check.
		/// </summary>
		private void radioButton2loser_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonLoser.Checked = true;
			numericLevel.Value = 6;
			numericExact.Value = 14;
			checkBoxNoRandom.Checked = false;

		}

		/// <summary>
		/// Lowest numbered preset: both numbers go to zero.
		/// </summary>
		private void radioButtonLv0_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonBeginer.Checked = true;
			numericLevel.Value = 0;
			numericExact.Value = 0;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv1_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonNovice.Checked = true;
			numericLevel.Value = 0;
			numericExact.Value = 7;
			checkBoxNoRandom.Checked = false;

		}

		private void radioButton2lv2_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonNovice.Checked = true;
			numericLevel.Value = 1;
			numericExact.Value = 8;
			checkBoxNoRandom.Checked = false;

		}

		/// <summary>
		/// Keeps the numbers of lv2 but switches evaluator. It is one of only two presets, with
		/// lv4, that check the no-random box.
		/// </summary>
		private void radioButton2lv3_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonNovice1.Checked = true;
			numericLevel.Value = 1;
			numericExact.Value = 8;
			checkBoxNoRandom.Checked = true;
		}

		private void radioButton2lv4_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonNovice1.Checked = true;
			numericLevel.Value = 2;
			numericExact.Value = 9;
			checkBoxNoRandom.Checked = true;
		}

		private void radioButton2lv5_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle.Checked = true;
			numericLevel.Value = 2;
			numericExact.Value = 9;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv6_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle.Checked = true;
			numericLevel.Value = 3;
			numericExact.Value = 10;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv7_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle.Checked = true;
			numericLevel.Value = 4;
			numericExact.Value = 11;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv8_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle1.Checked = true;
			numericLevel.Value = 4;
			numericExact.Value = 11;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv9_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle1.Checked = true;
			numericLevel.Value = 5;
			numericExact.Value = 12;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv10_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle1.Checked = true;
			numericLevel.Value = 6;
			numericExact.Value = 13;
			checkBoxNoRandom.Checked = false;
		}

		/// <summary>
		/// Moves to the next evaluator and drops the level from 6 to 5, while the exact value keeps
		/// rising to 14.
		/// </summary>
		private void radioButton2lv11_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle2.Checked = true;
			numericLevel.Value = 5;
			numericExact.Value = 14;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv12_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle2.Checked = true;
			numericLevel.Value = 6;
			numericExact.Value = 15;
			checkBoxNoRandom.Checked = false;
		}

		private void radioButton2lv13_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonMiddle2.Checked = true;
			numericLevel.Value = 7;
			numericExact.Value = 16;
			checkBoxNoRandom.Checked = false;
		}

		/// <summary>
		/// Same numbers as lv13; only the evaluator differs.
		/// </summary>
		private void radioButton2lv14_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonExpert.Checked = true;
			numericLevel.Value = 7;
			numericExact.Value = 16;
			checkBoxNoRandom.Checked = false;
		}
		/// <summary>
		/// Tests the buttons in a fixed order and returns a new instance for the first checked one.
		/// Human is tested first, so it wins over whatever evaluator button stays checked from an
		/// earlier preset.
		/// </summary>
		public EvaluateBase GetEvaluater()
		{
			if (this.radioButtonHuman.Checked)
			{
				return new DummyForHuman();
			}
			else if (this.radioButtonLoser.Checked)
			{
				return new EvaluateLoser();
			}
			else if (this.radioButtonBeginer.Checked)
			{
				return new EvaluateBeginner();
			}
			else if (this.radioButtonNovice.Checked)
			{
				return new EvaluateNovice();
			}
			else if (this.radioButtonNovice1.Checked)
			{
				return new EvaluateNovice1();
			}
			else if (this.radioButtonMiddle.Checked)
			{
				return new EvaluateMiddle();
			}
			else if (this.radioButtonMiddle1.Checked)
			{
				return new EvaluateMiddle1();
			}
			else if (this.radioButtonMiddle2.Checked)
			{
				return new EvaluateMiddle2();
			}
			else if (this.radioButtonExpert.Checked)
			{
				return new EvaluateExpert();
			}
			else
			{
				// Reached only when Human is unchecked and no evaluator button is checked. Every
				// preset handler checks an evaluator, so this happens only if other code clears
				// the buttons.
				throw new Exception("Never reached here.");
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null unless other code
				// sets it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxNoRandom = new System.Windows.Forms.CheckBox();
			this.groupBoxLevelSetting = new System.Windows.Forms.GroupBox();
			this.labelExact = new System.Windows.Forms.Label();
			this.numericExact = new System.Windows.Forms.NumericUpDown();
			this.numericLevel = new System.Windows.Forms.NumericUpDown();
			this.labelLevel = new System.Windows.Forms.Label();
			this.groupBoxEvalSel = new System.Windows.Forms.GroupBox();
			this.radioButtonMiddle2 = new System.Windows.Forms.RadioButton();
			this.radioButtonLoser = new System.Windows.Forms.RadioButton();
			this.radioButtonNovice1 = new System.Windows.Forms.RadioButton();
			this.radioButtonExpert = new System.Windows.Forms.RadioButton();
			this.radioButtonMiddle1 = new System.Windows.Forms.RadioButton();
			this.radioButtonMiddle = new System.Windows.Forms.RadioButton();
			this.radioButtonNovice = new System.Windows.Forms.RadioButton();
			this.radioButtonBeginer = new System.Windows.Forms.RadioButton();
			this.groupBoxPlayerSel = new System.Windows.Forms.GroupBox();
			this.radioButton2lv14 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv13 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv12 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv11 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv6 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv10 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv9 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv8 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv7 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv5 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv3 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv4 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv2 = new System.Windows.Forms.RadioButton();
			this.radioButton2lv1 = new System.Windows.Forms.RadioButton();
			this.radioButtonLv0 = new System.Windows.Forms.RadioButton();
			this.radioButton2loser = new System.Windows.Forms.RadioButton();
			this.radioButtonHuman = new System.Windows.Forms.RadioButton();
			this.groupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxLevelSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericExact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLevel)).BeginInit();
			this.groupBoxEvalSel.SuspendLayout();
			this.groupBoxPlayerSel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.groupBox1);
			this.groupBox.Controls.Add(this.groupBoxPlayerSel);
			this.groupBox.Location = new System.Drawing.Point(0, 11);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(297, 427);
			this.groupBox.TabIndex = 4;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "設定";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxNoRandom);
			this.groupBox1.Controls.Add(this.groupBoxLevelSetting);
			this.groupBox1.Controls.Add(this.groupBoxEvalSel);
			this.groupBox1.Location = new System.Drawing.Point(144, 18);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(138, 402);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "詳細設定";
			// 
			// checkBoxNoRandom
			// 
			this.checkBoxNoRandom.AutoSize = true;
			this.checkBoxNoRandom.Location = new System.Drawing.Point(22, 23);
			this.checkBoxNoRandom.Name = "checkBoxNoRandom";
			this.checkBoxNoRandom.Size = new System.Drawing.Size(99, 16);
			this.checkBoxNoRandom.TabIndex = 4;
			this.checkBoxNoRandom.Text = "乱数を使わない";
			this.checkBoxNoRandom.UseVisualStyleBackColor = true;
			// 
			// groupBoxLevelSetting
			// 
			this.groupBoxLevelSetting.Controls.Add(this.labelExact);
			this.groupBoxLevelSetting.Controls.Add(this.numericExact);
			this.groupBoxLevelSetting.Controls.Add(this.numericLevel);
			this.groupBoxLevelSetting.Controls.Add(this.labelLevel);
			this.groupBoxLevelSetting.Location = new System.Drawing.Point(14, 309);
			this.groupBoxLevelSetting.Name = "groupBoxLevelSetting";
			this.groupBoxLevelSetting.Size = new System.Drawing.Size(113, 89);
			this.groupBoxLevelSetting.TabIndex = 10;
			this.groupBoxLevelSetting.TabStop = false;
			this.groupBoxLevelSetting.Text = "レベル設定";
			// 
			// labelExact
			// 
			this.labelExact.AutoSize = true;
			this.labelExact.Location = new System.Drawing.Point(10, 57);
			this.labelExact.Name = "labelExact";
			this.labelExact.Size = new System.Drawing.Size(45, 12);
			this.labelExact.TabIndex = 5;
			this.labelExact.Text = "読みきり";
			// 
			// numericExact
			// 
			this.numericExact.Location = new System.Drawing.Point(56, 55);
			this.numericExact.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.numericExact.Name = "numericExact";
			this.numericExact.Size = new System.Drawing.Size(45, 19);
			this.numericExact.TabIndex = 4;
			// 
			// numericLevel
			// 
			this.numericLevel.Location = new System.Drawing.Point(56, 20);
			this.numericLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericLevel.Name = "numericLevel";
			this.numericLevel.Size = new System.Drawing.Size(45, 19);
			this.numericLevel.TabIndex = 2;
			// 
			// labelLevel
			// 
			this.labelLevel.AutoSize = true;
			this.labelLevel.Location = new System.Drawing.Point(11, 23);
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Size = new System.Drawing.Size(34, 12);
			this.labelLevel.TabIndex = 3;
			this.labelLevel.Text = "レベル";
			// 
			// groupBoxEvalSel
			// 
			this.groupBoxEvalSel.Controls.Add(this.radioButtonMiddle2);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonLoser);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonNovice1);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonExpert);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonMiddle1);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonMiddle);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonNovice);
			this.groupBoxEvalSel.Controls.Add(this.radioButtonBeginer);
			this.groupBoxEvalSel.Location = new System.Drawing.Point(14, 58);
			this.groupBoxEvalSel.Name = "groupBoxEvalSel";
			this.groupBoxEvalSel.Size = new System.Drawing.Size(113, 245);
			this.groupBoxEvalSel.TabIndex = 1;
			this.groupBoxEvalSel.TabStop = false;
			this.groupBoxEvalSel.Text = "評価方法の選択";
			// 
			// radioButtonMiddle2
			// 
			this.radioButtonMiddle2.AutoSize = true;
			this.radioButtonMiddle2.Location = new System.Drawing.Point(6, 183);
			this.radioButtonMiddle2.Name = "radioButtonMiddle2";
			this.radioButtonMiddle2.Size = new System.Drawing.Size(85, 16);
			this.radioButtonMiddle2.TabIndex = 10;
			this.radioButtonMiddle2.Text = "百恵(中級+)";
			this.radioButtonMiddle2.UseVisualStyleBackColor = true;
			// 
			// radioButtonLoser
			// 
			this.radioButtonLoser.AutoSize = true;
			this.radioButtonLoser.Location = new System.Drawing.Point(6, 31);
			this.radioButtonLoser.Name = "radioButtonLoser";
			this.radioButtonLoser.Size = new System.Drawing.Size(101, 16);
			this.radioButtonLoser.TabIndex = 9;
			this.radioButtonLoser.Text = "ローザ(ガチ負け)";
			this.radioButtonLoser.UseVisualStyleBackColor = true;
			// 
			// radioButtonNovice1
			// 
			this.radioButtonNovice1.AutoSize = true;
			this.radioButtonNovice1.Location = new System.Drawing.Point(6, 118);
			this.radioButtonNovice1.Name = "radioButtonNovice1";
			this.radioButtonNovice1.Size = new System.Drawing.Size(97, 16);
			this.radioButtonNovice1.TabIndex = 8;
			this.radioButtonNovice1.Text = "美和子(初級+)";
			this.radioButtonNovice1.UseVisualStyleBackColor = true;
			// 
			// radioButtonExpert
			// 
			this.radioButtonExpert.AutoSize = true;
			this.radioButtonExpert.Location = new System.Drawing.Point(6, 206);
			this.radioButtonExpert.Name = "radioButtonExpert";
			this.radioButtonExpert.Size = new System.Drawing.Size(79, 16);
			this.radioButtonExpert.TabIndex = 5;
			this.radioButtonExpert.Text = "結花(最強)";
			this.radioButtonExpert.UseVisualStyleBackColor = true;
			// 
			// radioButtonMiddle1
			// 
			this.radioButtonMiddle1.AutoSize = true;
			this.radioButtonMiddle1.Location = new System.Drawing.Point(6, 161);
			this.radioButtonMiddle1.Name = "radioButtonMiddle1";
			this.radioButtonMiddle1.Size = new System.Drawing.Size(84, 16);
			this.radioButtonMiddle1.TabIndex = 3;
			this.radioButtonMiddle1.Text = "ちえみ(中級)";
			this.radioButtonMiddle1.UseVisualStyleBackColor = true;
			// 
			// radioButtonMiddle
			// 
			this.radioButtonMiddle.AutoSize = true;
			this.radioButtonMiddle.Location = new System.Drawing.Point(6, 139);
			this.radioButtonMiddle.Name = "radioButtonMiddle";
			this.radioButtonMiddle.Size = new System.Drawing.Size(85, 16);
			this.radioButtonMiddle.TabIndex = 2;
			this.radioButtonMiddle.Text = "明菜(中級-)";
			this.radioButtonMiddle.UseVisualStyleBackColor = true;
			// 
			// radioButtonNovice
			// 
			this.radioButtonNovice.AutoSize = true;
			this.radioButtonNovice.Location = new System.Drawing.Point(6, 95);
			this.radioButtonNovice.Name = "radioButtonNovice";
			this.radioButtonNovice.Size = new System.Drawing.Size(79, 16);
			this.radioButtonNovice.TabIndex = 1;
			this.radioButtonNovice.Text = "聖子(初級)";
			this.radioButtonNovice.UseVisualStyleBackColor = true;
			// 
			// radioButtonBeginer
			// 
			this.radioButtonBeginer.AutoSize = true;
			this.radioButtonBeginer.Location = new System.Drawing.Point(6, 73);
			this.radioButtonBeginer.Name = "radioButtonBeginer";
			this.radioButtonBeginer.Size = new System.Drawing.Size(103, 16);
			this.radioButtonBeginer.TabIndex = 0;
			this.radioButtonBeginer.Text = "今日子(初心者)";
			this.radioButtonBeginer.UseVisualStyleBackColor = true;
			// 
			// groupBoxPlayerSel
			// 
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv14);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv13);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv12);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv11);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv6);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv10);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv9);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv8);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv7);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv5);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv3);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv4);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv2);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2lv1);
			this.groupBoxPlayerSel.Controls.Add(this.radioButtonLv0);
			this.groupBoxPlayerSel.Controls.Add(this.radioButton2loser);
			this.groupBoxPlayerSel.Controls.Add(this.radioButtonHuman);
			this.groupBoxPlayerSel.Location = new System.Drawing.Point(15, 18);
			this.groupBoxPlayerSel.Name = "groupBoxPlayerSel";
			this.groupBoxPlayerSel.Size = new System.Drawing.Size(123, 402);
			this.groupBoxPlayerSel.TabIndex = 11;
			this.groupBoxPlayerSel.TabStop = false;
			this.groupBoxPlayerSel.Text = "簡単設定";
			// 
			// radioButton2lv14
			// 
			this.radioButton2lv14.AutoSize = true;
			this.radioButton2lv14.Location = new System.Drawing.Point(6, 376);
			this.radioButton2lv14.Name = "radioButton2lv14";
			this.radioButton2lv14.Size = new System.Drawing.Size(102, 16);
			this.radioButton2lv14.TabIndex = 18;
			this.radioButton2lv14.Text = "レベル１４ 結花7";
			this.radioButton2lv14.UseVisualStyleBackColor = true;
			this.radioButton2lv14.CheckedChanged += new System.EventHandler(this.radioButton2lv14_CheckedChanged);
			// 
			// radioButton2lv13
			// 
			this.radioButton2lv13.AutoSize = true;
			this.radioButton2lv13.Location = new System.Drawing.Point(6, 353);
			this.radioButton2lv13.Name = "radioButton2lv13";
			this.radioButton2lv13.Size = new System.Drawing.Size(104, 16);
			this.radioButton2lv13.TabIndex = 17;
			this.radioButton2lv13.Text = "レベル１３ 百恵７";
			this.radioButton2lv13.UseVisualStyleBackColor = true;
			this.radioButton2lv13.CheckedChanged += new System.EventHandler(this.radioButton2lv13_CheckedChanged);
			// 
			// radioButton2lv12
			// 
			this.radioButton2lv12.AutoSize = true;
			this.radioButton2lv12.Location = new System.Drawing.Point(6, 332);
			this.radioButton2lv12.Name = "radioButton2lv12";
			this.radioButton2lv12.Size = new System.Drawing.Size(104, 16);
			this.radioButton2lv12.TabIndex = 16;
			this.radioButton2lv12.Text = "レベル１２ 百恵６";
			this.radioButton2lv12.UseVisualStyleBackColor = true;
			this.radioButton2lv12.CheckedChanged += new System.EventHandler(this.radioButton2lv12_CheckedChanged);
			// 
			// radioButton2lv11
			// 
			this.radioButton2lv11.AutoSize = true;
			this.radioButton2lv11.Location = new System.Drawing.Point(6, 309);
			this.radioButton2lv11.Name = "radioButton2lv11";
			this.radioButton2lv11.Size = new System.Drawing.Size(104, 16);
			this.radioButton2lv11.TabIndex = 15;
			this.radioButton2lv11.Text = "レベル１１ 百恵５";
			this.radioButton2lv11.UseVisualStyleBackColor = true;
			this.radioButton2lv11.CheckedChanged += new System.EventHandler(this.radioButton2lv11_CheckedChanged);
			// 
			// radioButton2lv6
			// 
			this.radioButton2lv6.AutoSize = true;
			this.radioButton2lv6.Location = new System.Drawing.Point(6, 200);
			this.radioButton2lv6.Name = "radioButton2lv6";
			this.radioButton2lv6.Size = new System.Drawing.Size(94, 16);
			this.radioButton2lv6.TabIndex = 14;
			this.radioButton2lv6.Text = "レベル６ 明菜3";
			this.radioButton2lv6.UseVisualStyleBackColor = true;
			this.radioButton2lv6.CheckedChanged += new System.EventHandler(this.radioButton2lv6_CheckedChanged);
			// 
			// radioButton2lv10
			// 
			this.radioButton2lv10.AutoSize = true;
			this.radioButton2lv10.Location = new System.Drawing.Point(6, 288);
			this.radioButton2lv10.Name = "radioButton2lv10";
			this.radioButton2lv10.Size = new System.Drawing.Size(107, 16);
			this.radioButton2lv10.TabIndex = 13;
			this.radioButton2lv10.Text = "レベル１０ ちえみ6";
			this.radioButton2lv10.UseVisualStyleBackColor = true;
			this.radioButton2lv10.CheckedChanged += new System.EventHandler(this.radioButton2lv10_CheckedChanged);
			// 
			// radioButton2lv9
			// 
			this.radioButton2lv9.AutoSize = true;
			this.radioButton2lv9.Location = new System.Drawing.Point(6, 265);
			this.radioButton2lv9.Name = "radioButton2lv9";
			this.radioButton2lv9.Size = new System.Drawing.Size(100, 16);
			this.radioButton2lv9.TabIndex = 12;
			this.radioButton2lv9.Text = "れべる９ ちえみ5";
			this.radioButton2lv9.UseVisualStyleBackColor = true;
			this.radioButton2lv9.CheckedChanged += new System.EventHandler(this.radioButton2lv9_CheckedChanged);
			// 
			// radioButton2lv8
			// 
			this.radioButton2lv8.AutoSize = true;
			this.radioButton2lv8.Location = new System.Drawing.Point(6, 244);
			this.radioButton2lv8.Name = "radioButton2lv8";
			this.radioButton2lv8.Size = new System.Drawing.Size(99, 16);
			this.radioButton2lv8.TabIndex = 11;
			this.radioButton2lv8.Text = "レベル８ ちえみ4";
			this.radioButton2lv8.UseVisualStyleBackColor = true;
			this.radioButton2lv8.CheckedChanged += new System.EventHandler(this.radioButton2lv8_CheckedChanged);
			// 
			// radioButton2lv7
			// 
			this.radioButton2lv7.AutoSize = true;
			this.radioButton2lv7.Location = new System.Drawing.Point(6, 221);
			this.radioButton2lv7.Name = "radioButton2lv7";
			this.radioButton2lv7.Size = new System.Drawing.Size(94, 16);
			this.radioButton2lv7.TabIndex = 10;
			this.radioButton2lv7.Text = "レベル７ 明菜4";
			this.radioButton2lv7.UseVisualStyleBackColor = true;
			this.radioButton2lv7.CheckedChanged += new System.EventHandler(this.radioButton2lv7_CheckedChanged);
			// 
			// radioButton2lv5
			// 
			this.radioButton2lv5.AutoSize = true;
			this.radioButton2lv5.Location = new System.Drawing.Point(6, 177);
			this.radioButton2lv5.Name = "radioButton2lv5";
			this.radioButton2lv5.Size = new System.Drawing.Size(94, 16);
			this.radioButton2lv5.TabIndex = 9;
			this.radioButton2lv5.Text = "レベル５ 明菜2";
			this.radioButton2lv5.UseVisualStyleBackColor = true;
			this.radioButton2lv5.CheckedChanged += new System.EventHandler(this.radioButton2lv5_CheckedChanged);
			// 
			// radioButton2lv3
			// 
			this.radioButton2lv3.AutoSize = true;
			this.radioButton2lv3.Location = new System.Drawing.Point(6, 133);
			this.radioButton2lv3.Name = "radioButton2lv3";
			this.radioButton2lv3.Size = new System.Drawing.Size(106, 16);
			this.radioButton2lv3.TabIndex = 8;
			this.radioButton2lv3.Text = "レベル３ 美和子1";
			this.radioButton2lv3.UseVisualStyleBackColor = true;
			this.radioButton2lv3.CheckedChanged += new System.EventHandler(this.radioButton2lv3_CheckedChanged);
			// 
			// radioButton2lv4
			// 
			this.radioButton2lv4.AutoSize = true;
			this.radioButton2lv4.Location = new System.Drawing.Point(6, 156);
			this.radioButton2lv4.Name = "radioButton2lv4";
			this.radioButton2lv4.Size = new System.Drawing.Size(106, 16);
			this.radioButton2lv4.TabIndex = 7;
			this.radioButton2lv4.Text = "レベル４ 美和子2";
			this.radioButton2lv4.CheckedChanged += new System.EventHandler(this.radioButton2lv4_CheckedChanged);
			// 
			// radioButton2lv2
			// 
			this.radioButton2lv2.AutoSize = true;
			this.radioButton2lv2.Location = new System.Drawing.Point(6, 112);
			this.radioButton2lv2.Name = "radioButton2lv2";
			this.radioButton2lv2.Size = new System.Drawing.Size(94, 16);
			this.radioButton2lv2.TabIndex = 6;
			this.radioButton2lv2.Text = "レベル２ 聖子1";
			this.radioButton2lv2.UseVisualStyleBackColor = true;
			this.radioButton2lv2.CheckedChanged += new System.EventHandler(this.radioButton2lv2_CheckedChanged);
			// 
			// radioButton2lv1
			// 
			this.radioButton2lv1.AutoSize = true;
			this.radioButton2lv1.Location = new System.Drawing.Point(6, 89);
			this.radioButton2lv1.Name = "radioButton2lv1";
			this.radioButton2lv1.Size = new System.Drawing.Size(94, 16);
			this.radioButton2lv1.TabIndex = 5;
			this.radioButton2lv1.Text = "レベル１ 聖子0";
			this.radioButton2lv1.UseVisualStyleBackColor = true;
			this.radioButton2lv1.CheckedChanged += new System.EventHandler(this.radioButton2lv1_CheckedChanged);
			// 
			// radioButtonLv0
			// 
			this.radioButtonLv0.AutoSize = true;
			this.radioButtonLv0.Location = new System.Drawing.Point(6, 68);
			this.radioButtonLv0.Name = "radioButtonLv0";
			this.radioButtonLv0.Size = new System.Drawing.Size(106, 16);
			this.radioButtonLv0.TabIndex = 4;
			this.radioButtonLv0.Text = "レベル０ 今日子0";
			this.radioButtonLv0.UseVisualStyleBackColor = true;
			this.radioButtonLv0.CheckedChanged += new System.EventHandler(this.radioButtonLv0_CheckedChanged);
			// 
			// radioButton2loser
			// 
			this.radioButton2loser.AutoSize = true;
			this.radioButton2loser.Location = new System.Drawing.Point(6, 46);
			this.radioButton2loser.Name = "radioButton2loser";
			this.radioButton2loser.Size = new System.Drawing.Size(86, 16);
			this.radioButton2loser.TabIndex = 2;
			this.radioButton2loser.Text = "最弱 ローザ6";
			this.radioButton2loser.UseVisualStyleBackColor = true;
			this.radioButton2loser.CheckedChanged += new System.EventHandler(this.radioButton2loser_CheckedChanged);
			// 
			// radioButtonHuman
			// 
			this.radioButtonHuman.AutoSize = true;
			this.radioButtonHuman.Checked = true;
			this.radioButtonHuman.Location = new System.Drawing.Point(6, 24);
			this.radioButtonHuman.Name = "radioButtonHuman";
			this.radioButtonHuman.Size = new System.Drawing.Size(52, 16);
			this.radioButtonHuman.TabIndex = 0;
			this.radioButtonHuman.TabStop = true;
			this.radioButtonHuman.Text = "あなた";
			this.radioButtonHuman.UseVisualStyleBackColor = true;
			// 
			// GroupForPlayerSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox);
			this.Name = "GroupForPlayerSetting";
			this.Size = new System.Drawing.Size(298, 439);
			this.groupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxLevelSetting.ResumeLayout(false);
			this.groupBoxLevelSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericExact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLevel)).EndInit();
			this.groupBoxEvalSel.ResumeLayout(false);
			this.groupBoxEvalSel.PerformLayout();
			this.groupBoxPlayerSel.ResumeLayout(false);
			this.groupBoxPlayerSel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
