using System;

namespace ValroZo
{
	public partial class PatternForm
	{
		unsafe public PatternForm()
		{
			InitializeComponent();

			m_bClosing			= false;
			m_bSelectedAccept	= false;
			m_nPatternType		= -1;

			m_pInstalledPath	= (sbyte*)Module1.@new(260u);
			*m_pInstalledPath	= 0;
			m_pPatternList		= (CLinkedList*)Module1.@new((uint)sizeof(CLinkedList));
			for( int i=0; i<sizeof(CLinkedList); ++i )
				*((byte*)m_pPatternList + i) = 0;
			// One scratch entry per pattern type, sized as the element sizes SetOriginalConfig uses.
			m_pProfile			= (stCfgFileProfile*)Module1.@new(336u);
			m_pTourPattern		= (stCfgTourPattern*)Module1.@new(8468u);
			m_pAlarm			= (stCfgAlarmPattern*)Module1.@new(1272u);
			m_pZone				= (stCfgZonePattern*)Module1.@new(276u);
			m_pVideoAdjust		= (stCfgFileVideoAdjustPattern*)Module1.@new(260u);
			m_pMotionZone		= (stCfgFileMotionZonePattern*)Module1.@new(386u);
		}

		/// <summary>
		/// Frees the buffers; each pointer is cleared after it is deleted, so a second call does
		/// nothing.
		/// </summary>
		unsafe protected void Cleanup()
		{
			if( m_pInstalledPath != null )	{ Module1.delete(m_pInstalledPath);	m_pInstalledPath = null; }
			if( m_pPatternList != null )
			{
				ConfigCore.DeallocLinkedList(m_pPatternList);
				Module1.delete(m_pPatternList);
				m_pPatternList = null;
			}
			if( m_pProfile != null )		{ Module1.delete(m_pProfile);		m_pProfile = null; }
			if( m_pTourPattern != null )	{ Module1.delete(m_pTourPattern);	m_pTourPattern = null; }
			if( m_pAlarm != null )			{ Module1.delete(m_pAlarm);			m_pAlarm = null; }
			if( m_pZone != null )			{ Module1.delete(m_pZone);			m_pZone = null; }
			if( m_pVideoAdjust != null )	{ Module1.delete(m_pVideoAdjust);	m_pVideoAdjust = null; }
			if( m_pMotionZone != null )		{ Module1.delete(m_pMotionZone);	m_pMotionZone = null; }
		}

		/// <summary>
		/// A pattern added in the dialog gets a new, zeroed entry of this type's struct under the
		/// given name, at the end of the working list, in step with the dialog's rows.
		/// </summary>
		unsafe private void patternDlg1_PatternAdded(object sender, GarneNix.StringEventArgs e)
		{
			sbyte* pEntry;
			switch( m_nPatternType )
			{
			case 0:			pEntry = (sbyte*)m_pProfile;		break;
			case 1:			pEntry = (sbyte*)m_pTourPattern;	break;
			case 2:			pEntry = (sbyte*)m_pAlarm;			break;
			case 3:
			case 4:
			case 5:			pEntry = (sbyte*)m_pZone;			break;
			case 6:			pEntry = (sbyte*)m_pVideoAdjust;	break;
			case 7:			pEntry = (sbyte*)m_pMotionZone;		break;
			default:		return;
			}
			for( int i=0; i<m_pPatternList->ElementSize; ++i )
				pEntry[i] = 0;
			IntPtr hName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(e.oString);
			Module1.strcpy_s(pEntry, 256, (sbyte*)hName.ToPointer());
			System.Runtime.InteropServices.Marshal.FreeHGlobal(hName);
			ConfigCore.CreateListEntry(m_pPatternList, pEntry);
		}
	}
}
