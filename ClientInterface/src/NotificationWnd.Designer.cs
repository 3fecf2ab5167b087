namespace ClientInterface
{
    partial class NotificationWnd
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
            this.components = new System.ComponentModel.Container();
            this.emptyListBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuAck = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ListBox1 = new GalraRo.VstListBoxV01();
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // emptyListBox1
            // 
            this.emptyListBox1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.emptyListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.emptyListBox1.Location = new System.Drawing.Point(357, 314);
            this.emptyListBox1.Name = "emptyListBox1";
            this.emptyListBox1.Size = new System.Drawing.Size(117, 105);
            this.emptyListBox1.TabIndex = 35;
            this.emptyListBox1.TabStop = false;
            this.emptyListBox1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.contextMenuStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAck,
            this.MenuOpen});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 48);
            this.contextMenuStrip1.Tag = "";
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // MenuAck
            // 
            this.MenuAck.Name = "MenuAck";
            this.MenuAck.Size = new System.Drawing.Size(142, 22);
            this.MenuAck.Tag = "BTN_ACK";
            this.MenuAck.Text = "Ack";
            // 
            // MenuOpen
            // 
            this.MenuOpen.Name = "MenuOpen";
            this.MenuOpen.Size = new System.Drawing.Size(142, 22);
            this.MenuOpen.Tag = "LB_OPEN_WITH_CLIENT";
            this.MenuOpen.Text = "Open With Client...";
            // 
            // ListBox1
            // 
            this.ListBox1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ListBox1.CheckBoxMode = false;
            this.ListBox1.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBox1.HotItem = -1;
            this.ListBox1.HotTrack = true;
            this.ListBox1.HotTrackKeepFocus = false;
            this.ListBox1.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListBox1.Location = new System.Drawing.Point(131, 113);
            this.ListBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.PopupMode = false;
            this.ListBox1.RightClickSelectable = true;
            this.ListBox1.SelectedIndex = -1;
            this.ListBox1.Size = new System.Drawing.Size(427, 234);
            this.ListBox1.TabIndex = 36;
            this.ListBox1.RightClick += new GarneNix.SimpleEventHandler(this.ListBox1_RightClick);
            this.ListBox1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListBox1_SelectedIndexChanged);
            // 
            // NotificationWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.emptyListBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationWnd";
            this.Size = new System.Drawing.Size(689, 460);
            this.Load += new System.EventHandler(this.NotificationWnd_Load);
            this.Resize += new System.EventHandler(this.NotificationWnd_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox emptyListBox1;
        private GalraRo.VstListBoxV01 ListBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuAck;
    }
}
