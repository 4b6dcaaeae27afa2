/*
 * A hand-drawn waveform editor: a 30000-sample byte buffer is edited by dragging the mouse over
 * the canvas or filled with a sine. The window [a, b] typed in AT_ and BT_ is plotted, saved,
 * loaded or exported. Mouse handlers turn pixels into sample indices and byte levels with the same
 * scale factors DrawW uses to plot them, so the two must stay in step. Pano, H and W are set by
 * MainF_Load on timer1's first Tick, and MainF_Resize re-creates them and re-arms the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace NewF
{
    public partial class MainF : Form
    {
        /// <summary>
        /// Number of vertical levels: the canvas height is split into 256 steps of Hy pixels each.
        /// </summary>
        const int N = 0x100;
        const int size = 30000;
        Point LastPosition;
        bool isCliced = false;
        Pen pen = new Pen(Color.Black);
        /// <summary>
        /// Samples in sign-magnitude form. Values 0..127 lie above the midline, with 127 at the
        /// top. Values of 128 and up lie below it and are drawn at that level counted from the top,
        /// so a sine value of -50 is stored as 178.
        /// </summary>
        byte[] Func = new byte[size];
        /// <summary>
        /// Drawing surface and canvas size, set by MainF_Load and MainF_Resize and read by DrawW,
        /// FY and setXY.
        /// </summary>
        Graphics Pano; int H, W;
        /// <summary>
        /// Number of sine periods across the whole buffer; Add_Click doubles it after each sine
        /// build.
        /// </summary>
        int m = 1;
        public MainF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts a drag and sets the sample under the pointer, so a click without movement still
        /// edits one sample.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            isCliced = true;
            LastPosition = e.Location;
            setXY(e.Location.X, e.Location.Y);
        }

        private void Canvas_MouseUp(object sender, MouseEventArgs e)
        {
            isCliced = false;
            DrawW();
        }
        /// <summary>
        /// Wy is pixels per sample of the [a, b] window and Hy is pixels per level. With H = 256
        /// (Hy = 1), y = 200 stores 200, and y = 27 stores 128 - 27 = 101, which DrawW draws back
        /// at 127 - 101 = 26.
        /// </summary>
        private void setXY(double x, double y)
        {
            int a = Convert.ToInt32(AT_.Text);
            int b = Convert.ToInt32(BT_.Text) - Convert.ToInt32(AT_.Text);

            double Wy = Convert.ToDouble(Canvas.Width) / Convert.ToDouble(b);
            double Hy = Convert.ToDouble(Canvas.Height) / Convert.ToDouble(N);


            int X = Convert.ToInt32(a + x / Wy);
            // Indices past the buffer are dropped instead of written.
            if (X >= size) return;
            if (y > H / 2) { Func[X] = Convert.ToByte(y / Hy); }
            else
                Func[X] = Convert.ToByte((H / 2 - y) / Hy);
        }
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Any failure here, such as unparsable bounds or a level outside byte range, is
            // swallowed, so that move event is just skipped.
            try
            {
                int a = Convert.ToInt32(AT_.Text);
                int b = Convert.ToInt32(BT_.Text) - Convert.ToInt32(AT_.Text);
                double Wy = Convert.ToDouble(Canvas.Width) / Convert.ToDouble(b);
                double Hy = Convert.ToDouble(Canvas.Height) / Convert.ToDouble(N);
                int X = Convert.ToInt32(a + e.Location.X / Wy);
                if (isCliced)
                {
                    // Slope of the stroke in pixels. Equal X gives an infinite or NaN slope, but
                    // then dx1 equals dx2 and the loop writes nothing.
                    double k = (e.Location.Y - LastPosition.Y) / (double)(e.Location.X - LastPosition.X);
                    // p1 is the leftmost of the two points, so the loop always walks left to
                    // right.
                    var p1 = e.Location.X > LastPosition.X ? LastPosition : e.Location;
                    var p2 = e.Location.X <= LastPosition.X ? LastPosition : e.Location;

                    int dx1 = FX(p1.X);
                    int dx2 = FX(p2.X);

                    // Fills every sample between the two points on a straight line, so fast moves
                    // leave no gaps. (dx - dx1) * Wy turns a sample offset back into pixels before
                    // the slope applies.
                    for (int dx = dx1; dx < dx2; dx++)
                    {
                        Func[dx] = FY(k * (dx - dx1) * Wy + p1.Y);
                    }

                    // The next segment starts where this one ended.
                    LastPosition = e.Location;
                }
                // Shows the sample index and the stored level under the pointer.
                Coordinates.Text = "(" + X + "," + FY(e.Location.Y) + ")";
            }
            catch { }
        }

        /// <summary>
        /// Runs from timer1.Tick, not from Load. The first tick disables the timer, binds Pano to
        /// the canvas at its current size and draws.
        /// </summary>
        private void MainF_Load(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Pen pen = new Pen(Color.Red);
            Pano = Canvas.CreateGraphics();
            H = Canvas.Height;
            W = Canvas.Width;
            DrawW();

        }
        /// <summary>
        /// Redraws the grid, the midline and the [a, b] part of Func. An empty window, or one
        /// reaching past the buffer, is rejected with a message.
        /// </summary>
        private void DrawW()
        {
            int a = Convert.ToInt32(AT_.Text);
            int b = Convert.ToInt32(BT_.Text);

            if ((b - a < 1) || (b > size))
            {
                MessageBox.Show("Ошибка [a, b]");
                return;
            }
            // Grid step in samples, doubled until lines are at least 8 px apart: 741 px over 1000
            // samples gives Wy = 0.741, so k = 16 and lines fall about 11.9 px apart.
            int k = 1;
            int n = b - a;
            double Hy = Convert.ToDouble(H) / Convert.ToDouble(N);
            Pen p = new Pen(Color.Red);
            double Wy = Convert.ToDouble(Canvas.Width) / Convert.ToDouble(n);
            p.Color = Color.Green;

            Pano.Clear(Color.GhostWhite);

            //Вертикальные, все 
            while (Wy * k < 8)
            {
                k *= 2;
            }
            for (int i = 0; i < n; i++)
            {
                Pano.DrawLine(p, Convert.ToInt32(i * Wy * k), 0, Convert.ToInt32(i * Wy * k), H);
            }

            //Горизонтальные
            p.Color = Color.Green;
            // One horizontal line every 8 levels, 32 in all.
            for (int i = 0; i < N; i += 8)
                Pano.DrawLine(p, 0, Convert.ToInt32(i * Hy), W, Convert.ToInt32(i * Hy));
            p.Color = Color.Red;
            // The red midline at H / 2 separates the two halves of the level encoding.
            Pano.DrawLine(p, 0, H / 2, W, H / 2);
            p.Color = Color.Blue;
            byte yL, yR;
            for (int i = a; i < b; i++)//Функция
            {
                // Decodes both ends of the segment: levels below 128 are mirrored to 127 - v so
                // they rise toward the top. At i = a the left end reads the previous sample, but
                // its x is clamped to 0.
                yL = Func[Math.Max(i - 1, 0)]; if (yL < 128) yL = Convert.ToByte(127 - yL);
                yR = Func[i]; if (yR < 128) yR = Convert.ToByte(127 - yR);
                Pano.DrawLine(p, Convert.ToInt32(Math.Max(i - 1 - a, 0) * Wy), Convert.ToInt32(yL * Hy), Convert.ToInt32((i - a) * Wy), Convert.ToInt32(yR * Hy));
            }
        }
        /// <summary>
        /// Lays the canvas out beside panel1, re-creates Pano for the new size and re-arms timer1,
        /// so its next Tick redraws through MainF_Load.
        /// </summary>
        private void MainF_Resize(object sender, EventArgs e)
        {
            Canvas.Top = 2;
            Canvas.Width = this.Width - panel1.Width - 12;
            Canvas.Left = panel1.Width;
            Canvas.Height = this.Height - 70;
            timer1.Enabled = true;

            // Keeps the 0 label on the midline and the 256 label at the bottom edge.
            L2.Location = new Point(L2.Location.X, Canvas.Height / 2 - L2.Height / 2);
            L3.Location = new Point(L3.Location.X, Canvas.Height - L3.Height);
            Pano = Canvas.CreateGraphics();
            Pano.Clear(Color.GhostWhite);
            H = Canvas.Height;
            W = Canvas.Width;
        }

        private void Canvas_MouseHover(object sender, EventArgs e)
        {
            DrawW();
        }

        /// <summary>
        /// Fills [a, b) with m periods of a sine spanning the whole 30000-sample buffer and zeroes
        /// samples outside it; T is radians per sample. Once m passes 30000 (16384 doubles to
        /// 32768), T exceeds 2π, so m resets to 0 and only a redraw happens.
        /// </summary>
        private void SinUs_Click(object sender, EventArgs e)
        {
            double T = m * 2 * Math.PI / Convert.ToDouble(size);
            double sinValue;
            int a = Convert.ToInt32(AT_.Text);
            int b = Convert.ToInt32(BT_.Text);

            if (T > 2 * Math.PI)
            {
                m = 0;
                DrawW();
            }
            else if (b > size) DrawW();
            else
            {
                // Shows T / 2π, that is m / 30000, with three decimals.
                Per.Text = string.Format("Период={0:f3}п", T / 2 / Math.PI);

                for (int j = 0; j < a; j ++)
                    Func[j] = 0;
                for (int j = b; j < size; j++)
                    Func[j] = 0;
                for (int j = a; j < b; j++)
                {
                    sinValue = Math.Sin(j * T) * 127;
                    // Positive values keep 0..127, while zero and negatives get 128 + magnitude,
                    // so m = 0 fills the window with 128.
                    if (sinValue > 0) Func[j] = Convert.ToByte(sinValue); else Func[j] = Convert.ToByte(128 + Math.Abs(sinValue));
                }

                DrawW();
                // Doubles m for the next click.
                Add_Click(sender, e);
            }
        }

        private void Canvas_MouseLeave(object sender, EventArgs e)
        {
            isCliced = false;
            DrawW();
        }
        /// <summary>
        /// Pixel y to stored level, the same mapping as the y part of setXY.
        /// </summary>
        byte FY(double y)
        {
            double Hy = Convert.ToDouble(Canvas.Height) / Convert.ToDouble(N);
            if (y > H / 2) return Convert.ToByte(y / Hy);
            else return Convert.ToByte((H / 2 - y) / Hy);
        }
        /// <summary>
        /// Sample index under pixel x for the current window.
        /// </summary>
        int FX(double x)
        {
            int a = Convert.ToInt32(AT_.Text);
            int b = Convert.ToInt32(BT_.Text) - Convert.ToInt32(AT_.Text);

            double Wy = Convert.ToDouble(Canvas.Width) / Convert.ToDouble(b);
            return Convert.ToInt32(a + x / Wy);
        }

        /// <summary>
        /// Steps m through 1, 2, 4 and so on; from 0 it restarts at 1.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            if (m == 0)
                m = 1;
            else m *= 2;
        }

        private void sav_Click(object sender, EventArgs e)
        {
            Save.ShowDialog();
        }

        /// <summary>
        /// Writes "a b" on the first line, then each sample of [a, b) as unpadded lowercase hex
        /// followed by a space. For example, 5 and 200 become "5 c8 ", which openf_FileOk reads
        /// back.
        /// </summary>
        private void Save_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int a, b;
                a = int.Parse(AT_.Text); b=int.Parse(BT_.Text);
                StreamWriter sw = new StreamWriter(((SaveFileDialog)sender).FileName);
                sw.WriteLine(a + " " + b);
                while (a < b)
                {
                    sw.Write(Convert.ToString(Func[a], 16) + " ");
                    a = a + 1;
                }
                sw.Close();
            }
            catch { MessageBox.Show("Не удалось сохранить файл"); }
        }

        private void open_Click(object sender, EventArgs e)
        {
            openf.ShowDialog();
        }

        /// <summary>
        /// Restores the window from the first line and reads hex tokens into Func starting at index
        /// a. The text boxes take the raw strings, and the plot is not redrawn here.
        /// </summary>
        private void openf_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                StreamReader sr = new StreamReader(((OpenFileDialog)sender).FileName);
                int j; int k = 0;
                string CheckSr = sr.ReadLine();// Первая строка
                string[] StringOne = CheckSr.Split(' ');
                int StartIndex = Convert.ToInt32(StringOne[0]);
                int EndIndex = Convert.ToInt32(StringOne[1]);

                AT_.Text = StringOne[0];
                BT_.Text = StringOne[1];
                string readfile = sr.ReadToEnd();
                // Splitting on each separator leaves empty tokens between repeated separators,
                // which the inner loop skips.
                string[] Func_byte = readfile.Split(new char[] { ' ', '\t', '\n', '\r', '\a' });

                for (j = StartIndex; j < EndIndex; j++) //Второй шаг
                {
                    // If there are too few tokens, k runs past the array and control lands in the
                    // catch, with the earlier samples already written.
                    while (Func_byte[k].Length == 0)
                    {
                        k++;
                        continue;
                    }
                    Func[j] = Convert.ToByte(Func_byte[k++], 16);
                }
                sr.Close();
            }
            catch
            {
                MessageBox.Show("Не удалось прочесть файл");
            }
        }

        private void Exp_Click(object sender, EventArgs e)
        {
            Export.ShowDialog();
        }

        /// <summary>
        /// Writes [a, b) as two-digit lowercase hex, 16 values per line. For example, 10 becomes
        /// "0a", and every 16th value ends its line instead of taking a trailing space.
        /// </summary>
        private void Export_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int a, b;
                a = int.Parse(AT_.Text); b = int.Parse(BT_.Text);
                StreamWriter sw = new StreamWriter(((SaveFileDialog)sender).FileName);
                for (int j = 0; j < b - a; j++)
                {
                    if ((j + 1) % 16 == 0 && Convert.ToString(Func[a + j], 16).Length == 2)
                        sw.WriteLine(Convert.ToString(Func[a + j], 16));
                    else if ((j + 1) % 16 == 0 && Convert.ToString(Func[a + j], 16).Length != 2)
                        sw.WriteLine("0" + Convert.ToString(Func[a + j], 16));
                    else if (Convert.ToString(Func[a + j], 16).Length == 2)
                        sw.Write(Convert.ToString(Func[a + j], 16) + " ");
                    else
                        sw.Write("0" + Convert.ToString(Func[a + j], 16) + " ");
                }
                sw.Close();
            }
            catch
            {
                MessageBox.Show("Не удалось сохранить файл");
            }
        }

        /// <summary>
        /// Resets m so SinUs_Click fills the window with the flat level 128 and leaves m at 1.
        /// </summary>
        private void Nu_Click(object sender, EventArgs e)
        {
            m = 0;
            SinUs_Click(sender, e);
        }
    }
    }
