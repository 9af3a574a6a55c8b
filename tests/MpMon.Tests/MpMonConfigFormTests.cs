/*
 * Drives the configuration editor through its private controls, reached by reflection via Ui, and
 * checks what it writes. Each test waits until the class listing has enabled the list boxes, then
 * fills controls and presses the output button while Ui answers every message box it raises. The
 * written file is then opened with MpMonForm to confirm that the gauge reads back the same
 * settings. The close test covers closing both during the listing and after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MpMon;
using MpMonConfig;
using Xunit;

namespace Tests
{
    public class MpMonConfigFormTests
    {
        /// <summary>
        /// 表示する（Mono は Load の間の Invoke を呼んだスレッドで実行するので、先にハンドルを作っておく）
        /// </summary>
        static MpMonConfigForm Show()
        {
            MpMonConfigForm form = new MpMonConfigForm();
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            form.Show();
            return form;
        }

        internal static MpMonConfigForm ShowListed()
        {
            MpMonConfigForm form = Show();
            // The class list stays disabled until the listing finishes, so pumping until it is
            // enabled makes the lists usable; PumpUntil fails after ten seconds.
            Ui.PumpUntil(() => Ui.Get<ListBox>(form, "listBoxNumeratorClasses").Enabled);
            return form;
        }

        /// <summary>
        /// Choosing the static-value radio buttons lets output go ahead without any class or
        /// property selected.
        /// </summary>
        static void UseStaticValues(MpMonConfigForm form, decimal numerator, decimal denominator)
        {
            Ui.Get<RadioButton>(form, "radioButtonNumeratorStaticValue").Checked = true;
            Ui.Get<RadioButton>(form, "radioButtonDenominatorStaticValue").Checked = true;
            Ui.Get<NumericUpDown>(form, "numericUpDownNumeratorStaticValue").Value = numerator;
            Ui.Get<NumericUpDown>(form, "numericUpDownDenominatorStaticValue").Value = denominator;
        }

        internal static List<string> Output(MpMonConfigForm form, string filename, DialogResult answer)
        {
            Ui.Get<TextBox>(form, "textBoxConfigFilename").Text = filename;
            // PerformClick runs inside AnswerModal, so each message box it opens is closed with
            // answer and its text is collected in order.
            return Ui.AnswerMessageBoxes(Ui.Get<Button>(form, "buttonOutput").PerformClick, answer);
        }

        [Fact]
        public void C3_OutputIsReadBackByMpMon()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (MpMonConfigForm form = ShowListed()) {
                // Reverse is set below, so the gauge later shows 100 − 37 = 63 percent while the
                // numerator text stays 37.
                UseStaticValues(form, 37, 100);
                Ui.Get<NumericUpDown>(form, "numericUpDownX").Value = 40;
                Ui.Get<NumericUpDown>(form, "numericUpDownY").Value = 50;
                Ui.Get<NumericUpDown>(form, "numericUpDownInterval").Value = 3;
                Ui.Get<TextBox>(form, "textBoxTitle").Text = "Memory";
                Ui.Get<CheckBox>(form, "checkBoxShowTitle").Checked = true;
                Ui.Get<CheckBox>(form, "checkBoxShowValue").Checked = true;
                Ui.Get<CheckBox>(form, "checkBoxReverse").Checked = true;
                Ui.Get<CheckBox>(form, "checkBoxTopMost").Checked = false;
                // The gauge opens at opacity 0.7 because ReverseOnMouseOpacity applies the chosen
                // value while the mouse is away, so index 3 is the 0.7 entry.
                Ui.Get<ComboBox>(form, "comboBoxOnMouseOpacity").SelectedIndex = 3;
                Ui.Get<RadioButton>(form, "radioButtonReverseOnMouseOpacityTrue").Checked = true;
                Assert.Equal(new string[] { "設定ファイルを出力しました。" }, Output(form, path, DialogResult.OK));
            }
            using (MpMonForm gauge = MpMonFormTests.Open(path)) {
                Assert.Equal(63, Ui.Get<int?>(gauge, "percentage"));
                Assert.Equal("37", Ui.Get<string>(gauge, "numeratorString"));
                Assert.Equal(new Point(40, 50), gauge.Location);
                // Height 64 is the 20-pixel bar plus 16 for the title and 28 for the value line,
                // matching the 20, 36 and 48 seen in the MpMonForm tests.
                Assert.Equal(new Size(268, 64), gauge.Size);
                Assert.False(gauge.TopMost);
                Assert.Equal(0.7, gauge.Opacity, 3);
                Assert.Equal(3000, Ui.Get<Timer>(gauge, "timer").Interval);
            }
        }

        [Fact]
        public void C4_ChecksBeforeOutput()
        {
            string path = Ui.TempFile("old");
            using (MpMonConfigForm form = ShowListed()) {
                ////　クラスとプロパティが未選択
                Assert.Equal(new string[] { "分子に使用するCIMV2のクラスおよびプロパティを選択してください。" }, Output(form, path, DialogResult.OK));
                // The first output is refused before static values are chosen, so the selection
                // check runs ahead of the file name check.
                UseStaticValues(form, 1, 2);
                ////　ファイル名が空
                Assert.Equal(new string[] { "出力ファイル名を入力してください。" }, Output(form, "", DialogResult.OK));
                ////　既存のファイルを上書きしない
                Assert.Equal(new string[] { "既存のファイルを上書きしますか？" }, Output(form, path, DialogResult.Cancel));
                Assert.Equal("old", File.ReadAllText(path));
                ////　上書きする
                Assert.Equal(new string[] { "既存のファイルを上書きしますか？", "設定ファイルを出力しました。" }, Output(form, path, DialogResult.OK));
                Assert.Contains("<Numerator Type=\"StaticValue\" Value=\"1\" />", File.ReadAllText(path));
                ////　書けない
                Assert.StartsWith("設定ファイルの出力に失敗しました。", Assert.Single(Output(form, Path.GetTempPath(), DialogResult.OK)));
            }
        }

        [Fact]
        public void C5_ReferenceFillsFileName()
        {
            string path = Path.Combine(Path.GetTempPath(), "chosen.xml");
            using (MpMonConfigForm form = ShowListed()) {
                // The file dialog opens modally as a DialogForm; the callback fills the dialog's
                // private name box and presses its save button, and the chosen path must land in
                // the file name box.
                Ui.AnswerModal("DialogForm", Ui.Get<Button>(form, "buttonConfigFileReference").PerformClick, delegate(Form f) {
                    FileDialog dialog = Ui.Get<FileDialog>(f, "owner");
                    Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                });
                Assert.Equal(path, Ui.Get<TextBox>(form, "textBoxConfigFilename").Text);
            }
        }

        [Fact]
        public void C6_CloseCancelsListingAndExits()
        {
            ////　一覧の取得中に閉じる
            using (MpMonConfigForm form = Show()) {
                Ui.Get<Button>(form, "buttonClose").PerformClick();
                // Closing while the listing runs must still exit, and the class list keeps its
                // placeholder first item, so the listing never replaced it.
                Ui.PumpUntil(() => Ui.Exited(form));
                Assert.Equal("取得中...", Ui.Get<ListBox>(form, "listBoxNumeratorClasses").Items[0]);
            }
            using (MpMonConfigForm form = ShowListed()) {
                Ui.Get<Button>(form, "buttonClose").PerformClick();
                Assert.True(Ui.Exited(form));
            }
        }
    }
}
