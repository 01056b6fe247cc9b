namespace graWZycie
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.canvas = new System.Windows.Forms.PictureBox();
            this.startStop = new System.Windows.Forms.Button();
            this.speedBox = new System.Windows.Forms.NumericUpDown();
            this.random = new System.Windows.Forms.Button();
            this.clear = new System.Windows.Forms.Button();
            this.sizeBox = new System.Windows.Forms.NumericUpDown();
            this.applySize = new System.Windows.Forms.Button();
            this.save = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(901, 901);
            this.canvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseClick);
            this.startStop.Location = new System.Drawing.Point(910, 10);
            this.startStop.Name = "startStop";
            this.startStop.Text = "Start";
            this.startStop.Click += new System.EventHandler(this.startStop_Click);
            this.speedBox.Location = new System.Drawing.Point(910, 40);
            this.speedBox.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.speedBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.speedBox.Name = "speedBox";
            this.speedBox.Size = new System.Drawing.Size(75, 20);
            this.speedBox.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.speedBox.ValueChanged += new System.EventHandler(this.speedBox_ValueChanged);
            this.random.Location = new System.Drawing.Point(910, 70);
            this.random.Name = "random";
            this.random.Text = "Random";
            this.random.Click += new System.EventHandler(this.random_Click);
            this.clear.Location = new System.Drawing.Point(910, 100);
            this.clear.Name = "clear";
            this.clear.Text = "Clear";
            this.clear.Click += new System.EventHandler(this.clear_Click);
            this.sizeBox.Location = new System.Drawing.Point(910, 130);
            this.sizeBox.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.sizeBox.Name = "sizeBox";
            this.sizeBox.Size = new System.Drawing.Size(75, 20);
            this.sizeBox.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.applySize.Location = new System.Drawing.Point(910, 160);
            this.applySize.Name = "applySize";
            this.applySize.Text = "Set size";
            this.applySize.Click += new System.EventHandler(this.applySize_Click);
            this.save.Location = new System.Drawing.Point(910, 190);
            this.save.Name = "save";
            this.save.Text = "Save";
            this.save.Click += new System.EventHandler(this.save_Click);
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            this.ClientSize = new System.Drawing.Size(995, 901);
            this.Controls.Add(this.save);
            this.Controls.Add(this.applySize);
            this.Controls.Add(this.sizeBox);
            this.Controls.Add(this.clear);
            this.Controls.Add(this.random);
            this.Controls.Add(this.speedBox);
            this.Controls.Add(this.startStop);
            this.Controls.Add(this.canvas);
            this.Name = "Form1";
            this.Text = "Game of Life";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox canvas;
        private System.Windows.Forms.Button startStop;
        private System.Windows.Forms.NumericUpDown speedBox;
        private System.Windows.Forms.Button random;
        private System.Windows.Forms.Button clear;
        private System.Windows.Forms.NumericUpDown sizeBox;
        private System.Windows.Forms.Button applySize;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.Timer timer;
    }
}
