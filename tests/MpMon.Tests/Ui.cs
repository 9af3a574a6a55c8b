/*
 * Test helpers that read private fields and call non-public methods by reflection, pump the
 * message loop until a condition holds, and answer modal forms from a timer while the code under
 * test is blocked showing them. AnswerMessageBoxes builds on AnswerModal to collect message box
 * texts. Tests run one at a time because AnswerModal scans every open form of the application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// フォームの非公開メンバーの読み書きと、メッセージボックスへの応答
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            Type t = o.GetType();
            // Walks up the base types because GetField does not return private fields declared on
            // a base class.
            while (t.GetField(name, Any) == null) {
                t = t.BaseType;
            }
            return (T)t.GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// 条件が成り立つまでメッセージを処理する
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done()) {
                // Fails the test once ten seconds pass without the condition becoming true.
                Assert.True(sw.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Application.Exit で閉じたか（Mono が送る WM_QUIT は、次のモーダルなフォームを閉じないようここで処理する）
        /// </summary>
        public static bool Exited(Form form)
        {
            // Processes pending messages first, so a queued exit can dispose the form before
            // IsDisposed is read.
            Application.DoEvents();
            return form.IsDisposed;
        }

        /// <summary>
        /// action の中で開くモーダルなフォームを、開くたびに answer で閉じる
        /// </summary>
        public static void AnswerModal(string typeName, Action action, Action<Form> answer)
        {
            List<Form> answered = new List<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
                timer.Interval = 50;
                // Ticks still fire while action is blocked in a modal loop, so this handler runs
                // inside the dialog's loop; answered keeps a dialog that is still visible from
                // being answered twice, and only one form is handled per tick.
                timer.Tick += delegate {
                    foreach (Form f in Application.OpenForms) {
                        if (f.GetType().Name == typeName && f.Visible && !answered.Contains(f)) {
                            answered.Add(f);
                            answer(f);
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// action の中で開くメッセージボックスを result のボタンで閉じ、その本文を順に返す
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, DialogResult result)
        {
            List<string> texts = new List<string>();
            AnswerModal("MessageBoxForm", action, delegate(Form f) {
                texts.Add(Get<string>(f, "msgbox_text"));
                // Setting DialogResult on a modal form closes it with that result.
                f.DialogResult = result;
            });
            return texts;
        }
    }
}
