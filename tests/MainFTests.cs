/*
 * Tests the MainF window by reaching its private fields and handlers through reflection. Each test
 * gets a freshly shown form and its own temporary directory. Files are produced by putting a path
 * into one of the form's dialogs and raising FileOk, so the form's own handlers read or write
 * them. Saved splits a saved file into its header line and value tokens, and Sin rebuilds the
 * expected sample bytes independently. Message captures the text of a modal box and closes the box
 * from a timer, so the tests run one at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewF.Tests
{
    public class MainFTests : IDisposable
    {
        const BindingFlags Inner = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own random directory
        /// and its own form.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Field initializers run before the constructor body, so the form is already shown and
        /// loaded when the directory is created.
        /// </summary>
        readonly MainF form = Shown();

        public MainFTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        static MainF Shown()
        {
            var f = new MainF();
            f.Show();
            // No message loop runs under the test runner, so DoEvents must pump messages for the
            // timer to tick. The loop hangs if the form never disables the timer.
            while (Get<Timer>(f, "timer1").Enabled) // первый тик таймера, MainF_Load
                Application.DoEvents();
            return f;
        }

        /// <summary>
        /// A wrong field name makes GetField return null, and the test then fails with a
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(MainF f, string name) => (T)typeof(MainF).GetField(name, Inner).GetValue(f);

        static void Click(MainF f, string button) => Get<Button>(f, button).PerformClick();

        /// <summary>
        /// Calls a protected On* method directly, so the event handlers run without real mouse
        /// input. An exception inside them comes back wrapped in TargetInvocationException.
        /// </summary>
        static void Raise(Control c, string handler, EventArgs e) => typeof(Control).GetMethod(handler, Inner).Invoke(c, new object[] { e });

        static void SetRange(MainF f, int a, int b)
        {
            Get<MaskedTextBox>(f, "AT_").Text = a.ToString();
            Get<MaskedTextBox>(f, "BT_").Text = b.ToString();
        }

        // Диалог формы получает имя файла и FileOk, как при нажатии «OK».
        string FileOk(MainF f, string dialog, string name)
        {
            var d = Get<FileDialog>(f, dialog);
            d.FileName = Path.Combine(dir, name);
            // Raising FileOk runs the form's handler, which reads or writes the file at FileName.
            typeof(FileDialog).GetMethod("OnFileOk", Inner).Invoke(d, new object[] { new CancelEventArgs() });
            return d.FileName;
        }

        string[] Saved(MainF f, string name)
        {
            string[] lines = File.ReadAllLines(FileOk(f, "Save", name));
            // A saved file has the range "a b" on its first line and space-separated hex values on
            // its second line. For range 10..50 the result is "10 50" followed by 40 values, so
            // saved[1 + x] is sample x when a is 0.
            return new[] { lines[0] }.Concat(lines[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        // Текст окна сообщения, которое действие открыло; окно закрывается таймером.
        static string Message(Action act)
        {
            string text = null;
            // The form's modal box runs its own message loop, so this UI-thread timer still ticks
            // while act() is blocked. The ?? keeps the first box's text. If no box opens, the
            // result stays null.
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because closing a form removes it from
                    // Application.OpenForms during the loop.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(x => !(x is MainF)).ToList())
                    {
                        text = text ?? (string)box.GetType().GetField("msgbox_text", Inner).GetValue(box);
                        box.Close();
                    }
                };
                t.Start();
                act();
            }
            return text;
        }

        static byte Sin(int j, int m)
        {
            // The period is 30000/m samples. For m = 1, j = 7500 gives v = 127, encoded as 0x7f. j
            // = 22500 gives v = -127, encoded as 128 + 127 = 0xff. v = 0 is encoded as 0x80.
            double T = m * 2 * Math.PI / 30000, v = Math.Sin(j * T) * 127;
            return v > 0 ? Convert.ToByte(v) : Convert.ToByte(128 + Math.Abs(v));
        }

        /// <summary>
        /// Produces b - a values from index a upward, in unpadded lowercase hex, the same format as
        /// the saved file.
        /// </summary>
        static string[] SinHex(int a, int b, int m) => Enumerable.Range(a, b - a).Select(j => Convert.ToString(Sin(j, m), 16)).ToArray();

        [Fact]
        public void StartShowsFormWithItsIcon()
        {
            Assert.True(form.Visible);
            Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A); // пустая иконка из MainF.resx, не значок по умолчанию
        }

        [Fact]
        public void BuildSinDoublesFrequencyOnEachClick()
        {
            SetRange(form, 14500, 16500); // знак меняется: j * T проходит PI и 2 * PI
            // m takes the values 1 and 2, matching the frequency doubling with each click.
            for (int m = 1; m <= 2; m *= 2)
            {
                Click(form, "SinUs");
                Assert.Equal(string.Format("Период={0:f3}п", m / 30000.0), Get<Label>(form, "Per").Text);
                Assert.Equal(SinHex(14500, 16500, m), Saved(form, "sin" + m + ".f").Skip(1));
            }
            SetRange(form, 0, 30001); // b за пределами буфера
            Assert.Equal("Ошибка [a, b]", Message(() => Click(form, "SinUs")));
        }

        [Fact]
        public void NullResetsValuesAndFrequency()
        {
            Click(form, "SinUs");
            Click(form, "SinUs");
            Click(form, "Nu");
            // Each value is 0x80, which is the encoding of zero.
            Assert.All(Saved(form, "null.f").Skip(1), v => Assert.Equal("80", v));
            Click(form, "SinUs");
            // After Nu, the next click starts again from frequency 1 over the default range
            // 0..1000.
            Assert.Equal(SinHex(0, 1000, 1), Saved(form, "again.f").Skip(1));
        }

        [Fact]
        public void SaveThenOpenRestoresRangeAndValues()
        {
            SetRange(form, 10, 50);
            Click(form, "SinUs");
            string[] saved = Saved(form, "f.f");
            Assert.Equal(new[] { "10 50" }.Concat(SinHex(10, 50, 1)), saved);

            // A second, independent form checks that opening the file restores both the range and
            // the values, so saving it again gives identical lines.
            using (var fresh = Shown())
            {
                FileOk(fresh, "openf", "f.f");
                Assert.Equal("10", Get<MaskedTextBox>(fresh, "AT_").Text);
                Assert.Equal("50", Get<MaskedTextBox>(fresh, "BT_").Text);
                Assert.Equal(saved, Saved(fresh, "again.f"));
            }
            SetRange(form, 0, 30001);
            Assert.Equal("Не удалось сохранить файл", Message(() => FileOk(form, "Save", "big.f")));
        }

        [Fact]
        public void OpenOfBadFileShowsErrorAndKeepsRange()
        {
            // The file's first line holds only one number instead of the range "a b".
            File.WriteAllText(Path.Combine(dir, "bad.f"), "10\n1 2 3");
            Assert.Equal("Не удалось прочесть файл", Message(() => FileOk(form, "openf", "bad.f")));
            // The range keeps its defaults of 0 and 1000.
            Assert.Equal("0", Get<MaskedTextBox>(form, "AT_").Text);
            Assert.Equal("1000", Get<MaskedTextBox>(form, "BT_").Text);
        }

        [Fact]
        public void ExportWritesTwoHexDigitsSixteenToALine()
        {
            SetRange(form, 560, 600); // значения из одной и из двух цифр
            Click(form, "SinUs");
            string[] lines = File.ReadAllLines(FileOk(form, "Export", "e.txt"));
            // Near j = 580, Sin gives about 15 and 16, which x2 pads to 0f and 10.
            string[] hex = Enumerable.Range(560, 40).Select(j => Sin(j, 1).ToString("x2")).ToArray();
            // The 40 values split into lines of 16, 16 and 8, and only the last line ends with a
            // space.
            Assert.Equal(new[] { string.Join(" ", hex.Take(16)), string.Join(" ", hex.Skip(16).Take(16)), string.Join(" ", hex.Skip(32)) + " " }, lines);
            SetRange(form, 0, 30001);
            Assert.Equal("Не удалось сохранить файл", Message(() => FileOk(form, "Export", "big.txt")));
        }

        [Fact]
        public void EmptyIntervalShowsErrorOnRedraw()
        {
            SetRange(form, 5, 5);
            // Hovering over the canvas triggers a redraw, and the range 5..5 is empty.
            Assert.Equal("Ошибка [a, b]", Message(() => Raise(Get<Panel>(form, "Canvas"), "OnMouseHover", EventArgs.Empty)));
        }

        [Fact]
        public void ResizeFitsCanvasToForm()
        {
            form.Size = new Size(900, 500);
            var canvas = Get<Panel>(form, "Canvas");
            Assert.Equal(form.Width - Get<Panel>(form, "panel1").Width - 12, canvas.Width);
            // The canvas keeps fixed margins: 12 pixels beside panel1 and 70 pixels of height.
            Assert.Equal(form.Height - 70, canvas.Height);
        }

        [Fact]
        public void MouseStrokeSetsStraightSegments()
        {
            var canvas = Get<Panel>(form, "Canvas");
            SetRange(form, 0, canvas.Width); // одна точка на пиксель
            double Hy = canvas.Height / 256.0;
            // Converts a pixel row to a sample value. The canvas centre row is 0, and values grow
            // upward at Hy pixels per unit over 256 levels.
            Func<double, double> value = y => (canvas.Height / 2 - y) / Hy;
            var stroke = new[] { new Point(100, 60), new Point(110, 20), new Point(200, 50) }; // крутой, затем пологий
            Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 60, 0));
            foreach (var p in stroke.Skip(1))
                Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
            Raise(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 200, 50, 0));

            string[] saved = Saved(form, "stroke.f");
            for (int i = 0; i < 2; i++)
                for (int x = stroke[i].X; x < stroke[i + 1].X; x++)
                {
                    // Linear interpolation along the segment: x = 105 on the first segment gives y
                    // = 60 + (-40) * 5 / 10 = 40.
                    double y = stroke[i].Y + (stroke[i + 1].Y - stroke[i].Y) * (x - stroke[i].X) / (double)(stroke[i + 1].X - stroke[i].X);
                    // Allows a difference of one unit for rounding in the form.
                    Assert.InRange(Convert.ToInt32(saved[1 + x], 16), value(y) - 1, value(y) + 1);
                }
            // The label shows the last pointer position, with y converted to its rounded value.
            Assert.Equal("(200," + Math.Round(value(50)) + ")", Get<Label>(form, "Coordinates").Text);
            SetRange(form, 0, 60000); // нажатие за концом буфера ничего не пишет
            // The test passes as long as this call throws nothing.
            Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, canvas.Width - 1, 60, 0));
        }
    }
}
