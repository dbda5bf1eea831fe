namespace DormeLor
{
    partial class ObvoDex
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TextBoxMain = new System.Windows.Forms.TextBox();
            this.PanelTextBoxMainPadding = new System.Windows.Forms.Panel();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.PanelTextBoxMainPadding.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBoxMain
            // 
            this.TextBoxMain.BackColor = System.Drawing.SystemColors.Window;
            this.TextBoxMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxMain.Location = new System.Drawing.Point(0, 0);
            this.TextBoxMain.Name = "TextBoxMain";
            this.TextBoxMain.Size = new System.Drawing.Size(250, 13);
            this.TextBoxMain.TabIndex = 0;
            this.TextBoxMain.Click += new System.EventHandler(this.TextBoxMain_Click);
            this.TextBoxMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBoxMain_MouseClick);
            this.TextBoxMain.TextChanged += new System.EventHandler(this.TextBoxMain_TextChanged);
            this.TextBoxMain.DoubleClick += new System.EventHandler(this.TextBoxMain_DoubleClick);
            this.TextBoxMain.Enter += new System.EventHandler(this.TextBoxMain_Enter);
            this.TextBoxMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxMain_KeyDown);
            this.TextBoxMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxMain_KeyPress);
            this.TextBoxMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxMain_KeyUp);
            this.TextBoxMain.Leave += new System.EventHandler(this.TextBoxMain_Leave);
            this.TextBoxMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TextBoxMain_MouseDoubleClick);
            this.TextBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMain_MouseDown);
            this.TextBoxMain.MouseEnter += new System.EventHandler(this.TextBoxMain_MouseEnter);
            this.TextBoxMain.MouseLeave += new System.EventHandler(this.TextBoxMain_MouseLeave);
            this.TextBoxMain.MouseHover += new System.EventHandler(this.TextBoxMain_MouseHover);
            this.TextBoxMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBoxMain_MouseMove);
            this.TextBoxMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TextBoxMain_MouseUp);
            // 
            // PanelTextBoxMainPadding
            // 
            this.PanelTextBoxMainPadding.Controls.Add(this.TextBoxMain);
            this.PanelTextBoxMainPadding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTextBoxMainPadding.Location = new System.Drawing.Point(3, 3);
            this.PanelTextBoxMainPadding.Name = "PanelTextBoxMainPadding";
            this.PanelTextBoxMainPadding.Size = new System.Drawing.Size(250, 18);
            this.PanelTextBoxMainPadding.TabIndex = 1;
            // 
            // ObvoDex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelTextBoxMainPadding);
            this.Name = "ObvoDex";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(256, 24);
            this.Load += new System.EventHandler(this.ObvoDex_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ObvoDex_Paint);
            this.PanelTextBoxMainPadding.ResumeLayout(false);
            this.PanelTextBoxMainPadding.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox TextBoxMain;
        private System.Windows.Forms.Panel PanelTextBoxMainPadding;
        private System.Windows.Forms.ToolTip ToolTipMain;
    }
}
