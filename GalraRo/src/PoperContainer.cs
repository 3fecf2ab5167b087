using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Pop-up window holding one control (the drop-down list of VstComboBoxV02, the calendar of
	/// VstDateTimePickerV01). Show drops it below its owner; a click outside closes it.
	/// </summary>
	public class PoperContainer : ToolStripDropDown
	{
		public event EventHandler PopupClosed;
		protected virtual void OnPopupClosed( EventArgs e )
		{
			if( PopupClosed != null )
				PopupClosed( this, e );
		}

		private Control m_oContent = null;
		private ToolStripControlHost m_oHost = null;
		/// <summary>
		/// Environment.TickCount of the last close; the owners ignore a press within 100 ms of it.
		/// </summary>
		private long m_lLastCloseTime = 0;

		public PoperContainer( Control oContent )
		{
			m_oContent = oContent;
			m_oHost = new ToolStripControlHost( oContent );
			m_oHost.Margin = Padding.Empty;
			m_oHost.Padding = Padding.Empty;
			m_oHost.AutoSize = false;
			// Mono's host disposes its control from the finalizer thread, which fails there; the
			// content is disposed with its owner instead.
			GC.SuppressFinalize( m_oHost );
			this.Padding = Padding.Empty;
			this.AutoSize = false;
			this.DropShadowEnabled = false;
			this.Items.Add( m_oHost );
		}

		public void Show( Control oOwner )
		{
			// The pop-up takes the content's current size, so the owner can size it before each
			// show.
			m_oHost.Size = m_oContent.Size;
			this.Size = m_oContent.Size;
			Show( oOwner, new Point( 0, oOwner.Height ) );
		}

		public long GetLastCloseTime()
		{
			return m_lLastCloseTime;
		}

		protected override void OnClosed( ToolStripDropDownClosedEventArgs e )
		{
			m_lLastCloseTime = Environment.TickCount;
			base.OnClosed( e );
			OnPopupClosed( EventArgs.Empty );
		}
	}
}
