namespace MpMonConfig {
	partial class MpMonConfigForm {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
            this.groupBoxAppearance = new System.Windows.Forms.GroupBox();
            this.radioButtonReverseOnMouseOpacityTrue = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.radioButtonReverseOnMouseOpacityFalse = new System.Windows.Forms.RadioButton();
            this.comboBoxOnMouseOpacity = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxShowTitle = new System.Windows.Forms.CheckBox();
            this.checkBoxShowValue = new System.Windows.Forms.CheckBox();
            this.checkBoxTopMost = new System.Windows.Forms.CheckBox();
            this.checkBoxReverse = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxNumerator = new System.Windows.Forms.GroupBox();
            this.numericUpDownNumeratorStaticValue = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBoxNumeratorValues = new System.Windows.Forms.ListBox();
            this.listBoxNumeratorProperties = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButtonNumeratorStaticValue = new System.Windows.Forms.RadioButton();
            this.radioButtonNumeratorWmi = new System.Windows.Forms.RadioButton();
            this.listBoxNumeratorClasses = new System.Windows.Forms.ListBox();
            this.groupBoxDenominator = new System.Windows.Forms.GroupBox();
            this.numericUpDownDenominatorStaticValue = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.listBoxDenominatorValues = new System.Windows.Forms.ListBox();
            this.listBoxDenominatorProperties = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.radioButtonDenominatorStaticValue = new System.Windows.Forms.RadioButton();
            this.radioButtonDenominatorWmi = new System.Windows.Forms.RadioButton();
            this.listBoxDenominatorClasses = new System.Windows.Forms.ListBox();
            this.textBoxConfigFilename = new System.Windows.Forms.TextBox();
            this.buttonConfigFileReference = new System.Windows.Forms.Button();
            this.buttonOutput = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            this.groupBoxNumerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumeratorStaticValue)).BeginInit();
            this.groupBoxDenominator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDenominatorStaticValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAppearance
            // 
            this.groupBoxAppearance.Controls.Add(this.radioButtonReverseOnMouseOpacityTrue);
            this.groupBoxAppearance.Controls.Add(this.label13);
            this.groupBoxAppearance.Controls.Add(this.radioButtonReverseOnMouseOpacityFalse);
            this.groupBoxAppearance.Controls.Add(this.comboBoxOnMouseOpacity);
            this.groupBoxAppearance.Controls.Add(this.label14);
            this.groupBoxAppearance.Controls.Add(this.checkBoxShowTitle);
            this.groupBoxAppearance.Controls.Add(this.checkBoxShowValue);
            this.groupBoxAppearance.Controls.Add(this.checkBoxTopMost);
            this.groupBoxAppearance.Controls.Add(this.checkBoxReverse);
            this.groupBoxAppearance.Controls.Add(this.label6);
            this.groupBoxAppearance.Controls.Add(this.numericUpDownInterval);
            this.groupBoxAppearance.Controls.Add(this.label5);
            this.groupBoxAppearance.Controls.Add(this.textBoxTitle);
            this.groupBoxAppearance.Controls.Add(this.label4);
            this.groupBoxAppearance.Controls.Add(this.numericUpDownY);
            this.groupBoxAppearance.Controls.Add(this.label3);
            this.groupBoxAppearance.Controls.Add(this.numericUpDownX);
            this.groupBoxAppearance.Controls.Add(this.label2);
            this.groupBoxAppearance.Controls.Add(this.label1);
            this.groupBoxAppearance.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAppearance.Name = "groupBoxAppearance";
            this.groupBoxAppearance.Size = new System.Drawing.Size(581, 142);
            this.groupBoxAppearance.TabIndex = 0;
            this.groupBoxAppearance.TabStop = false;
            this.groupBoxAppearance.Text = "表示";
            // 
            // radioButtonReverseOnMouseOpacityTrue
            // 
            this.radioButtonReverseOnMouseOpacityTrue.AutoSize = true;
            this.radioButtonReverseOnMouseOpacityTrue.Location = new System.Drawing.Point(306, 88);
            this.radioButtonReverseOnMouseOpacityTrue.Name = "radioButtonReverseOnMouseOpacityTrue";
            this.radioButtonReverseOnMouseOpacityTrue.Size = new System.Drawing.Size(209, 16);
            this.radioButtonReverseOnMouseOpacityTrue.TabIndex = 9;
            this.radioButtonReverseOnMouseOpacityTrue.TabStop = true;
            this.radioButtonReverseOnMouseOpacityTrue.Text = "表示領域からマウスカーソルが出た場合";
            this.radioButtonReverseOnMouseOpacityTrue.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(22, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "透過表示:";
            // 
            // radioButtonReverseOnMouseOpacityFalse
            // 
            this.radioButtonReverseOnMouseOpacityFalse.AutoSize = true;
            this.radioButtonReverseOnMouseOpacityFalse.Location = new System.Drawing.Point(83, 88);
            this.radioButtonReverseOnMouseOpacityFalse.Name = "radioButtonReverseOnMouseOpacityFalse";
            this.radioButtonReverseOnMouseOpacityFalse.Size = new System.Drawing.Size(208, 16);
            this.radioButtonReverseOnMouseOpacityFalse.TabIndex = 8;
            this.radioButtonReverseOnMouseOpacityFalse.TabStop = true;
            this.radioButtonReverseOnMouseOpacityFalse.Text = "表示領域にマウスカーソルが入った場合";
            this.radioButtonReverseOnMouseOpacityFalse.UseVisualStyleBackColor = true;
            // 
            // comboBoxOnMouseOpacity
            // 
            this.comboBoxOnMouseOpacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOnMouseOpacity.FormattingEnabled = true;
            this.comboBoxOnMouseOpacity.Items.AddRange(new object[] {
            "100%",
            "90%",
            "80%",
            "70%",
            "60%",
            "50%",
            "40%",
            "30%",
            "20%",
            "10%"});
            this.comboBoxOnMouseOpacity.Location = new System.Drawing.Point(145, 110);
            this.comboBoxOnMouseOpacity.Name = "comboBoxOnMouseOpacity";
            this.comboBoxOnMouseOpacity.Size = new System.Drawing.Size(63, 20);
            this.comboBoxOnMouseOpacity.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 113);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(117, 12);
            this.label14.TabIndex = 10;
            this.label14.Text = "透過表示の不透明度 :";
            // 
            // checkBoxShowTitle
            // 
            this.checkBoxShowTitle.AutoSize = true;
            this.checkBoxShowTitle.Location = new System.Drawing.Point(23, 43);
            this.checkBoxShowTitle.Name = "checkBoxShowTitle";
            this.checkBoxShowTitle.Size = new System.Drawing.Size(92, 16);
            this.checkBoxShowTitle.TabIndex = 4;
            this.checkBoxShowTitle.Text = "タイトルを表示";
            this.checkBoxShowTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowValue
            // 
            this.checkBoxShowValue.AutoSize = true;
            this.checkBoxShowValue.Location = new System.Drawing.Point(23, 65);
            this.checkBoxShowValue.Name = "checkBoxShowValue";
            this.checkBoxShowValue.Size = new System.Drawing.Size(135, 16);
            this.checkBoxShowValue.TabIndex = 6;
            this.checkBoxShowValue.Text = "分子、分母の値を表示";
            this.checkBoxShowValue.UseVisualStyleBackColor = true;
            // 
            // checkBoxTopMost
            // 
            this.checkBoxTopMost.AutoSize = true;
            this.checkBoxTopMost.Location = new System.Drawing.Point(482, 19);
            this.checkBoxTopMost.Name = "checkBoxTopMost";
            this.checkBoxTopMost.Size = new System.Drawing.Size(93, 16);
            this.checkBoxTopMost.TabIndex = 3;
            this.checkBoxTopMost.Text = "最前面に表示";
            this.checkBoxTopMost.UseVisualStyleBackColor = true;
            // 
            // checkBoxReverse
            // 
            this.checkBoxReverse.AutoSize = true;
            this.checkBoxReverse.Location = new System.Drawing.Point(199, 65);
            this.checkBoxReverse.Name = "checkBoxReverse";
            this.checkBoxReverse.Size = new System.Drawing.Size(81, 16);
            this.checkBoxReverse.TabIndex = 7;
            this.checkBoxReverse.Text = "比率を反転";
            this.checkBoxReverse.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(456, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "秒";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Location = new System.Drawing.Point(384, 18);
            this.numericUpDownInterval.Maximum = new decimal(new int[] {
            2678400,
            0,
            0,
            0});
            this.numericUpDownInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(66, 19);
            this.numericUpDownInterval.TabIndex = 2;
            this.numericUpDownInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(319, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "更新間隔 :";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(189, 40);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(205, 19);
            this.textBoxTitle.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(138, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "タイトル :";
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(225, 18);
            this.numericUpDownY.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDownY.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(69, 19);
            this.numericUpDownY.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(197, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "Y =";
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(115, 18);
            this.numericUpDownX.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDownX.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(69, 19);
            this.numericUpDownX.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(87, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "X =";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "表示位置 :";
            // 
            // groupBoxNumerator
            // 
            this.groupBoxNumerator.Controls.Add(this.numericUpDownNumeratorStaticValue);
            this.groupBoxNumerator.Controls.Add(this.label9);
            this.groupBoxNumerator.Controls.Add(this.label8);
            this.groupBoxNumerator.Controls.Add(this.listBoxNumeratorValues);
            this.groupBoxNumerator.Controls.Add(this.listBoxNumeratorProperties);
            this.groupBoxNumerator.Controls.Add(this.label7);
            this.groupBoxNumerator.Controls.Add(this.radioButtonNumeratorStaticValue);
            this.groupBoxNumerator.Controls.Add(this.radioButtonNumeratorWmi);
            this.groupBoxNumerator.Controls.Add(this.listBoxNumeratorClasses);
            this.groupBoxNumerator.Location = new System.Drawing.Point(12, 160);
            this.groupBoxNumerator.Name = "groupBoxNumerator";
            this.groupBoxNumerator.Size = new System.Drawing.Size(581, 219);
            this.groupBoxNumerator.TabIndex = 1;
            this.groupBoxNumerator.TabStop = false;
            this.groupBoxNumerator.Text = "分子";
            // 
            // numericUpDownNumeratorStaticValue
            // 
            this.numericUpDownNumeratorStaticValue.Location = new System.Drawing.Point(21, 183);
            this.numericUpDownNumeratorStaticValue.Name = "numericUpDownNumeratorStaticValue";
            this.numericUpDownNumeratorStaticValue.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownNumeratorStaticValue.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(445, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "現在の値";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(232, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "プロパティ";
            // 
            // listBoxNumeratorValues
            // 
            this.listBoxNumeratorValues.FormattingEnabled = true;
            this.listBoxNumeratorValues.HorizontalScrollbar = true;
            this.listBoxNumeratorValues.ItemHeight = 12;
            this.listBoxNumeratorValues.Location = new System.Drawing.Point(447, 58);
            this.listBoxNumeratorValues.Name = "listBoxNumeratorValues";
            this.listBoxNumeratorValues.Size = new System.Drawing.Size(120, 88);
            this.listBoxNumeratorValues.TabIndex = 3;
            // 
            // listBoxNumeratorProperties
            // 
            this.listBoxNumeratorProperties.FormattingEnabled = true;
            this.listBoxNumeratorProperties.HorizontalScrollbar = true;
            this.listBoxNumeratorProperties.ItemHeight = 12;
            this.listBoxNumeratorProperties.Location = new System.Drawing.Point(234, 58);
            this.listBoxNumeratorProperties.Name = "listBoxNumeratorProperties";
            this.listBoxNumeratorProperties.Size = new System.Drawing.Size(207, 88);
            this.listBoxNumeratorProperties.Sorted = true;
            this.listBoxNumeratorProperties.TabIndex = 2;
            this.listBoxNumeratorProperties.SelectedIndexChanged += new System.EventHandler(this.listBoxNumeratorProperties_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "クラス";
            // 
            // radioButtonNumeratorStaticValue
            // 
            this.radioButtonNumeratorStaticValue.AutoSize = true;
            this.radioButtonNumeratorStaticValue.Location = new System.Drawing.Point(11, 161);
            this.radioButtonNumeratorStaticValue.Name = "radioButtonNumeratorStaticValue";
            this.radioButtonNumeratorStaticValue.Size = new System.Drawing.Size(71, 16);
            this.radioButtonNumeratorStaticValue.TabIndex = 4;
            this.radioButtonNumeratorStaticValue.TabStop = true;
            this.radioButtonNumeratorStaticValue.Text = "静的数値";
            this.radioButtonNumeratorStaticValue.UseVisualStyleBackColor = true;
            // 
            // radioButtonNumeratorWmi
            // 
            this.radioButtonNumeratorWmi.AutoSize = true;
            this.radioButtonNumeratorWmi.Location = new System.Drawing.Point(11, 18);
            this.radioButtonNumeratorWmi.Name = "radioButtonNumeratorWmi";
            this.radioButtonNumeratorWmi.Size = new System.Drawing.Size(90, 16);
            this.radioButtonNumeratorWmi.TabIndex = 0;
            this.radioButtonNumeratorWmi.TabStop = true;
            this.radioButtonNumeratorWmi.Text = "CIMV2 (WMI)";
            this.radioButtonNumeratorWmi.UseVisualStyleBackColor = true;
            // 
            // listBoxNumeratorClasses
            // 
            this.listBoxNumeratorClasses.FormattingEnabled = true;
            this.listBoxNumeratorClasses.HorizontalScrollbar = true;
            this.listBoxNumeratorClasses.ItemHeight = 12;
            this.listBoxNumeratorClasses.Location = new System.Drawing.Point(21, 58);
            this.listBoxNumeratorClasses.Name = "listBoxNumeratorClasses";
            this.listBoxNumeratorClasses.Size = new System.Drawing.Size(207, 88);
            this.listBoxNumeratorClasses.Sorted = true;
            this.listBoxNumeratorClasses.TabIndex = 1;
            this.listBoxNumeratorClasses.SelectedIndexChanged += new System.EventHandler(this.listBoxNumeratorClasses_SelectedIndexChanged);
            // 
            // groupBoxDenominator
            // 
            this.groupBoxDenominator.Controls.Add(this.numericUpDownDenominatorStaticValue);
            this.groupBoxDenominator.Controls.Add(this.label10);
            this.groupBoxDenominator.Controls.Add(this.label11);
            this.groupBoxDenominator.Controls.Add(this.listBoxDenominatorValues);
            this.groupBoxDenominator.Controls.Add(this.listBoxDenominatorProperties);
            this.groupBoxDenominator.Controls.Add(this.label12);
            this.groupBoxDenominator.Controls.Add(this.radioButtonDenominatorStaticValue);
            this.groupBoxDenominator.Controls.Add(this.radioButtonDenominatorWmi);
            this.groupBoxDenominator.Controls.Add(this.listBoxDenominatorClasses);
            this.groupBoxDenominator.Location = new System.Drawing.Point(12, 385);
            this.groupBoxDenominator.Name = "groupBoxDenominator";
            this.groupBoxDenominator.Size = new System.Drawing.Size(581, 219);
            this.groupBoxDenominator.TabIndex = 2;
            this.groupBoxDenominator.TabStop = false;
            this.groupBoxDenominator.Text = "分母";
            // 
            // numericUpDownDenominatorStaticValue
            // 
            this.numericUpDownDenominatorStaticValue.Location = new System.Drawing.Point(21, 183);
            this.numericUpDownDenominatorStaticValue.Name = "numericUpDownDenominatorStaticValue";
            this.numericUpDownDenominatorStaticValue.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownDenominatorStaticValue.TabIndex = 5;
            this.numericUpDownDenominatorStaticValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(445, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "現在の値";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(232, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "プロパティ";
            // 
            // listBoxDenominatorValues
            // 
            this.listBoxDenominatorValues.FormattingEnabled = true;
            this.listBoxDenominatorValues.HorizontalScrollbar = true;
            this.listBoxDenominatorValues.ItemHeight = 12;
            this.listBoxDenominatorValues.Location = new System.Drawing.Point(447, 58);
            this.listBoxDenominatorValues.Name = "listBoxDenominatorValues";
            this.listBoxDenominatorValues.Size = new System.Drawing.Size(120, 88);
            this.listBoxDenominatorValues.TabIndex = 3;
            // 
            // listBoxDenominatorProperties
            // 
            this.listBoxDenominatorProperties.FormattingEnabled = true;
            this.listBoxDenominatorProperties.HorizontalScrollbar = true;
            this.listBoxDenominatorProperties.ItemHeight = 12;
            this.listBoxDenominatorProperties.Location = new System.Drawing.Point(234, 58);
            this.listBoxDenominatorProperties.Name = "listBoxDenominatorProperties";
            this.listBoxDenominatorProperties.Size = new System.Drawing.Size(207, 88);
            this.listBoxDenominatorProperties.Sorted = true;
            this.listBoxDenominatorProperties.TabIndex = 2;
            this.listBoxDenominatorProperties.SelectedIndexChanged += new System.EventHandler(this.listBoxDenominatorProperties_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "クラス";
            // 
            // radioButtonDenominatorStaticValue
            // 
            this.radioButtonDenominatorStaticValue.AutoSize = true;
            this.radioButtonDenominatorStaticValue.Location = new System.Drawing.Point(11, 161);
            this.radioButtonDenominatorStaticValue.Name = "radioButtonDenominatorStaticValue";
            this.radioButtonDenominatorStaticValue.Size = new System.Drawing.Size(71, 16);
            this.radioButtonDenominatorStaticValue.TabIndex = 4;
            this.radioButtonDenominatorStaticValue.TabStop = true;
            this.radioButtonDenominatorStaticValue.Text = "静的数値";
            this.radioButtonDenominatorStaticValue.UseVisualStyleBackColor = true;
            // 
            // radioButtonDenominatorWmi
            // 
            this.radioButtonDenominatorWmi.AutoSize = true;
            this.radioButtonDenominatorWmi.Location = new System.Drawing.Point(11, 18);
            this.radioButtonDenominatorWmi.Name = "radioButtonDenominatorWmi";
            this.radioButtonDenominatorWmi.Size = new System.Drawing.Size(90, 16);
            this.radioButtonDenominatorWmi.TabIndex = 0;
            this.radioButtonDenominatorWmi.TabStop = true;
            this.radioButtonDenominatorWmi.Text = "CIMV2 (WMI)";
            this.radioButtonDenominatorWmi.UseVisualStyleBackColor = true;
            // 
            // listBoxDenominatorClasses
            // 
            this.listBoxDenominatorClasses.FormattingEnabled = true;
            this.listBoxDenominatorClasses.HorizontalScrollbar = true;
            this.listBoxDenominatorClasses.ItemHeight = 12;
            this.listBoxDenominatorClasses.Location = new System.Drawing.Point(21, 58);
            this.listBoxDenominatorClasses.Name = "listBoxDenominatorClasses";
            this.listBoxDenominatorClasses.Size = new System.Drawing.Size(207, 88);
            this.listBoxDenominatorClasses.Sorted = true;
            this.listBoxDenominatorClasses.TabIndex = 1;
            this.listBoxDenominatorClasses.SelectedIndexChanged += new System.EventHandler(this.listBoxDenominatorClasses_SelectedIndexChanged);
            // 
            // textBoxConfigFilename
            // 
            this.textBoxConfigFilename.Location = new System.Drawing.Point(21, 28);
            this.textBoxConfigFilename.Name = "textBoxConfigFilename";
            this.textBoxConfigFilename.Size = new System.Drawing.Size(454, 19);
            this.textBoxConfigFilename.TabIndex = 0;
            // 
            // buttonConfigFileReference
            // 
            this.buttonConfigFileReference.Location = new System.Drawing.Point(487, 26);
            this.buttonConfigFileReference.Name = "buttonConfigFileReference";
            this.buttonConfigFileReference.Size = new System.Drawing.Size(75, 23);
            this.buttonConfigFileReference.TabIndex = 1;
            this.buttonConfigFileReference.Text = "参照";
            this.buttonConfigFileReference.UseVisualStyleBackColor = true;
            this.buttonConfigFileReference.Click += new System.EventHandler(this.buttonConfigFileReference_Click);
            // 
            // buttonOutput
            // 
            this.buttonOutput.Location = new System.Drawing.Point(424, 684);
            this.buttonOutput.Name = "buttonOutput";
            this.buttonOutput.Size = new System.Drawing.Size(80, 30);
            this.buttonOutput.TabIndex = 4;
            this.buttonOutput.Text = "出力";
            this.buttonOutput.UseVisualStyleBackColor = true;
            this.buttonOutput.Click += new System.EventHandler(this.buttonOutput_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(513, 684);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 30);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxConfigFilename);
            this.groupBox1.Controls.Add(this.buttonConfigFileReference);
            this.groupBox1.Location = new System.Drawing.Point(12, 610);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(581, 68);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出力ファイル名";
            // 
            // MpMonConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 724);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOutput);
            this.Controls.Add(this.groupBoxDenominator);
            this.Controls.Add(this.groupBoxNumerator);
            this.Controls.Add(this.groupBoxAppearance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MpMonConfigForm";
            this.Text = "MpMon設定ファイル簡易作成ツール";
            this.Load += new System.EventHandler(this.MpMonConfigForm_Load);
            this.groupBoxAppearance.ResumeLayout(false);
            this.groupBoxAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            this.groupBoxNumerator.ResumeLayout(false);
            this.groupBoxNumerator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumeratorStaticValue)).EndInit();
            this.groupBoxDenominator.ResumeLayout(false);
            this.groupBoxDenominator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDenominatorStaticValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxAppearance;
		private System.Windows.Forms.NumericUpDown numericUpDownX;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownY;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxShowValue;
		private System.Windows.Forms.CheckBox checkBoxTopMost;
		private System.Windows.Forms.CheckBox checkBoxReverse;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBoxShowTitle;
		private System.Windows.Forms.GroupBox groupBoxNumerator;
		private System.Windows.Forms.RadioButton radioButtonNumeratorStaticValue;
		private System.Windows.Forms.RadioButton radioButtonNumeratorWmi;
		private System.Windows.Forms.ListBox listBoxNumeratorClasses;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ListBox listBoxNumeratorValues;
		private System.Windows.Forms.ListBox listBoxNumeratorProperties;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBoxDenominator;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ListBox listBoxDenominatorValues;
		private System.Windows.Forms.ListBox listBoxDenominatorProperties;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.RadioButton radioButtonDenominatorStaticValue;
		private System.Windows.Forms.RadioButton radioButtonDenominatorWmi;
		private System.Windows.Forms.ListBox listBoxDenominatorClasses;
		private System.Windows.Forms.TextBox textBoxConfigFilename;
		private System.Windows.Forms.Button buttonConfigFileReference;
		private System.Windows.Forms.Button buttonOutput;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.NumericUpDown numericUpDownNumeratorStaticValue;
		private System.Windows.Forms.NumericUpDown numericUpDownDenominatorStaticValue;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox comboBoxOnMouseOpacity;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonReverseOnMouseOpacityTrue;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RadioButton radioButtonReverseOnMouseOpacityFalse;

	}
}
