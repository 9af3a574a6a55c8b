/*
 * Builds an XML settings file for MpMon from a form where the user picks a display layout and a
 * numerator and a denominator, each either a fixed number or a numeric property of a CIMV2 (WMI)
 * class instance. On load, a worker thread gathers the class names. Its completion is marshalled
 * back through ThreadFinished, which fills both class lists. Choosing a class lists its numeric
 * properties, and choosing a property lists that property's value on every instance. The output
 * button checks the choices, fills the MpMon settings object and serializes it with XmlSerializer.
 */
using System;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MpMonConfig {
    public partial class MpMonConfigForm : Form {
        public MpMonConfigForm() {
            InitializeComponent();
        }

        private void MpMonConfigForm_Load(object sender, EventArgs e) {
            // The handler is attached before the worker starts, so a completion that comes early
            // still has somewhere to go.
            ThreadFinished += new ThreadFinishedHandler(MpMonConfigForm_ThreadFinished);
            checkBoxTopMost.Checked = true;
            radioButtonNumeratorWmi.Checked = true;
            radioButtonDenominatorWmi.Checked = true;
            radioButtonReverseOnMouseOpacityFalse.Checked = true;
            comboBoxOnMouseOpacity.SelectedIndex = 0;
            // Widens the designer's ±32768 range to the whole int range that Convert.ToInt32
            // accepts in buttonOutput_Click.
            numericUpDownX.Maximum = int.MaxValue;
            numericUpDownX.Minimum = int.MinValue;
            numericUpDownY.Maximum = int.MaxValue;
            numericUpDownY.Minimum = int.MinValue;
            // Keeps seconds × 1000 within int: the maximum is 2147483, which becomes 2147483000
            // milliseconds, just under int.MaxValue.
            numericUpDownInterval.Maximum = int.MaxValue / 1000;
            // The designer gives the static values the default decimal range, so these lines widen
            // it to the full ulong range.
            numericUpDownNumeratorStaticValue.Maximum = ulong.MaxValue;
            numericUpDownNumeratorStaticValue.Minimum = 0;
            numericUpDownDenominatorStaticValue.Maximum = ulong.MaxValue;
            numericUpDownDenominatorStaticValue.Minimum = 0;
            // The class lists stay disabled and show a placeholder row until
            // MpMonConfigForm_ThreadFinished replaces it.
            listBoxNumeratorClasses.Enabled = false;
            listBoxNumeratorClasses.Items.Add("取得中...");
            listBoxDenominatorClasses.Enabled = false;
            listBoxDenominatorClasses.Items.Add("取得中...");
            thread = new WmiInfoGetThread();
            thread.GetFinished += new WmiInfoGetThread.GetFinishedHandler(thread_GetFinished);
            Thread th = new Thread(new ThreadStart(thread.ThreadMain));
            th.Name = "WmiInfoGetThread";
            // Set before Start, so a Close click at any point after this defers to the worker
            // instead of exiting at once.
            threadActive = true;
            th.Start();
        }

        /// <summary>
        /// Runs on the UI thread because thread_GetFinished calls it through Invoke. If Close was
        /// pressed while loading, it exits here instead of filling the lists.
        /// </summary>
        private void MpMonConfigForm_ThreadFinished() {
            if (applicationExit) {
                Application.Exit();
                return;
            }
            // BeginUpdate stops the list boxes from repainting after every Add, and EndUpdate
            // redraws them once.
            listBoxNumeratorClasses.BeginUpdate();
            listBoxDenominatorClasses.BeginUpdate();
            listBoxNumeratorClasses.Items.Clear();
            listBoxDenominatorClasses.Items.Clear();
            // Both boxes get the same names, and because they are Sorted they put them in the same
            // order.
            foreach (string s in thread.ClassNameList) {
                listBoxNumeratorClasses.Items.Add(s);
                listBoxDenominatorClasses.Items.Add(s);
            }
            listBoxNumeratorClasses.EndUpdate();
            listBoxDenominatorClasses.EndUpdate();
            listBoxNumeratorClasses.Enabled = true;
            listBoxDenominatorClasses.Enabled = true;
            // Cleared last, so from now on Close exits directly.
            threadActive = false;
        }

        /// <summary>
        /// Subscribed to the worker's GetFinished and marshalled with Invoke. If the form has no
        /// window handle yet, Invoke can't be used and the notification is dropped.
        /// </summary>
        private void thread_GetFinished() {
            if (IsHandleCreated) {
                this.Invoke(ThreadFinished);
            }
        }

        private void listBoxNumeratorClasses_SelectedIndexChanged(object sender, EventArgs e) {
            UpdatePropertiesListBox(listBoxNumeratorClasses, listBoxNumeratorProperties);
            listBoxNumeratorValues.Items.Clear();
        }

        private void listBoxDenominatorClasses_SelectedIndexChanged(object sender, EventArgs e) {
            UpdatePropertiesListBox(listBoxDenominatorClasses, listBoxDenominatorProperties);
            listBoxDenominatorValues.Items.Clear();
        }

        /// <summary>
        /// Lists only the numeric properties of the selected class. With nothing selected, the
        /// property box is simply left empty.
        /// </summary>
        private void UpdatePropertiesListBox(ListBox classes, ListBox properties) {
            properties.Items.Clear();
            if (classes.SelectedIndex != -1) {
                ManagementClass cls = new ManagementClass((string)classes.SelectedItem);
                foreach (PropertyData pd in cls.Properties) {
                    // Keeps the integer and floating-point CIM types. Strings, booleans, dates and
                    // object references are never offered, because the value has to work as part
                    // of a ratio.
                    if (pd.Type == CimType.Real32 ||
                        pd.Type == CimType.Real64 ||
                        pd.Type == CimType.SInt16 ||
                        pd.Type == CimType.SInt32 ||
                        pd.Type == CimType.UInt32 ||
                        pd.Type == CimType.SInt64 ||
                        pd.Type == CimType.SInt8 ||
                        pd.Type == CimType.UInt16 ||
                        pd.Type == CimType.UInt64 ||
                        pd.Type == CimType.UInt8) {
                        properties.Items.Add(pd.Name);
                    }
                }
            }
        }

        private void listBoxNumeratorProperties_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateValueListBox(listBoxNumeratorClasses, listBoxNumeratorProperties, listBoxNumeratorValues);
        }

        private void listBoxDenominatorProperties_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateValueListBox(listBoxDenominatorClasses, listBoxDenominatorProperties, listBoxDenominatorValues);
        }

        /// <summary>
        /// Shows the chosen property's value for each instance of the chosen class, one row per
        /// instance in the order that GetInstances enumerates them. The row index is what
        /// buttonOutput_Click writes as the instance number.
        /// </summary>
        private void UpdateValueListBox(ListBox classes, ListBox properties, ListBox values) {
            values.Items.Clear();
            if (properties.SelectedIndex != -1) {
                try {
                    ManagementClass cls = new ManagementClass((string)classes.SelectedItem);
                    ManagementObjectCollection col = cls.GetInstances();
                    foreach (ManagementObject mo in col) {
                        // A null value still gets a "NULL" row, so that row positions stay lined
                        // up with instance positions.
                        if (mo[(string)properties.SelectedItem] == null) {
                            values.Items.Add("NULL");
                        } else {
                            values.Items.Add(mo[(string)properties.SelectedItem].ToString());
                        }
                    }
                }
                catch (Exception ex) {
                    // The list is cleared after a failure. The empty list then makes
                    // buttonOutput_Click ask for a value instead of writing a partial choice.
                    ShowException("値を取得できませんでした。", ex);
                    values.Items.Clear();
                }
            }
        }

        /// <summary>
        /// Only picks the path. Whether the file exists is handled when the output is written.
        /// </summary>
        private void buttonConfigFileReference_Click(object sender, EventArgs e) {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = ".";
            dialog.Filter = "XMLファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*";
            if (DialogResult.OK == dialog.ShowDialog()) {
                textBoxConfigFilename.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// While the worker is running, exit is left to MpMonConfigForm_ThreadFinished, which
        /// checks applicationExit once the worker reports completion.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e) {
            if (threadActive) {
                applicationExit = true;
                thread.Cancel();
            } else {
                Application.Exit();
            }
        }

        /// <summary>
        /// Checks are made in order and stop at the first failure: numerator, then denominator,
        /// then file name. The settings object is built and written only when all of them pass.
        /// </summary>
        private void buttonOutput_Click(object sender, EventArgs e) {
            if (radioButtonNumeratorWmi.Checked) {
                if (listBoxNumeratorClasses.SelectedIndex == -1 ||
                    listBoxNumeratorProperties.SelectedIndex == -1) {
                    MessageBox.Show("分子に使用するCIMV2のクラスおよびプロパティを選択してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Passes when there is exactly one instance (its index 0 is used without selecting
                // it) or when a row is selected. Zero rows always fail.
                if (listBoxNumeratorValues.Items.Count != 1 &&
                    listBoxNumeratorValues.SelectedIndex == -1) {
                    MessageBox.Show("分子に使用するCIMV2の値を選択してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (radioButtonDenominatorWmi.Checked) {
                if (listBoxDenominatorClasses.SelectedIndex == -1 ||
                    listBoxDenominatorProperties.SelectedIndex == -1) {
                    MessageBox.Show("分母に使用するCIMV2のクラスおよびプロパティを選択してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (listBoxDenominatorValues.Items.Count != 1 &&
                    listBoxDenominatorValues.SelectedIndex == -1) {
                    MessageBox.Show("分母に使用するCIMV2の値を選択してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (string.IsNullOrEmpty(textBoxConfigFilename.Text)) {
                MessageBox.Show("出力ファイル名を入力してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxConfigFilename.Focus();
                return;
            }
            MpMonConfig cfg = new MpMonConfig();
            cfg.appearance = new Appearance();
            // The form takes seconds and the file stores milliseconds, so 10 becomes 10000.
            cfg.appearance.Interval = Convert.ToInt32(numericUpDownInterval.Value) * 1000;
            cfg.appearance.PosX = Convert.ToInt32(numericUpDownX.Value);
            cfg.appearance.PosY = Convert.ToInt32(numericUpDownY.Value);
            cfg.appearance.Reverse = checkBoxReverse.Checked;
            cfg.appearance.ShowTitle = checkBoxShowTitle.Checked;
            cfg.appearance.ShowValue = checkBoxShowValue.Checked;
            cfg.appearance.Title = textBoxTitle.Text;
            cfg.appearance.TopMost = checkBoxTopMost.Checked;
            // Depends on the items running from 100% down in steps of 10: index 0 gives (10 − 0) /
            // 10.0 = 1.0, and index 3 ("70%") gives 0.7.
            cfg.appearance.OnMouseOpacity = (10 - comboBoxOnMouseOpacity.SelectedIndex) / 10.0;
            cfg.appearance.ReverseOnMouseOpacity = radioButtonReverseOnMouseOpacityTrue.Checked;
            cfg.numerator = new TargetValue();
            if (radioButtonNumeratorWmi.Checked) {
                cfg.numerator.Type = "CIMV2";
                // Written as class\property\instance-index. For class C, property P and the third
                // value row, this gives "C\P\2".
                cfg.numerator.Value = string.Format("{0}\\{1}\\{2}",
                                                listBoxNumeratorClasses.SelectedItem,
                                                listBoxNumeratorProperties.SelectedItem,
                                                listBoxNumeratorValues.Items.Count == 1 ? 0 : listBoxNumeratorValues.SelectedIndex);
            } else {
                cfg.numerator.Type = "StaticValue";
                // The decimal is written as plain text, for example 100.
                cfg.numerator.Value = numericUpDownNumeratorStaticValue.Value.ToString();
            }
            cfg.denominator = new TargetValue();
            if (radioButtonDenominatorWmi.Checked) {
                cfg.denominator.Type = "CIMV2";
                cfg.denominator.Value = string.Format("{0}\\{1}\\{2}",
                                                listBoxDenominatorClasses.SelectedItem,
                                                listBoxDenominatorProperties.SelectedItem,
                                                listBoxDenominatorValues.Items.Count == 1 ? 0 : listBoxDenominatorValues.SelectedIndex);
            } else {
                cfg.denominator.Type = "StaticValue";
                cfg.denominator.Value = numericUpDownDenominatorStaticValue.Value.ToString();
            }
            // The finally block closes the stream on every path, including a failed serialization.
            // On the cancelled-overwrite return, fs is still null.
            FileStream fs = null;
            try {
                try {
                    // CreateNew throws an IOException when the file exists. Any IOException here
                    // leads to the overwrite prompt, and if the user agrees, Create truncates the
                    // file.
                    fs = new FileStream(textBoxConfigFilename.Text, FileMode.CreateNew);
                }
                catch (IOException) {
                    if (DialogResult.OK == MessageBox.Show("既存のファイルを上書きしますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) {
                        fs = new FileStream(textBoxConfigFilename.Text, FileMode.Create);
                    } else {
                        return;
                    }
                }
                XmlSerializer ser = new XmlSerializer(typeof(MpMonConfig));
                ser.Serialize(fs, cfg);
                MessageBox.Show("設定ファイルを出力しました。", "通知", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) {
                ShowException("設定ファイルの出力に失敗しました。", ex);
            }
            finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Follows the InnerException chain and puts each message on its own line after a blank
        /// line, so the root cause shows up last.
        /// </summary>
        private void ShowException(string message, Exception e) {
            string exmsg = message + "\n\n";
            Exception e2 = e;
            while (e2 != null) {
                exmsg += e2.Message + "\n";
                e2 = e2.InnerException;
            }
            MessageBox.Show(exmsg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
