namespace DormeLor
{
    partial class DorneTra
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DorneTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DorneTra";
            this.Size = new System.Drawing.Size(174, 20);
            this.Load += new System.EventHandler(this.DorneTra_Load);
            this.Click += new System.EventHandler(this.DorneTra_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorneTra_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DorneTra_MouseDown);
            this.MouseEnter += new System.EventHandler(this.DorneTra_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DorneTra_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DorneTra_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
