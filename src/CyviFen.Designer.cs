namespace DormeLor
{
    partial class CyviFen
    {
        /// <summary>
        /// Контейнер компонентов.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение используемых ресурсов.
        /// </summary>
        /// <param name="disposing">True, если управляемые ресурсы должны быть освобождены</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация элементов управления.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CyviFen
            // 
            this.Name = "CyviFen";
            this.Size = new System.Drawing.Size(135, 23);
            this.Load += new System.EventHandler(this.CyviFen_Load);
            this.Click += new System.EventHandler(this.CyviFen_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CyviFen_MouseDown);
            this.MouseEnter += new System.EventHandler(this.CyviFen_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CyviFen_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CyviFen_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
