namespace GalraRo
{
    partial class PlayerButtons
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerButtons));
            this.BtnFfwd2 = new GalraRo.VstButtonV02();
            this.BtnPause2 = new GalraRo.VstButtonV02();
            this.BtnPlay2 = new GalraRo.VstButtonV02();
            this.BtnSkip2 = new GalraRo.VstButtonV02();
            this.BtnRew2 = new GalraRo.VstButtonV02();
            this.BtnReplay2 = new GalraRo.VstButtonV02();
            this.SuspendLayout();
            // 
            // BtnFfwd2
            // 
            this.BtnFfwd2.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnFfwd2.CustomInt1 = 0;
            this.BtnFfwd2.CustomInt2 = 0;
            this.BtnFfwd2.CustomInt3 = 0;
            this.BtnFfwd2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFfwd2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnFfwd2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnFfwd2.Icon")));
            this.BtnFfwd2.Location = new System.Drawing.Point(200, 3);
            this.BtnFfwd2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnFfwd2.Name = "BtnFfwd2";
            this.BtnFfwd2.Size = new System.Drawing.Size(44, 38);
            this.BtnFfwd2.TabIndex = 12;
            this.BtnFfwd2.Text = "dorrezoButtonV023";
            this.BtnFfwd2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnFfwd2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnFfwd2_ButtonClick);
            // 
            // BtnPause2
            // 
            this.BtnPause2.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPause2.CustomInt1 = 0;
            this.BtnPause2.CustomInt2 = 0;
            this.BtnPause2.CustomInt3 = 0;
            this.BtnPause2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPause2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPause2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPause2.Icon")));
            this.BtnPause2.Location = new System.Drawing.Point(151, 3);
            this.BtnPause2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPause2.Name = "BtnPause2";
            this.BtnPause2.Size = new System.Drawing.Size(44, 38);
            this.BtnPause2.TabIndex = 11;
            this.BtnPause2.Text = "dorrezoButtonV023";
            this.BtnPause2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPause2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPause2_ButtonClick);
            // 
            // BtnPlay2
            // 
            this.BtnPlay2.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPlay2.CustomInt1 = 0;
            this.BtnPlay2.CustomInt2 = 0;
            this.BtnPlay2.CustomInt3 = 0;
            this.BtnPlay2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPlay2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPlay2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPlay2.Icon")));
            this.BtnPlay2.Location = new System.Drawing.Point(102, 3);
            this.BtnPlay2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPlay2.Name = "BtnPlay2";
            this.BtnPlay2.Size = new System.Drawing.Size(44, 38);
            this.BtnPlay2.TabIndex = 10;
            this.BtnPlay2.Text = "dorrezoButtonV022";
            this.BtnPlay2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPlay2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPlay2_ButtonClick);
            // 
            // BtnSkip2
            // 
            this.BtnSkip2.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnSkip2.CustomInt1 = 0;
            this.BtnSkip2.CustomInt2 = 0;
            this.BtnSkip2.CustomInt3 = 0;
            this.BtnSkip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSkip2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnSkip2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSkip2.Icon")));
            this.BtnSkip2.Location = new System.Drawing.Point(249, 3);
            this.BtnSkip2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnSkip2.Name = "BtnSkip2";
            this.BtnSkip2.Size = new System.Drawing.Size(44, 38);
            this.BtnSkip2.TabIndex = 9;
            this.BtnSkip2.Text = "dorrezoButtonV022";
            this.BtnSkip2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSkip2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSkip2_ButtonClick);
            // 
            // BtnRew2
            // 
            this.BtnRew2.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnRew2.CustomInt1 = 0;
            this.BtnRew2.CustomInt2 = 0;
            this.BtnRew2.CustomInt3 = 0;
            this.BtnRew2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnRew2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnRew2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnRew2.Icon")));
            this.BtnRew2.Location = new System.Drawing.Point(53, 3);
            this.BtnRew2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnRew2.Name = "BtnRew2";
            this.BtnRew2.Size = new System.Drawing.Size(44, 38);
            this.BtnRew2.TabIndex = 8;
            this.BtnRew2.Text = "dorrezoButtonV022";
            this.BtnRew2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnRew2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnRew2_ButtonClick);
            // 
            // BtnReplay2
            // 
            this.BtnReplay2.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnReplay2.CustomInt1 = 0;
            this.BtnReplay2.CustomInt2 = 0;
            this.BtnReplay2.CustomInt3 = 0;
            this.BtnReplay2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnReplay2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnReplay2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnReplay2.Icon")));
            this.BtnReplay2.Location = new System.Drawing.Point(4, 3);
            this.BtnReplay2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnReplay2.Name = "BtnReplay2";
            this.BtnReplay2.Size = new System.Drawing.Size(44, 38);
            this.BtnReplay2.TabIndex = 7;
            this.BtnReplay2.Text = "dorrezoButtonV022";
            this.BtnReplay2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnReplay2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnReplay2_ButtonClick);
            // 
            // PlayerButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.BtnFfwd2);
            this.Controls.Add(this.BtnPause2);
            this.Controls.Add(this.BtnPlay2);
            this.Controls.Add(this.BtnSkip2);
            this.Controls.Add(this.BtnRew2);
            this.Controls.Add(this.BtnReplay2);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlayerButtons";
            this.Size = new System.Drawing.Size(662, 219);
            this.Load += new System.EventHandler(this.PlayerButtons_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstButtonV02 BtnReplay2;
        private GalraRo.VstButtonV02 BtnRew2;
        private GalraRo.VstButtonV02 BtnSkip2;
        private GalraRo.VstButtonV02 BtnPlay2;
        private GalraRo.VstButtonV02 BtnPause2;
        private GalraRo.VstButtonV02 BtnFfwd2;
    }
}
