namespace DormeLor
{
    partial class RalvoVia
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RalvoVia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RalvoVia";
            this.Size = new System.Drawing.Size(248, 214);
            this.Load += new System.EventHandler(this.RalvoVia_Load);
            this.SizeChanged += new System.EventHandler(this.RalvoVia_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RalvoVia_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RalvoVia_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RalvoVia_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
