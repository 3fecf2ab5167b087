/*
 * Runs a modal dialog that edits one list of named configuration entries. The list is held in an
 * unmanaged linked list, and m_nPatternType picks the entry struct, element size, captions and
 * messages used for it. The caller calls SetInstalledPath and SetOriginalConfig before showing the
 * form. On load, LoadOemSkin reads captions from Pattern.ini, and FillActiveX then puts one row
 * per entry name into the embedded PatternDlg. Deletes and reorders reach the working list at once
 * through dialog events. Accept validates the list, copies the edited names back by index and
 * closes. The caller then reads bSelectedAccept and GetModifiedConfig.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ValroZo
{
	/// <summary>
	/// Summary description for PatternForm.
	/// </summary>
	public partial class PatternForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Embedded list editor. Its Accept, Cancel, PatternAdded, SwitchOrder and PatternDeleted
		/// events are wired in InitializeComponent, and this form reads and updates it by row
		/// position.
		/// </summary>
		private DialogInterface.PatternDlg patternDlg1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// NUL-terminated installation path. SetInstalledPath writes up to 260 bytes into it, and
		/// LoadOemSkin reads it to find the Captions folder and to skin the embedded dialog.
		/// </summary>
		protected unsafe sbyte*	m_pInstalledPath;
		/// <summary>
		/// Set by the first FormClosing pass, so the Close posted there is let through instead of
		/// being cancelled again. It is never cleared.
		/// </summary>
		protected bool 	m_bClosing;
	    /// <summary>
	    /// True only after Accept passed validation and the names were written back. Load and every
	    /// cancel path set it to false.
	    /// </summary>
	    protected bool	m_bSelectedAccept;
		/// <summary>
		/// Going by the captions each case uses: 0 profile, 1 tour, 2 alarm, 3 mask, 4 detection, 5
		/// transition, 6 video adjustment, 7 motion zone. Any other value matches no case, so no
		/// entries are added, the dialog stays empty and bValidate returns true.
		/// </summary>
		protected int	m_nPatternType;

		/// <summary>
		/// Title and body pairs that bValidate shows when Accept is pressed with an empty list, one
		/// pair per pattern type, loaded from the MESSAGES section.
		/// </summary>
		protected string m_sMsgEmptyProfile1;
		protected string m_sMsgEmptyProfile2;
		protected string m_sMsgEmptyTour1;
		protected string m_sMsgEmptyTour2;
		protected string m_sMsgEmptyAlarm1;
		protected string m_sMsgEmptyAlarm2;
		protected string m_sMsgEmptyMask1;
		protected string m_sMsgEmptyMask2;
		protected string m_sMsgEmptyDetection1;
		protected string m_sMsgEmptyDetection2;
		protected string m_sMsgEmptyTransition1;
		protected string m_sMsgEmptyTransition2;
		protected string m_sMsgEmptyVideoAdjust1;
		protected string m_sMsgEmptyVideoAdjust2;
		protected string m_sMsgEmptyMotion1;
		protected string m_sMsgEmptyMotion2;

		/// <summary>
		/// Title and body pairs handed to SetListLimit for the 16-entry limit. The English texts
		/// also say 16, so changing the number in FillActiveX means changing these texts and the
		/// INI entries too.
		/// </summary>
		protected string m_sMsgFullProfile1;
		protected string m_sMsgFullProfile2;
		protected string m_sMsgFullTour1;
		protected string m_sMsgFullTour2;
		protected string m_sMsgFullAlarm1;
		protected string m_sMsgFullAlarm2;
		protected string m_sMsgFullMask1;
		protected string m_sMsgFullMask2;
		protected string m_sMsgFullDetection1;
		protected string m_sMsgFullDetection2;
		protected string m_sMsgFullTransition1;
		protected string m_sMsgFullTransition2;
		protected string m_sMsgFullVideoAdjust1;
		protected string m_sMsgFullVideoAdjust2;
		protected string m_sMsgFullMotion1;
		protected string m_sMsgFullMotion2;

		/// <summary>
		/// Per-type description, new-entry and name-column texts, passed to the dialog through
		/// SetStrings in FillActiveX.
		/// </summary>
		protected string m_sLabelDescProfile;
		protected string m_sLabelNewProfile;
		protected string m_sLabelNameProfile;
		protected string m_sLabelDescTour;
		protected string m_sLabelNewTour;
		protected string m_sLabelNameTour;
		protected string m_sLabelDescAlarm;
		protected string m_sLabelNewAlarm;
		protected string m_sLabelNameAlarm;
		protected string m_sLabelDescMask;
		protected string m_sLabelNewMask;
		protected string m_sLabelNameMask;
		protected string m_sLabelDescDetection;
		protected string m_sLabelNewDetection;
		protected string m_sLabelNameDetection;
		protected string m_sLabelDescTransition;
		protected string m_sLabelNewTransition;
		protected string m_sLabelNameTransition;
		protected string m_sLabelDescVideoAdjust;
		protected string m_sLabelNewVideoAdjust;
		protected string m_sLabelNameVideoAdjust;
		protected string m_sLabelDescMotion;
		protected string m_sLabelNewMotion;
		protected string m_sLabelNameMotion;

		/// <summary>
		/// Working list that this form edits and GetModifiedConfig returns. Deletes and reorders
		/// are applied to it immediately, so its order must stay in step with the dialog rows.
		/// </summary>
		protected unsafe CLinkedList*				m_pPatternList;
		/// <summary>
		/// Scratch entry buffers, one per struct kind. The one matching m_nPatternType is filled by
		/// ConfigCore.bGetEntryAt, and types 3, 4 and 5 all share m_pZone.
		/// </summary>
		protected unsafe stCfgFileProfile*			m_pProfile;
		protected unsafe stCfgAlarmPattern*			m_pAlarm;
		protected unsafe stCfgTourPattern*			m_pTourPattern;
		protected unsafe stCfgZonePattern*			m_pZone;
		protected unsafe stCfgFileVideoAdjustPattern*	m_pVideoAdjust;
		protected unsafe stCfgFileMotionZonePattern*	m_pMotionZone;

		/// <summary>
		/// Must run before the form loads, because LoadOemSkin reads m_pInstalledPath. strcpy_s is
		/// bounded to 260 bytes of the destination.
		/// </summary>
		unsafe public void SetInstalledPath(sbyte* pPath)
		{
			Module1.strcpy_s(m_pInstalledPath, 260, pPath);
		}
			
		/// <summary>
		/// Rebuilds the working list from the caller's list. The old list is handed to
		/// DeallocLinkedList, ElementSize is set for the type, and each source entry that
		/// bGetEntryAt reads into the type's scratch buffer is appended with CreateListEntry in
		/// source order. An entry whose read fails is skipped, so the result can be shorter than
		/// the source. Call this before showing the form, because the Load handler builds the
		/// dialog from the result.
		/// </summary>
		unsafe public void SetOriginalConfig(CLinkedList* pPatternList, int nPatternType)
		{
			// Stored before the switch because FillActiveX, bValidate and RefreshFromActiveX later
			// branch on the same value.
			m_nPatternType	= nPatternType;
            // Runs before ElementSize is reassigned, so DeallocLinkedList still sees the list with
            // the size of its previous entries.
            ConfigCore.DeallocLinkedList(m_pPatternList);
			switch( m_nPatternType )
			{
			case 0:
				// Each case sets ElementSize before its first CreateListEntry, using the number
				// for the struct that the same case reads.
				m_pPatternList->ElementSize	= 336;
				// nCount is declared in this section but reused in the later ones, because all
				// sections of a switch share one scope. Each case assigns it before use.
				int nCount					= pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(pPatternList, i, m_pProfile) )
					{
						ConfigCore.CreateListEntry(m_pPatternList, m_pProfile);
					}
				}
				break;
			case 1:
				m_pPatternList->ElementSize	= 8468;
				nCount						= pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(pPatternList, i, m_pTourPattern) )
					{
						ConfigCore.CreateListEntry(m_pPatternList, m_pTourPattern);
					}
				}
				break;
			case 2:
				m_pPatternList->ElementSize	= 1272;
				nCount						= pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(pPatternList, i, m_pAlarm) )
					{
						ConfigCore.CreateListEntry(m_pPatternList, m_pAlarm);
					}
				}
				break;
			// Mask, detection and transition patterns share the zone struct and element size. Only
			// their captions and messages differ in FillActiveX and bValidate.
			case 3:
			case 4:
			case 5:
				m_pPatternList->ElementSize	= 276;
				nCount						= pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(pPatternList, i, m_pZone) )
					{
						ConfigCore.CreateListEntry(m_pPatternList, m_pZone);
					}
				}
				break;
			case 6:
				m_pPatternList->ElementSize	= 260;
				nCount						= pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(pPatternList, i, m_pVideoAdjust) )
					{
						ConfigCore.CreateListEntry(m_pPatternList, m_pVideoAdjust);
					}
				}
				break;
            case 7:
				m_pPatternList->ElementSize	= 386;
				nCount						= pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(pPatternList, i, m_pMotionZone) )
					{
						ConfigCore.CreateListEntry(m_pPatternList, m_pMotionZone);
					}
				}
                break;
			}
		}

		/// <summary>
		/// Hands out the form's own list pointer, not a copy. After a cancel it still holds the
		/// deletes and reorders made before cancelling, so check bSelectedAccept before using it.
		/// </summary>
		unsafe public void GetModifiedConfig(CLinkedList** pPatternList)
		{
			*pPatternList	= m_pPatternList;
		}

		/// <summary>
		/// False after Cancel, access loss or connection loss, and after any close that did not
		/// pass through a successful Accept, since Load resets it.
		/// </summary>
		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}

		/// <summary>
		/// When disposing is true, Cleanup runs and then the designer components are disposed. When
		/// it is false, only Cleanup runs. Each path calls base.Dispose in a finally, so the base
		/// form is still disposed if Cleanup throws.
		/// </summary>
		unsafe protected override void Dispose( bool b )
		{
			if( b )
			{
				try
				{
					Destructor_d1();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				try
				{
					Destructor_d0();
				}
				finally
				{
					base.Dispose( false );
				}
			}
		}

		/// <summary>
		/// Managed-dispose path: Cleanup first, then the designer container if one was created.
		/// </summary>
		unsafe void Destructor_d1()
		{
			Cleanup();

			if( components != null )
				components.Dispose();
		}

		/// <summary>
		/// Finalizer path: only Cleanup, because managed components must not be touched there.
		/// </summary>
		unsafe void Destructor_d0()
		{
			Cleanup();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		unsafe private void InitializeComponent()
		{
			this.patternDlg1 = new DialogInterface.PatternDlg();
			this.SuspendLayout();
			// 
			// patternDlg1
			// 
			this.patternDlg1.Font	= new System.Drawing.Font( "Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.patternDlg1.Location = new System.Drawing.Point(12, 12);
			this.patternDlg1.Name = "patternDlg1";
			this.patternDlg1.Size = new System.Drawing.Size(424, 334);
			this.patternDlg1.TabIndex = 0;
			this.patternDlg1.ButtonAccept += new System.EventHandler(this.patternDlg1_ButtonAccept);
			this.patternDlg1.PatternAdded += new GarneNix.StringEventHandler(this.patternDlg1_PatternAdded);
			this.patternDlg1.ButtonCancel += new System.EventHandler(this.patternDlg1_ButtonCancel);
			this.patternDlg1.SwitchOrder += new GarneNix.SimpleEventHandler(this.patternDlg1_SwitchOrder);
			this.patternDlg1.PatternDeleted += new GarneNix.SimpleEventHandler(this.patternDlg1_PatternDeleted);
			// 
			// PatternForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ClientSize = new System.Drawing.Size(441, 348);
			this.Controls.Add(this.patternDlg1);
			this.Font = new System.Drawing.Font( "Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.FormBorderStyle	= System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox		= false;
			this.MinimizeBox		= false;
			this.Name				= "PatternForm";
			this.ShowInTaskbar		= false;
			this.StartPosition		= System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text				= "PatternForm";
			this.Load				+= new System.EventHandler(this.PatternForm_Load);
			this.FormClosing		+= new System.Windows.Forms.FormClosingEventHandler(this.PatternForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared by the Cancel button and both loss handlers. The flag is cleared before Close, so
		/// the caller sees false even though the close itself is deferred by FormClosing.
		/// </summary>
		protected void ButtonCancelInternal()
		{
			m_bSelectedAccept	= false;
			Close();
		}
		/// <summary>
		/// Fills the window title and every caption and message field from Pattern.ini in the
		/// Captions folder under the installed path. Each call names a LABELS or MESSAGES key and
		/// gives an English text beside it. Must run before FillActiveX, which passes these strings
		/// to the dialog.
		/// </summary>
		unsafe protected void LoadOemSkin()
		{
			string sStrtablePath	= null;
			string sCaptionPath		= null;

			// The installed path is read as a NUL-terminated byte string, and "\\Captions" is
			// appended with no separator check. A stored path ending in a backslash therefore
			// gives a doubled one.
			sStrtablePath	= new string(m_pInstalledPath) + "\\Captions";
			UnmanagedInterop.GetLabel(ref sCaptionPath, "LABELS", "LB_WINDOW_TITLE", "Configuration", sStrtablePath, "Pattern.ini");
			this.Text		= sCaptionPath;

			// Labels.
			UnmanagedInterop.GetLabel(ref m_sLabelDescProfile,				"LABELS", "LB_DESC_PROFILE",			"This list defines the number of profiles that you need.",			sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewProfile,				"LABELS", "LB_NEW_PROFILE",				"New Profile",											sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameProfile,				"LABELS", "LB_NAME_PROFILE",			"Profile Name",										sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescTour,					"LABELS", "LB_DESC_TOUR",				"This list defines the number of tour pattern that you need.",		sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewTour,					"LABELS", "LB_NEW_TOUR",				"New Tour Pattern",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameTour,					"LABELS", "LB_NAME_TOUR",				"Tour Pattern Name",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescAlarm,				"LABELS", "LB_DESC_ALARM",				"This list defines the number of alarm pattern that you need.",		sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewAlarm,					"LABELS", "LB_NEW_ALARM",				"New Alarm Pattern",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameAlarm,				"LABELS", "LB_NAME_ALARM",				"Alarm Pattern Name",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescMask,					"LABELS", "LB_DESC_MASK",				"This list defines the number of masking zones that you need.",		sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewMask,					"LABELS", "LB_NEW_MASK",				"New Masking Pattern",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameMask,					"LABELS", "LB_NAME_MASK",				"Masking Pattern Name",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescDetection,			"LABELS", "LB_DESC_DETECTION",			"This list defines the number of detection zones that you need.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewDetection,				"LABELS", "LB_NEW_DETECTION",			"New Detection Pattern",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameDetection,			"LABELS", "LB_NAME_DETECTION",			"Detection Pattern Name",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescTransition,			"LABELS", "LB_DESC_TRANSITION",			"This list defines the number of transition zones that you need.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewTransition,			"LABELS", "LB_NEW_TRANSITION",			"New Transition Pattern",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameTransition,			"LABELS", "LB_NAME_TRANSITION",			"Transition Pattern Name",							sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescVideoAdjust,			"LABELS", "LB_DESC_VIDEO_ADJUST",		"This list defines the number of video adjustment pattern that you need.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewVideoAdjust,			"LABELS", "LB_NEW_VIDEO_ADJUST",		"New Video Adjustment",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameVideoAdjust,			"LABELS", "LB_NAME_VIDEO_ADJUST",		"Video Adjustment Name",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelDescMotion,				"LABELS", "LB_DESC_MOTION",				"This list defines the number of motion zones pattern that you need.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNewMotion,				"LABELS", "LB_NEW_MOTION",				"New Motion Pattern",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sLabelNameMotion,				"LABELS", "LB_NAME_MOTION",				"Motion Pattern Name",								sStrtablePath, "Pattern.ini");

			// Messages.
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyProfile1,				"MESSAGES", "MSG_EMPTY_PROFILE1",		"Invalid Profile List",												sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyProfile2,				"MESSAGES", "MSG_EMPTY_PROFILE2",		"You must define at least 1 profile in the list. Please add a profile.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyTour1,					"MESSAGES", "MSG_EMPTY_TOUR1",			"Invalid Tour List",													sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyTour2,					"MESSAGES", "MSG_EMPTY_TOUR2",			"You must define at least 1 tour pattern in the list. Please add a new tour.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyAlarm1,				"MESSAGES", "MSG_EMPTY_ALARM1",			"Invalid Alarm List",												sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyAlarm2,				"MESSAGES", "MSG_EMPTY_ALARM2",			"You must define at least 1 alarm pattern in the list. Please add a new pattern.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyMask1,					"MESSAGES", "MSG_EMPTY_MASK1",			"Invalid Detection Mask List",										sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyMask2,					"MESSAGES", "MSG_EMPTY_MASK2",			"You must define at least 1 detection mask in the list. Please add a new mask.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyDetection1,			"MESSAGES", "MSG_EMPTY_DETECTION1",		"Invalid Detection Zone List",										sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyDetection2,			"MESSAGES", "MSG_EMPTY_DETECTION2",		"You must define at least 1 detection zone in the list. Please add a new zone.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyTransition1,			"MESSAGES", "MSG_EMPTY_TRANSITION1",	"Invalid Transition Zone List",										sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyTransition2,			"MESSAGES", "MSG_EMPTY_TRANSITION2",	"You must define at least 1 transition zone in the list. Please add a new zone.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyVideoAdjust1,			"MESSAGES", "MSG_EMPTY_VIDEO_ADJUST1",	"Invalid Video Adjustment Pattern List",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyVideoAdjust2,			"MESSAGES", "MSG_EMPTY_VIDEO_ADJUST2",	"You must define at least 1 video adjustment pattern in the list. Please add a new video adjustment.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyMotion1,				"MESSAGES", "MSG_EMPTY_MOTION1",		"Invalid Motion Zone Pattern List",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgEmptyMotion2,				"MESSAGES", "MSG_EMPTY_MOTION2",		"You must define at least 1 motion zone pattern in the list. Please add a new pattern.",	sStrtablePath, "Pattern.ini");

			UnmanagedInterop.GetLabel(ref m_sMsgFullProfile1,				"MESSAGES", "MSG_FULL_PROFILE1",		"Profile List Full",									sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullProfile2,				"MESSAGES", "MSG_FULL_PROFILE2",		"You cannot add more than 16 profiles.",				sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullTour1,					"MESSAGES", "MSG_FULL_TOUR1",			"Tour Pattern List Full",								sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullTour2,					"MESSAGES", "MSG_FULL_TOUR2",			"You cannot add more than 16 tour patterns.",			sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullAlarm1,					"MESSAGES", "MSG_FULL_ALARM1",			"Alarm Pattern List Full",							sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullAlarm2,					"MESSAGES", "MSG_FULL_ALARM2",			"You cannot add more than 16 alarm patterns.",			sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullMask1,					"MESSAGES", "MSG_FULL_MASK1",			"Masking Pattern List Full",							sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullMask2,					"MESSAGES", "MSG_FULL_MASK2",			"You cannot add more than 16 masking patterns.",		sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullDetection1,				"MESSAGES", "MSG_FULL_DETECTION1",		"Detection Pattern List Full",							sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullDetection2,				"MESSAGES", "MSG_FULL_DETECTION2",		"You cannot add more than 16 detection patterns.",		sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullTransition1,			"MESSAGES", "MSG_FULL_TRANSITION1",		"Transition Pattern List Full",						sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullTransition2,			"MESSAGES", "MSG_FULL_TRANSITION2",		"You cannot add more than 16 transition patterns.",	sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullVideoAdjust1,			"MESSAGES", "MSG_FULL_VIDEO_ADJUST1",	"Video Adjustment Pattern List Full",					sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullVideoAdjust2,			"MESSAGES", "MSG_FULL_VIDEO_ADJUST2",	"You cannot add more than 16 video adjustment patterns.",				sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullMotion1,				"MESSAGES", "MSG_FULL_MOTION1",			"Motion Zone Pattern List Full",						sStrtablePath, "Pattern.ini");
			UnmanagedInterop.GetLabel(ref m_sMsgFullMotion2,				"MESSAGES", "MSG_FULL_MOTION2",			"You cannot add more than 16 motion patterns.",		sStrtablePath, "Pattern.ini");

			// The embedded dialog gets the installed path itself, not the Captions folder.
			patternDlg1.LoadOemSkin(new string(m_pInstalledPath));
		}

		/// <summary>
		/// Writes the dialog's current names back into the working list. For each index i, the
		/// entry is read into the type's scratch buffer and the dialog's name for row i is fetched.
		/// Only when both succeed is acName overwritten and the buffer passed to UpdateEntryAt at
		/// the same i. Row i must be entry i, which the delete and reorder handlers keep true. Only
		/// names change here; every other field of an entry stays as read.
		/// </summary>
		unsafe protected void RefreshFromActiveX()
		{
			// The count comes from the working list, not the dialog. With 3 entries, indexes 0 to
			// 2 are visited whatever the dialog holds.
			int				nCount		= m_pPatternList->Count;
			string			sPatternName= "";

			switch( m_nPatternType )
			{
			case 0:
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pProfile) )
					{
						if( patternDlg1.GetPatternName(i, ref sPatternName) )
						{
							// StringToHGlobalAnsi puts an ANSI copy of the name in unmanaged
							// memory, so strcpy_s can take it as an sbyte pointer.
							IntPtr pPatternName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sPatternName);
			                sbyte* pFound = (sbyte*)pPatternName.ToPointer();
			                // The name is cleared first, so a null pointer leaves an empty name
			                // rather than the previous one.
			                m_pProfile->acName[0] = 0;
                            if (pFound != null)
                            {
				                // strcpy_s is bounded to 256 bytes of acName.
				                Module1.strcpy_s(m_pProfile->acName, 256, pFound);
							}
							// The edited scratch buffer is passed back at the same index i it was
							// read from.
							ConfigCore.UpdateEntryAt(m_pPatternList, i, m_pProfile);
						}
					}
				}
				break;
			case 1:
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pTourPattern) )
					{
						if( patternDlg1.GetPatternName(i, ref sPatternName) )
						{
							IntPtr pPatternName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sPatternName);
			                sbyte* pFound = (sbyte*)pPatternName.ToPointer();

			                m_pTourPattern->acName[0] = 0;
                            if( pFound != null )
                            {
							    Module1.strcpy_s(m_pTourPattern->acName, 256, pFound);
							}
							ConfigCore.UpdateEntryAt(m_pPatternList, i, m_pTourPattern);
						}
					}
				}
				break;
			case 2:
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pAlarm) )
					{
						if( patternDlg1.GetPatternName(i, ref sPatternName) )
						{
							IntPtr pPatternName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sPatternName);
			                sbyte* pFound = (sbyte*)pPatternName.ToPointer();

							m_pAlarm->acName[0]	= 0;
                            if (pFound != null)
                            {
							    Module1.strcpy_s(m_pAlarm->acName, 256, pFound);
                            } 
							ConfigCore.UpdateEntryAt(m_pPatternList, i, m_pAlarm);
						}
					}
				}
				break;
			// Mask, detection and transition entries all use the zone struct here, so one loop
			// serves the three types.
			case 3:
			case 4:
			case 5:
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pZone) )
					{
						if( patternDlg1.GetPatternName(i, ref sPatternName) )
						{
							IntPtr pPatternName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sPatternName);
			                sbyte* pFound = (sbyte*)pPatternName.ToPointer();

							m_pZone->acName[0]	= 0;
                            if (pFound != null)
                            {
							    Module1.strcpy_s(m_pZone->acName, 256, pFound);
							}
							ConfigCore.UpdateEntryAt(m_pPatternList, i, m_pZone);
						}
					}
				}
				break;
			case 6:
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pVideoAdjust) )
					{
						if( patternDlg1.GetPatternName(i, ref sPatternName) )
						{
							IntPtr pPatternName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sPatternName);
			                sbyte* pFound = (sbyte*)pPatternName.ToPointer();

							m_pVideoAdjust->acName[0]	= 0;
                            if( pFound != null )
                            {
							    Module1.strcpy_s(m_pVideoAdjust->acName, 256, pFound);
							}
							ConfigCore.UpdateEntryAt(m_pPatternList, i, m_pVideoAdjust);
						}
					}
				}
				break;
			case 7:
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pMotionZone) )
					{
						if( patternDlg1.GetPatternName(i, ref sPatternName) )
						{
							IntPtr pPatternName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sPatternName);
			                sbyte* pFound = (sbyte*)pPatternName.ToPointer();

							m_pMotionZone->acName[0]	= 0;
                            if (pFound != null)
                            {
							    Module1.strcpy_s(m_pMotionZone->acName, 256, pFound);
							}
							ConfigCore.UpdateEntryAt(m_pPatternList, i, m_pMotionZone);
						}
					}
				}
                break;
			}
		}

		/// <summary>
		/// Resets the dialog and loads it for the current type: captions through SetStrings, the
		/// 16-row limit with its messages, then one row per entry that bGetEntryAt can read, in
		/// list order. Types 3, 4 and 5 read the same zone struct but pass different captions and
		/// limit messages.
		/// </summary>
		unsafe protected void FillActiveX()
		{
			// Cleared first, so calling this again does not append a second copy of the rows.
			patternDlg1.ClearPatternList();
			switch( m_nPatternType )
			{
			case 0:
				patternDlg1.SetStrings(m_sLabelDescProfile, m_sLabelNewProfile, m_sLabelNameProfile);
				// The limit of 16 is written separately in each case. Keep it equal to the number
				// in the matching "full" message.
				patternDlg1.SetListLimit(16, m_sMsgFullProfile1, m_sMsgFullProfile2);
				int nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pProfile) )
					{
						// acName is read up to its first NUL byte.
						patternDlg1.AddPattern(new string(m_pProfile->acName));
					}
				}
				break;
			case 1:
				patternDlg1.SetStrings(m_sLabelDescTour, m_sLabelNewTour, m_sLabelNameTour);
				patternDlg1.SetListLimit(16, m_sMsgFullTour1, m_sMsgFullTour2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pTourPattern) )
					{
						patternDlg1.AddPattern(new string(m_pTourPattern->acName));
					}
				}
				break;
			case 2:
				patternDlg1.SetStrings(m_sLabelDescAlarm, m_sLabelNewAlarm, m_sLabelNameAlarm);
				patternDlg1.SetListLimit(16, m_sMsgFullAlarm1, m_sMsgFullAlarm2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pAlarm) )
					{
						patternDlg1.AddPattern(new string(m_pAlarm->acName));
					}
				}
				break;
			case 3:
				patternDlg1.SetStrings(m_sLabelDescMask, m_sLabelNewMask, m_sLabelNameMask);
				patternDlg1.SetListLimit(16, m_sMsgFullMask1, m_sMsgFullMask2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pZone) )
					{
						patternDlg1.AddPattern(new string(m_pZone->acName));
					}
				}
				break;
			case 4:
				patternDlg1.SetStrings(m_sLabelDescDetection, m_sLabelNewDetection, m_sLabelNameDetection);
				patternDlg1.SetListLimit(16, m_sMsgFullDetection1, m_sMsgFullDetection2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pZone) )
					{
						patternDlg1.AddPattern(new string(m_pZone->acName));
					}
				}
				break;
			case 5:
				patternDlg1.SetStrings(m_sLabelDescTransition, m_sLabelNewTransition, m_sLabelNameTransition);
				patternDlg1.SetListLimit(16, m_sMsgFullTransition1, m_sMsgFullTransition2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pZone) )
					{
						patternDlg1.AddPattern(new string(m_pZone->acName));
					}
				}
				break;
			case 6:
				patternDlg1.SetStrings(m_sLabelDescVideoAdjust, m_sLabelNewVideoAdjust, m_sLabelNameVideoAdjust);
				patternDlg1.SetListLimit(16, m_sMsgFullVideoAdjust1, m_sMsgFullVideoAdjust2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pVideoAdjust) )
					{
						patternDlg1.AddPattern(new string(m_pVideoAdjust->acName));
					}
				}
				break;
			case 7:
				patternDlg1.SetStrings(m_sLabelDescMotion, m_sLabelNewMotion, m_sLabelNameMotion);
				patternDlg1.SetListLimit(16, m_sMsgFullMotion1, m_sMsgFullMotion2);
				nCount	= m_pPatternList->Count;
				for( int i=0; i<nCount; ++i )
				{
					if( ConfigCore.bGetEntryAt(m_pPatternList, i, m_pMotionZone) )
					{
						patternDlg1.AddPattern(new string(m_pMotionZone->acName));
					}
				}
				break;
			}
		}

		/// <summary>
		/// Both loss handlers ignore their parameters, cancel the dialog as the Cancel button does,
		/// and return 0.
		/// </summary>
		protected int OnAccessLost(uint WParam, int LParam)
		{
			ButtonCancelInternal();
			return 0;
		}

		protected int OnConnectionLost(uint WParam, int LParam)
		{
			ButtonCancelInternal();
			return 0;
		}

		/// <summary>
		/// Only checks that the dialog has at least one row. The count comes from the dialog, not
		/// from the working list. On failure the type's empty-list message is shown and false is
		/// returned, so Accept leaves the form open. Types outside 0 to 7 always pass.
		/// </summary>
		protected bool bValidate()
		{
			switch( m_nPatternType )
			{
			case 0:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyProfile1, m_sMsgEmptyProfile2, 2);
					return false;
				}
				break;

			case 1:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyTour1, m_sMsgEmptyTour2, 2);
					return false;
				}
				break;

			case 2:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyAlarm1, m_sMsgEmptyAlarm2, 2);
					return false;
				}
				break;

			case 3:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyMask1, m_sMsgEmptyMask2, 2);
					return false;
				}
				break;

			case 4:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyDetection1, m_sMsgEmptyDetection2, 2);
					return false;
				}
				break;

			case 5:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyTransition1, m_sMsgEmptyTransition2, 2);
					return false;
				}
				break;

			case 6:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyVideoAdjust1, m_sMsgEmptyVideoAdjust2, 2);
					return false;
				}
				break;

			case 7:
				if( patternDlg1.GetPatternCount() <= 0 )
				{
					patternDlg1.ShowMessageBox(m_sMsgEmptyMotion1, m_sMsgEmptyMotion2, 2);
					return false;
				}
				break;
			}
			return true;
		}

		/// <summary>
		/// Order matters: LoadOemSkin fills the captions and messages that FillActiveX hands to the
		/// dialog. The flag is reset so a reused form starts out not accepted.
		/// </summary>
		private void PatternForm_Load(object sender, System.EventArgs e)
		{
			LoadOemSkin();
			m_bSelectedAccept	= false;
			FillActiveX();
		}

		/// <summary>
		/// When validation fails, nothing is written back and the form stays open. When it passes,
		/// names are copied into the working list before the flag is set and Close is called, so
		/// the caller never sees true with stale names.
		/// </summary>
		private void patternDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			if( bValidate() )
			{
				RefreshFromActiveX();
				m_bSelectedAccept	= true;
				Close();
			}
		}

		private void patternDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}

		/// <summary>
		/// Removes the entry at the deleted row index from the working list, keeping list positions
		/// equal to dialog rows for RefreshFromActiveX.
		/// </summary>
		unsafe private void patternDlg1_PatternDeleted(object sender, GarneNix.SimpleEventArgs e)
		{
			ConfigCore.DeleteEntryAt(m_pPatternList, (int)e.nParam1);
		}

		/// <summary>
		/// Applies the dialog's reorder to the working list using the two positions in nParam1 and
		/// nParam2, keeping rows and entries aligned.
		/// </summary>
		unsafe private void patternDlg1_SwitchOrder(object sender, GarneNix.SimpleEventArgs e)
		{
			ConfigCore.SwitchListEntry(m_pPatternList, (int)e.nParam1, (int)e.nParam2);
		}

		/// <summary>
		/// The first close request is cancelled, m_bClosing is set, and Close is posted with
		/// BeginInvoke. For example, Accept calls Close, this handler cancels it, Accept returns,
		/// and then the posted Close runs with m_bClosing true and goes through. Every later close
		/// request also goes through at once.
		/// </summary>
		private void PatternForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if( !m_bClosing )
			{
				m_bClosing	= true;
				e.Cancel	= true;
				this.BeginInvoke(new MethodInvoker(Close));
			}
		}
	}
}
