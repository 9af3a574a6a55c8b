/*
 * Checks CIMV2 values as read through the System.Management replacement: the gauge on live memory
 * and process figures, unavailable paths, and the editor's class, property and value lists.
 * Targets are written as Class\Property\index, and the editor's selections must come out in that
 * form and be read back by the gauge with the same value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MpMon;
using MpMonConfig;
using Xunit;

namespace Tests
{
    /// <summary>
    /// stubs/System.Management（WMI の代替）を通した CIMV2 の値
    /// </summary>
    public class WmiTests
    {
        static string Wmi(string value)
        {
            return "Type=\"CIMV2\" Value=\"" + value + "\"";
        }

        [Fact]
        public void M2_LiveMemoryValues()
        {
            // Free over total physical memory, both from instance 0, so the percentage must fall
            // between 0 and 100.
            string config = MpMonFormTests.Config("", Wmi(@"Win32_OperatingSystem\FreePhysicalMemory\0"), Wmi(@"Win32_OperatingSystem\TotalVisibleMemorySize\0"));
            using (MpMonForm form = MpMonFormTests.Show(config)) {
                Assert.InRange(Ui.Get<int?>(form, "percentage").Value, 0, 100);
                // The number is formatted with group separators, and the pattern needs at least
                // one group, so free memory must be 1000 or more.
                Assert.Matches(@"^\d{1,3}(,\d{3})+$", Ui.Get<string>(form, "numeratorString"));
                // Takes the MemTotal line of /proc/meminfo, drops the empty words left by repeated
                // spaces and keeps the second word, the kilobyte count, to compare after N0
                // formatting.
                string total = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:")).Split(' ').Where(w => w != "").ElementAt(1);
                Assert.Equal(ulong.Parse(total).ToString("N0"), Ui.Get<string>(form, "denominatorString"));
            }
        }

        [Theory]
        [InlineData("Type=\"CIMV2\" Value=\"Win32_OperatingSystem\\FreePhysicalMemory\\1\"")]
        [InlineData("Type=\"WMI\" Value=\"Win32_OperatingSystem\\FreePhysicalMemory\\0\"")]
        public void M2_UnreachableValueIsNotAvailable(string numerator)
        {
            using (MpMonForm form = MpMonFormTests.Show(MpMonFormTests.Config("", numerator, MpMonFormTests.Static(100)))) {
                Assert.Null(Ui.Get<int?>(form, "percentage"));
                Assert.Equal("NA", Ui.Get<string>(form, "numeratorString"));
            }
        }

        [Fact]
        public void C1_ClassesWithDynamicQualifierAreListed()
        {
            using (MpMonConfigForm form = MpMonConfigFormTests.ShowListed()) {
                foreach (string name in new string[] { "listBoxNumeratorClasses", "listBoxDenominatorClasses" }) {
                    ListBox.ObjectCollection items = Ui.Get<ListBox>(form, name).Items;
                    // Both class lists are checked alike: the two classes used elsewhere appear
                    // and CIM_LogicalElement does not.
                    Assert.Contains("Win32_OperatingSystem", items.Cast<string>());
                    Assert.Contains("Win32_Process", items.Cast<string>());
                    Assert.DoesNotContain("CIM_LogicalElement", items.Cast<string>());
                }
            }
        }

        static ListBox Select(MpMonConfigForm form, string listBox, string item)
        {
            ListBox box = Ui.Get<ListBox>(form, listBox);
            box.SelectedItem = item;
            return box;
        }

        [Fact]
        public void C2_NumericPropertiesAndTheirValues()
        {
            using (MpMonConfigForm form = MpMonConfigFormTests.ShowListed()) {
                Select(form, "listBoxNumeratorClasses", "Win32_OperatingSystem");
                ListBox properties = Ui.Get<ListBox>(form, "listBoxNumeratorProperties");
                // Only these two properties are listed for Win32_OperatingSystem, in this order.
                Assert.Equal(new string[] { "FreePhysicalMemory", "TotalVisibleMemorySize" }, properties.Items.Cast<string>());
                Select(form, "listBoxNumeratorClasses", "Win32_Process");
                Select(form, "listBoxNumeratorProperties", "ProcessId");
                ListBox values = Ui.Get<ListBox>(form, "listBoxNumeratorValues");
                Assert.Contains(Process.GetCurrentProcess().Id.ToString(), values.Items.Cast<string>());
                // The value list holds the current process ID and no value twice.
                Assert.Equal(values.Items.Count, values.Items.Cast<string>().Distinct().Count());
            }
        }

        [Fact]
        public void C4_ProcessValueMustBeChosen()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (MpMonConfigForm form = MpMonConfigFormTests.ShowListed()) {
                Ui.Get<RadioButton>(form, "radioButtonDenominatorStaticValue").Checked = true;
                Ui.Get<NumericUpDown>(form, "numericUpDownDenominatorStaticValue").Value = 1000;
                Select(form, "listBoxNumeratorClasses", "Win32_Process");
                Select(form, "listBoxNumeratorProperties", "WorkingSetSize");
                // With a CIMV2 property chosen but no value, output is refused and no file is
                // written.
                Assert.Equal(new string[] { "分子に使用するCIMV2の値を選択してください。" }, MpMonConfigFormTests.Output(form, path, DialogResult.OK));
                Assert.False(File.Exists(path));
                ListBox values = Ui.Get<ListBox>(form, "listBoxNumeratorValues");
                values.SelectedIndex = 0;
                Assert.Equal(new string[] { "設定ファイルを出力しました。" }, MpMonConfigFormTests.Output(form, path, DialogResult.OK));
                // Selecting list index 0 writes 0 as the third part of the target path.
                Assert.Contains(@"<Numerator Type=""CIMV2"" Value=""Win32_Process\WorkingSetSize\0"" />", File.ReadAllText(path));
                using (MpMonForm gauge = MpMonFormTests.Open(path)) {
                    // The gauge must show the same value as the first list entry, formatted with
                    // N0.
                    Assert.Equal(ulong.Parse((string)values.Items[0]).ToString("N0"), Ui.Get<string>(gauge, "numeratorString"));
                }
            }
        }
    }
}
