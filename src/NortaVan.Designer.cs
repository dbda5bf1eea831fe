namespace DormeLor
{
    partial class NortaVan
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ButtonMain = new System.Windows.Forms.Button();
            this.ButtonDropdown = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonMain
            // 
            this.ButtonMain.Location = new System.Drawing.Point(0, 0);
            this.ButtonMain.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonMain.Name = "ButtonMain";
            this.ButtonMain.Size = new System.Drawing.Size(119, 23);
            this.ButtonMain.TabIndex = 0;
            this.ButtonMain.Text = "MainButtonText";
            this.ButtonMain.UseVisualStyleBackColor = true;
            this.ButtonMain.Click += new System.EventHandler(this.ButtonMain_Click);
            // 
            // ButtonDropdown
            // 
            this.ButtonDropdown.Location = new System.Drawing.Point(119, 0);
            this.ButtonDropdown.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonDropdown.Name = "ButtonDropdown";
            this.ButtonDropdown.Size = new System.Drawing.Size(31, 23);
            this.ButtonDropdown.TabIndex = 1;
            this.ButtonDropdown.Text = "▼";
            this.ButtonDropdown.UseVisualStyleBackColor = true;
            this.ButtonDropdown.Click += new System.EventHandler(this.ButtonDropdown_Click);
            // 
            // NortaVan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonDropdown);
            this.Controls.Add(this.ButtonMain);
            this.Name = "NortaVan";
            this.Size = new System.Drawing.Size(151, 24);
            this.Load += new System.EventHandler(this.NortaVan_Load);
            this.Resize += new System.EventHandler(this.NortaVan_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ButtonMain;
        private System.Windows.Forms.Button ButtonDropdown;
    }
}
