/*
 * A test form for a background-worker helper and for raising events onto the UI thread. Each test
 * button creates a fresh BackgroundWorkerTests object and runs one scenario through
 * UIBackgroundWorker.DoWork: nested jobs, many short jobs, long jobs, and jobs that raise static
 * events back on the UI thread. The event handlers check that they run on the main UI thread and
 * time how long delivery took. Every result goes through the static AppendStatus and AppendError
 * methods, which reach the form through the static _this field, so the form must be constructed
 * before any test code runs. Handlers attach to the static events when the form is shown and
 * detach when it is closed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.GUI.Helper;

namespace BravoMex.PV.Desktop.WinForms
{
    public class FromBackgroundWorkerTest : Form
    {
        /// <summary>
        /// The static entry point for AppendStatus and AppendError, and the sender for events
        /// raised from nested test code. It is set in the constructor, so the most recently
        /// constructed form receives all output; using either method before any form exists
        /// dereferences null.
        /// </summary>
        private static FromBackgroundWorkerTest _this;

        private IContainer components = null;
        private Button button1;
        private RichTextBox richTextBox1;
        private Button button2;
        private Button button3;
        private Button button4;
        /// <summary>
        /// Used as an error counter: AppendText adds 1 to it for every error line.
        /// </summary>
        private AlsavexNumericEditor numericEditor1;
        private Button button6;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button btnRunAll;
        private Label lblDuration;
        private Button button8;
        private Button btnGC;
        private CheckBox checkBox1;
        private Label label7;

        /// <summary>
        /// The payload for the timing events. The stopwatch starts when the payload is constructed,
        /// usually on a worker thread, so a handler's ElapsedMilliseconds is the delay until that
        /// handler runs on the UI thread.
        /// </summary>
        internal class EventPayload
        {
            public Stopwatch sw;

            public int i;

            public EventPayload(int id)
            {
                sw = Stopwatch.StartNew();
                i = id;
            }
        }

        /// <summary>
        /// Carries the progress window of the job that raised the event, so the handler's own
        /// DoWork calls report to that same window.
        /// </summary>
        internal class EventPayload5 : EventPayload
        {
            private readonly BravoMex.Infrastructure.Common.Interfaces.IUIBackgroundWorkerProgressWindow _progressWindow;
            public BravoMex.Infrastructure.Common.Interfaces.IUIBackgroundWorkerProgressWindow ProgressWindow => _progressWindow;

            public EventPayload5(int id, BravoMex.Infrastructure.Common.Interfaces.IUIBackgroundWorkerProgressWindow progressWindow)
                : base(id)
            {
                _progressWindow = progressWindow;
            }
        }

        internal class EventPayload6 : EventPayload
        {
            private readonly BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker _bgWorker;
            public BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker BgWorker => _bgWorker;

            public EventPayload6(int id, BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker bgWorker)
                : base(id)
            {
                _bgWorker = bgWorker;
            }
        }

        /// <summary>
        /// Links a nested event to the task in RaiseNestedEvent that is waiting for it: the handler
        /// sets Done, and the task waits on it for up to one second.
        /// </summary>
        internal class EventPayloadNested : EventPayload
        {
            private readonly ManualResetEventSlim _done;
            public ManualResetEventSlim Done => _done;

            public EventPayloadNested(int id, ManualResetEventSlim done)
                : base(id)
            {
                _done = done;
            }
        }


        /// <summary>
        /// The constructor stores this instance for the static helpers. Handlers attach in Shown,
        /// not here, so events raised before the form appears find no subscriber.
        /// </summary>
        public FromBackgroundWorkerTest()
        {
            InitializeComponent();
            _this = this;
            Shown += F_Shown;
            Closed += F_Closed;
        }

        /// <summary>
        /// The events are static, so they would keep this form reachable and keep calling its
        /// handlers after it closes. Detaching here mirrors the four subscriptions made in F_Shown.
        /// </summary>
        private void F_Closed(object sender, EventArgs e)
        {
            EventThatShouldBeCalledWithin500ms -= OnEventThatShouldBeCalledWithin500ms;
            EventThatUsesAnotherBgWorker -= OnEventThatUsesAnotherBgWorker;
            EventThatShouldBeCalledWithin10ms -= OnEventThatShouldBeCalledWithin10ms;
            NestedEvent -= OnEventNestedEvent;
        }

        private void F_Shown(object sender, EventArgs e)
        {
            EventThatShouldBeCalledWithin500ms += OnEventThatShouldBeCalledWithin500ms;
            EventThatUsesAnotherBgWorker += OnEventThatUsesAnotherBgWorker;
            EventThatShouldBeCalledWithin10ms += OnEventThatShouldBeCalledWithin10ms;
            NestedEvent += OnEventNestedEvent;
        }

        /// <summary>
        /// This is safe to call from any thread. Off the UI thread it queues itself with
        /// BeginInvoke and returns at once, so the line appears later, in posting order. On the UI
        /// thread it writes immediately.
        /// </summary>
        internal static void AppendError(string text)
        {
            if (_this.InvokeRequired)
            {
                _this.BeginInvoke(new MethodInvoker(() => AppendError(text)));
                return;
            }
            _this.AppendText(text, error: true);
        }

        /// <summary>
        /// This works the same way as AppendError, without the red highlight or the error count.
        /// </summary>
        internal static void AppendStatus(string text)
        {
            if (_this.InvokeRequired)
            {
                _this.BeginInvoke(new MethodInvoker(() => AppendStatus(text)));
                return;
            }
            _this.AppendText(text, error: false);
        }

        /// <summary>
        /// This must run on the UI thread; both static wrappers make sure of that before calling
        /// it.
        /// </summary>
        private void AppendText(string text, bool error)
        {
            richTextBox1.AppendText(text + Environment.NewLine);

            if (error)
            {
                numericEditor1.Value += 1M;
                // Because the appended text ends with a newline, the last entry in Lines is empty,
                // so the new line is the second-to-last one. For example, "a\n" plus "err\n" gives
                // Lines ["a","err",""]; Length - 2 = 1 points at "err".
                int index = richTextBox1.GetFirstCharIndexFromLine(richTextBox1.Lines.Length - 2);
                // The selection starts at that line and covers text.Length - 1 characters, which
                // are then colored red.
                richTextBox1.Select(index, text.Length - 1);
                richTextBox1.SelectionColor = System.Drawing.Color.Red;
            }

            richTextBox1.ScrollToCaret();
        }

        /// <summary>
        /// Each test button follows the same pattern: log the name, run the test synchronously on
        /// the UI thread, then log okay. An exception from the test is logged as an error and
        /// counted, not rethrown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            BackgroundWorkerTests test = new BackgroundWorkerTests();
            AppendStatus("Test1");
            try
            {
                test.Test1();
                AppendStatus("-> okay");
            }
            catch (Exception ex)
            {
                AppendError("*** ERROR: " + ex.Message);
            }
        }


        private void button2_Click(object sender, EventArgs e)
        {
            BackgroundWorkerTests test = new BackgroundWorkerTests();
            AppendStatus("Test2");
            try
            {
                test.Test2();
                AppendStatus("-> okay");
            }
            catch (Exception ex)
            {
                AppendError("*** ERROR: " + ex.Message);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            BackgroundWorkerTests test = new BackgroundWorkerTests();
            AppendStatus("Test3");
            try
            {
                test.Test3();
                AppendStatus("-> okay");
            }
            catch (Exception ex)
            {
                AppendError("*** ERROR: " + ex.Message);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            BackgroundWorkerTests test = new BackgroundWorkerTests();
            AppendStatus("Test4");
            try
            {
                test.Test4();
                AppendStatus("-> okay");
            }
            catch (Exception ex)
            {
                AppendError("*** ERROR: " + ex.Message);
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            BackgroundWorkerTests test = new BackgroundWorkerTests();
            AppendStatus("Test5");
            try
            {
                test.Test5();
                AppendStatus("-> okay");
            }
            catch (Exception ex)
            {
                AppendError("*** ERROR: " + ex.Message);
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The handlers are called directly with null arguments; none of them reads its arguments.
        /// They run in sequence on the UI thread.
        /// </summary>
        private void btnRunAll_Click(object sender, EventArgs e)
        {
            lblDuration.Visible = true;
            lblDuration.Text = "running...";
            Stopwatch sw = Stopwatch.StartNew();
            button1_Click(null, null);
            button2_Click(null, null);
            button3_Click(null, null);
            button4_Click(null, null);
            button6_Click(null, null);
            button8_Click(null, null);
            // Milliseconds are divided as long integers, so 2999 ms shows as "2 s".
            lblDuration.Text = String.Format("{0} s", sw.ElapsedMilliseconds / 1000);
        }


        #region test3
        /// <summary>
        /// These events are static, so nested test code can raise them without holding a form
        /// instance. The payload's stopwatch sets the timing budget each handler checks.
        /// </summary>
        private static event EventHandler<EventPayload> EventThatShouldBeCalledWithin10ms;
        private static event EventHandler<EventPayload> EventThatShouldBeCalledWithin500ms;
        private static event EventHandler<EventPayload5> EventThatUsesAnotherBgWorker;
        private static event EventHandler<EventPayloadNested> NestedEvent;

        /// <summary>
        /// The limit is 500 ms plus 60 ms of slack: a delivery at 561 ms or later is logged as too
        /// slow. Any handler that is not on the main UI thread throws before it logs anything.
        /// </summary>
        private void OnEventThatShouldBeCalledWithin500ms(object sender, EventPayload e)
        {
            AssertProperThread();
            var elapsedMilliseconds = e.sw.ElapsedMilliseconds;
            AppendStatus(String.Format("{0} {1} {2}ms", "500", e.i, elapsedMilliseconds));
            if (elapsedMilliseconds > 500 + 60)
            {
                AppendError(String.Format("{0} {1} {2}ms TOO SLOW!!", "500", e.i, elapsedMilliseconds));
            }
        }
        /// <summary>
        /// The allowance here is 2 ms, so anything over 12 ms counts as too slow. Test4's first
        /// loop raises this event.
        /// </summary>
        private void OnEventThatShouldBeCalledWithin10ms(object sender, EventPayload e)
        {
            AssertProperThread();
            var elapsedMilliseconds = e.sw.ElapsedMilliseconds;
            AppendStatus(String.Format("{0} {1} {2}ms", "10", e.i, elapsedMilliseconds));
            if (elapsedMilliseconds > 10 + 2)
            {
                AppendError(String.Format("{0} {1} {2}ms TOO SLOW!!", "10", e.i, elapsedMilliseconds));
            }
        }
        /// <summary>
        /// This starts four more DoWork calls from inside a UI-thread event handler, all sharing
        /// the payload's progress window. They use delays of 200, 200, 2000 and 0 ms before the
        /// window is shown. The first job only sleeps for one second; the other three each raise a
        /// nested event back onto the UI thread.
        /// </summary>
        private void OnEventThatUsesAnotherBgWorker(object sender, EventPayload5 e)
        {
            AssertProperThread();
            var elapsedMilliseconds = e.sw.ElapsedMilliseconds;
            AppendStatus(String.Format("{0} {1} {2}ms TID={3}", "BGWORKER...", e.i, elapsedMilliseconds, Thread.CurrentThread.ManagedThreadId));

            BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(e.ProgressWindow, showWindowDelayInMs: 200),
                () => Thread.Sleep(1000));
            BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(e.ProgressWindow, showWindowDelayInMs: 200),
                RaiseNestedEvent);
            BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(e.ProgressWindow, showWindowDelayInMs: 2000),
                RaiseNestedEvent);
            BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(e.ProgressWindow, showWindowDelayInMs: 0),
                RaiseNestedEvent);

            AppendStatus("okay");
        }
        /// <summary>
        /// A watchdog task waits up to 1000 ms for the nested handler to call Set. On timeout it
        /// logs, writes to the console and throws inside the task, so the exception stays in the
        /// task and is not thrown here. The event is disposed only after a successful wait.
        /// </summary>
        private void RaiseNestedEvent()
        {
            ManualResetEventSlim done = new ManualResetEventSlim(false);
            Task.Run(() =>
            {
                if (!done.Wait(1000))
                {
                    AlsavexLoggingConfiguration.GetLogger<FromBackgroundWorkerTest>().Error("background thread timed out");
                    Console.WriteLine("background thread timed out");
                    throw new System.Exception("background thread timed out");
                }
                done.Dispose();
            });
            ThreadHelper.InvokeEventHandlerOnUIMainThread(NestedEvent, this, new EventPayloadNested(0, done));
        }
        /// <summary>
        /// The budget here is a flat 200 ms with no slack. Done is set after logging, even when the
        /// event was too slow, so the watchdog task in RaiseNestedEvent is released.
        /// </summary>
        private void OnEventNestedEvent(object sender, EventPayloadNested e)
        {
            AssertProperThread();
            var elapsedMilliseconds = e.sw.ElapsedMilliseconds;
            AppendStatus(String.Format("{0} {1} {2}ms", "200", e.i, elapsedMilliseconds));
            if (elapsedMilliseconds > 200)
            {
                AppendError(String.Format("{0} {1} {2}ms TOO SLOW!!", "200", e.i, elapsedMilliseconds));
            }
            e.Done.Set();
        }

        /// <summary>
        /// Every event handler calls this first. The exception it throws propagates to whatever
        /// raised the event.
        /// </summary>
        private void AssertProperThread()
        {
            if (!ThreadHelper.IsMainUIThread)
            {
                throw new System.Exception("AssertProperThread FAILED!!!");
            }
        }

        #endregion

        /// <summary>
        /// This forces a full collection, then blocks until the finalizers queued by that
        /// collection have run.
        /// </summary>
        private void btnGC_Click(object sender, EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// This is the designer's disposal pattern: components is disposed only on an explicit
        /// Dispose, never from a finalizer, and it stays null unless the designer adds components
        /// to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer's layout code. It creates the test buttons with their labels, the
        /// read-only log, the disabled error counter and the hidden duration label, and wires each
        /// button's Click handler. numericEditor1 is bracketed by BeginInit and EndInit, and layout
        /// is suspended until all controls have been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.richTextBox1 = new RichTextBox();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.numericEditor1 = new AlsavexNumericEditor();
            this.button6 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.btnRunAll = new Button();
            this.lblDuration = new Label();
            this.button8 = new Button();
            this.btnGC = new Button();
            this.checkBox1 = new CheckBox();
            this.label7 = new Label();
            ((ISupportInitialize)this.numericEditor1).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 37);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Test1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new Point(223, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(565, 426);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // button2
            // 
            this.button2.Location = new Point(15, 98);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "Test2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(12, 150);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Test3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(12, 201);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 3;
            this.button4.Text = "Test4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // numericEditor1
            // 
            this.numericEditor1.Enabled = false;
            this.numericEditor1.Location = new Point(12, 430);
            this.numericEditor1.Name = "numericEditor1";
            this.numericEditor1.Size = new Size(120, 20);
            this.numericEditor1.TabIndex = 4;
            // 
            // button6
            // 
            this.button6.Location = new Point(12, 264);
            this.button6.Name = "button6";
            this.button6.Size = new Size(75, 21);
            this.button6.TabIndex = 5;
            this.button6.Text = "Test5";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 415);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Errors:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(149, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Nested background workers";
            // 
            // label3
            // 
            this.label3.Location = new Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new Size(205, 26);
            this.label3.TabIndex = 6;
            this.label3.Text = "Many short and long background workers";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 135);
            this.label4.Name = "label4";
            this.label4.Size = new Size(195, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Many background workers, 1 ms each";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 187);
            this.label5.Name = "label5";
            this.label5.Size = new Size(127, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Events on the UI thread";
            // 
            // label6
            // 
            this.label6.Location = new Point(12, 236);
            this.label6.Name = "label6";
            this.label6.Size = new Size(194, 29);
            this.label6.TabIndex = 6;
            this.label6.Text = "Events that start another background worker";
            // 
            // btnRunAll
            // 
            this.btnRunAll.Location = new Point(12, 385);
            this.btnRunAll.Name = "btnRunAll";
            this.btnRunAll.Size = new Size(75, 23);
            this.btnRunAll.TabIndex = 7;
            this.btnRunAll.Text = "Run all";
            this.btnRunAll.UseVisualStyleBackColor = true;
            this.btnRunAll.Click += new EventHandler(this.btnRunAll_Click);
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new Point(91, 390);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new Size(41, 13);
            this.lblDuration.TabIndex = 8;
            this.lblDuration.Text = "0 s";
            this.lblDuration.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new Point(12, 326);
            this.button8.Name = "button8";
            this.button8.Size = new Size(75, 21);
            this.button8.TabIndex = 9;
            this.button8.Text = "Test6";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // btnGC
            // 
            this.btnGC.Location = new Point(753, 444);
            this.btnGC.Name = "btnGC";
            this.btnGC.Size = new Size(35, 21);
            this.btnGC.TabIndex = 10;
            this.btnGC.Text = "GC";
            this.btnGC.UseVisualStyleBackColor = true;
            this.btnGC.Click += new EventHandler(this.btnGC_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(223, 444);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(184, 17);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new Point(5, 296);
            this.label7.Name = "label7";
            this.label7.Size = new Size(214, 29);
            this.label7.TabIndex = 12;
            this.label7.Text = "Empty test";
            // 
            // FromBackgroundWorkerTest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 469);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnGC);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.btnRunAll);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.numericEditor1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "FromBackgroundWorkerTest";
            this.Text = "Background worker test";
            ((ISupportInitialize)this.numericEditor1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Holds one test run's scenarios. Each button click creates a new instance, and with it a
        /// new wait window shared by every job in that test.
        /// </summary>
        private class BackgroundWorkerTests
        {
            /// <summary>
            /// The progress window passed to the settings in Test2 through Test5, and in Test5
            /// handed on through EventPayload5.
            /// </summary>
            BravoMex.Infrastructure.Common.Interfaces.IUIBackgroundWorkerProgressWindow wnd;

            public BackgroundWorkerTests()
            {
                wnd = new FormPleaseWait("Please wait...");
            }

            /// <summary>
            /// Checks nesting: the outer job, with the label "first" and a 2000 ms window delay,
            /// starts an inner job labeled "second" with a 1000 ms delay. Each job sleeps 8 × 600 =
            /// 4800 ms in total, which matches the totalLogic value it logs.
            /// </summary>
            public void Test1()
            {
                FromBackgroundWorkerTest.AppendStatus("--- Test1 start");

                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings background_worker_settings
                    = new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(@"first", showWindowDelayInMs: 2000);
                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(background_worker_settings, Test1_1);

                FromBackgroundWorkerTest.AppendStatus("--- Test1 done");
            }

            private void Test1_1()
            {
                FromBackgroundWorkerTest.AppendStatus(String.Format("{0}...{1}ms...", "Test1_1", 600));
                for (int i = 0; i < 8; i++)
                {
                    Thread.Sleep(600);
                    FromBackgroundWorkerTest.AppendStatus(String.Format("{0}: updateIntervalMilliseconds={1}/logic={2}/totalLogic={3}", "Test1_1", 600, 600 * (i + 1), 4800));
                }
                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings background_worker_settings
                    = new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(@"second", showWindowDelayInMs: 1000);
                FromBackgroundWorkerTest.AppendStatus("Realx...");
                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(background_worker_settings, Test1_2);
                FromBackgroundWorkerTest.AppendStatus("Realx...done");
            }
            private void Test1_2()
            {
                FromBackgroundWorkerTest.AppendStatus(String.Format("{0}...{1}ms...", "Test1_2", 600));
                for (int i = 0; i < 8; i++)
                {
                    Thread.Sleep(600);
                    FromBackgroundWorkerTest.AppendStatus(String.Format("{0}: updateIntervalMilliseconds={1}/logic={2}/totalLogic={3}", "Test1_2", 600, 600 * (i + 1), 4800));
                }
                FromBackgroundWorkerTest.AppendStatus("Test1_2...600ms Done");
            }

            /// <summary>
            /// Each phase stresses a different ratio between job length and the delay before the
            /// window is shown. There are 1000 empty jobs, 500 jobs of 1 ms each, 5 jobs of 2000 ms
            /// against a 500 ms delay, 5 jobs of exactly 500 ms against 500 ms, and one 5000 ms job
            /// shown immediately.
            /// </summary>
            public void Test2()
            {
                FromBackgroundWorkerTest.AppendStatus("*** --> short periods (2000)");
                for (int i = 0; i < 1000; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                        new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 2000),
                        () =>
                        {
                        });
                }

                FromBackgroundWorkerTest.AppendStatus("*** --> before allowing normal terminate (2000)");
                for (int i = 0; i < 1000; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                        new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 2000),
                        () =>
                        {
                        });
                    // DoEvents pumps pending UI messages between jobs, including the queued
                    // BeginInvoke appends. This is what separates this phase from the one before
                    // it.
                    Application.DoEvents();
                }

                FromBackgroundWorkerTest.AppendStatus("*** --> short periods, large (2000)");
                for (int i = 0; i < 500; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                       new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 2000),
                        () =>
                        {
                            Thread.Sleep(1);
                        });
                }

                FromBackgroundWorkerTest.AppendStatus("*** --> before allowing normal terminate, large (2000)");
                for (int i = 0; i < 500; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                        new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 2000),
                        () =>
                        {
                            Thread.Sleep(1);
                        });
                    Application.DoEvents();
                }

                FromBackgroundWorkerTest.AppendStatus("*** --> short periods (500)");
                for (int i = 0; i < 5; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                        new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 500),
                        () =>
                        {
                            Thread.Sleep(2000);
                        });
                }

                FromBackgroundWorkerTest.AppendStatus("*** --> before allowing normal terminate (500)");
                for (int i = 0; i < 5; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                        new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 500),
                        () =>
                        {
                            Thread.Sleep(500);
                        });
                }

                FromBackgroundWorkerTest.AppendStatus("*** --> single long period (0)");
                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(
                    new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 0),
                    () =>
                    {
                        Thread.Sleep(5000);
                    });
            }

            /// <summary>
            /// A single settings object is reused for all 200 jobs rather than built per job.
            /// </summary>
            public void Test3()
            {
                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings background_worker_settings
                    = new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 0);
                for (int i = 0; i < 200; i++)
                {
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(background_worker_settings, () =>
                    {
                        Thread.Sleep(1);
                    });
                }
            }

            /// <summary>
            /// The first loop raises the 10 ms event from ten jobs whose window shows immediately.
            /// The second loop raises the 500 ms event from five jobs, each with its own settings
            /// object and a 2000 ms delay.
            /// </summary>
            public void Test4()
            {
                var q = new EventRaiser();
                BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings background_worker_settings
                    = new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 0);

                FromBackgroundWorkerTest.AppendStatus("--> 10 * 0ms");
                for (int i = 0; i < 10; ++i)
                {
                    // C# for-loop variables are shared across iterations, so the lambda captures
                    // this per-iteration copy. Without it, a job that runs after the loop has
                    // moved on would see a later value.
                    int i1 = i;
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(background_worker_settings, () => q.FunctionForTest4_1(i1));
                }

                FromBackgroundWorkerTest.AppendStatus("--> 10 * 1000ms");
                for (int i = 0; i < 5; ++i)
                {
                    int i1 = i;
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings background_worker_settings2
                        = new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 2000);
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(background_worker_settings2, () => q.FunctionForTest4_2(i1));
                }
            }

            /// <summary>
            /// Each of the five jobs sleeps 3 s and then raises EventThatUsesAnotherBgWorker. That
            /// event's handler starts four more workers, so workers are created from an event that
            /// came from a worker.
            /// </summary>
            public void Test5()
            {
                FromBackgroundWorkerTest.AppendStatus("--> 5 * 1000ms");
                for (int i = 0; i < 5; ++i)
                {
                    int i1 = i;
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings background_worker_settings2
                        = new BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorkerSettings(wnd, showWindowDelayInMs: 1000);
                    BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker.DoWork(background_worker_settings2, () => FunctionForTest5(i1));
                }
            }


            private void FunctionForTest5(int i1)
            {
                FromBackgroundWorkerTest.AppendStatus("USEBGWORKER --> create new BGWORKER");

                Thread.Sleep(3000);
                FromBackgroundWorkerTest.AppendStatus(String.Format("my {0} must be alive, since you havn't told me to stop! {1}", "BGWORKER", i1));

                // The payload carries this test's window so the handler's nested workers share it.
                // _this is passed as the sender because this nested class has no form instance of
                // its own.
                ThreadHelper.InvokeEventHandlerOnUIMainThread(FromBackgroundWorkerTest.EventThatUsesAnotherBgWorker, FromBackgroundWorkerTest._this,
                    new FromBackgroundWorkerTest.EventPayload5(i1, wnd));
                FromBackgroundWorkerTest.AppendStatus(String.Format("{0}={1}...WFONE", "BGWORKER", i1));
                FromBackgroundWorkerTest.AppendStatus("USEBGWORKER <--");
            }

            private class EventRaiser
            {
                /// <summary>
                /// Logs, raises the 10 ms event for job i1, then keeps the worker busy for another
                /// 500 ms after raising it.
                /// </summary>
                public void FunctionForTest4_1(int i1)
                {
                    FromBackgroundWorkerTest.AppendStatus("EVENT --> create new window");
                    FromBackgroundWorkerTest.AppendStatus(String.Format("{0}={1}", "4_1", i1));
                    ThreadHelper.InvokeEventHandlerOnUIMainThread(FromBackgroundWorkerTest.EventThatShouldBeCalledWithin10ms, FromBackgroundWorkerTest._this,
                        new FromBackgroundWorkerTest.EventPayload(i1));
                    Thread.Sleep(500);
                    FromBackgroundWorkerTest.AppendStatus("EVENT <-- done");
                }

                /// <summary>
                /// Raises the 500 ms event, then sleeps 200 ms before logging its final line.
                /// </summary>
                public void FunctionForTest4_2(int i1)
                {
                    FromBackgroundWorkerTest.AppendStatus("10ms-EVENT --> create new window");
                    FromBackgroundWorkerTest.AppendStatus(String.Format("{0}={1}", "4_2", i1));
                    ThreadHelper.InvokeEventHandlerOnUIMainThread(FromBackgroundWorkerTest.EventThatShouldBeCalledWithin500ms, FromBackgroundWorkerTest._this,
                        new FromBackgroundWorkerTest.EventPayload(i1));
                    FromBackgroundWorkerTest.AppendStatus(String.Format("{0}={1} done", "4_2", i1));
                    Thread.Sleep(200);
                    FromBackgroundWorkerTest.AppendStatus("10-ms EVENT <-- done");
                }
            }
        }
    }
}
