internal partial class Module1
{
    /// <summary>
    /// Returns nPreferedCamNo when HasAccessWithBit16 accepts it for L. Otherwise it returns the
    /// lowest number from 0 to 31 that the test accepts, and otherwise 0. The preferred number goes
    /// to the test without a range check, so any bound on it is left to HasAccessWithBit16. A
    /// result of 0 can mean either that camera 0 passed or that no camera did.
    /// </summary>
    internal unsafe static int FindFirstAllowedCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    // The test runs at most 33 times: once for the preference, then once per number scanned.
	    if ( HasAccessWithBit16( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    // The scan goes upward and stops at the first hit. With a rejected preference and
		    // cameras 5 and 9 accepted, it returns 5.
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithBit16( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    // This is the result when none of the 32 numbers passes, the same value the scan gives
		    // when camera 0 passes.
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search as FindFirstAllowedCamera, with
    /// HasAccessWithBit32 as the test.
    /// </summary>
    internal unsafe static int FindFirstPermittedCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasAccessWithBit32( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithBit32( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasAccessWithBit8 as the test.
    /// </summary>
    internal unsafe static int FindFirstEnabledCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasAccessWithBit8( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithBit8( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasAccessWithBit64 as the test.
    /// </summary>
    internal unsafe static int FindFirstActiveCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasAccessWithBit64( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithBit64( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasAccessWithBit4 as the test.
    /// </summary>
    internal unsafe static int FindFirstViewableCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasAccessWithBit4( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithBit4( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasAccessWithBit128 as the test.
    /// </summary>
    internal unsafe static int FindFirstRecordableCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasAccessWithBit128( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithBit128( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasBaseAccess as the test.
    /// </summary>
    internal unsafe static int FindFirstPlayableCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasBaseAccess( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasBaseAccess( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasGlobalBits2And8 as the test.
    /// </summary>
    internal unsafe static int FindFirstControllableCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasGlobalBits2And8( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasGlobalBits2And8( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasAccessWithGlobalBit64 as the
    /// test.
    /// </summary>
    internal unsafe static int FindFirstStreamableCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasAccessWithGlobalBit64( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasAccessWithGlobalBit64( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Uses the same preference, then scan, then 0 search, with HasCameraBit1And256 as the test.
    /// </summary>
    internal unsafe static int FindFirstConfigurableCamera( CUserPermissionManager* L, int nPreferedCamNo )
    {
	    int nCamNo;
	
	    if ( HasCameraBit1And256( L, nPreferedCamNo ) )
	    {
		    nCamNo = nPreferedCamNo;
	    }
	    else
	    {
		    for ( int i = 0; i < 32; i += 1 )
		    {
			    if ( HasCameraBit1And256( L, i ) )
			    {
				    nCamNo = i;
				
				    return nCamNo;
			    }
		    }
		
		    nCamNo = 0;
	    }
	    
	    return nCamNo;
    }

    /// <summary>
    /// Writes the 8-bit red, green and blue parts of one of 16 palette indices, 0 to 15, through
    /// the three pointers, which must all point at writable bytes. GetColorYV12 and GetColorYV12b
    /// use the same numbering, so one colour number can be drawn in any of the three formats.
    /// </summary>
    internal unsafe static void GetColorRGB24( int nColor, byte* r, byte* g, byte* b )
    {
	    switch ( nColor )
	    {
	    case 0: // black
		    *r = 0;
            *g = 0;
            *b = 0;
            break;

	    case 1: // white
		    *r = 255;
            *g = 255;
            *b = 255;
            break;
		
	    case 2: // red
		    *r = 255;
            *g = 0;
            *b = 0;
            break;
		
	    case 3: // green
            *r = 0;
            *g = 255;
			*b = 0;
			break;
		
	    case 4: // blue
            *r = 0;
            *g = 0;
            *b = 255;
            break;
		
	    case 5: // silver
            *r = 192;
            *g = 192;
            *b = 192;
            break;
		
	    case 6: // aqua
            *r = 0;
            *g = 255;
			*b = 255;
            break;
		
	    case 7: // fuchsia
            *r = 255;
            *g = 0;
            *b = 255;
            break;
		
	    case 8: // yellow
            *r = 255;
            *g = 255;
            *b = 0;
            break;
		
	    case 9: // gray
            *r = 128;
            *g = 128;
            *b = 128;
            break;
		
	    case 10: // maroon
            *r = 128;
            *g = 0;
            *b = 0;
            break;
		
	    case 11: // dark green
            *r = 0;
            *g = 128;
            *b = 0;
            break;
		
	    case 12: // navy
            *r = 0;
            *g = 0;
            *b = 128;
            break;
		
	    case 13: // teal
            *r = 0;
            *g = 128;
            *b = 128;
            break;
		
	    case 14: // purple
            *r = 128;
            *g = 0;
            *b = 128;
            break;
		
	    case 15: // olive
            *r = 128;
            *g = 128;
            *b = 0;
            break;
		
	    // Any other index, negatives included, gives black, the same as index 0, so the outputs
	    // are always set.
	    default:
            *r = 0;
            *g = 0;
            *b = 0;
            break;
	    }
    }

    /// <summary>
    /// Gives the same 16 palette colours as Y, U and V bytes, with U and V at 128 (no chroma) for
    /// black, white, silver and gray. The colour entries follow the Rgb32toYV12 formulas,
    /// truncated. Red (255,0,0), for example, gives Y = 0.257*255+16 = 81.5 → 81, U =
    /// -0.148*255+128 = 90.3 → 90, and V = 0.439*255+128 = 239.9 → 239.
    /// </summary>
    internal unsafe static void GetColorYV12( int nColor, byte* y, byte* u, byte* v )
    {
	    switch ( nColor )
	    {
	    case 0: // black
		    *y = 0;
            *u = 128;
            *v = 128;
            break;
		
	    case 1: // white
		    *y = 255;
            *u = 128;
            *v = 128;
            break;
		
	    case 2: // red
		    *y = 81;
            *u = 90;
            *v = 239;
            break;
		
	    case 3: // green
		    *y = 144;
            *u = 53;
            *v = 34;
            break;
		
	    case 4: // blue
		    *y = 40;
            *u = 239;
            *v = 109;
            break;
		
	    case 5: // silver
		    *y = 178;
            *u = 128;
            *v = 128;
            break;
		
	    case 6: // aqua
		    *y = 170;
            *u = 166;
            *v = 16;
            break;
		
	    case 7: // fuchsia
		    *y = 107;
            *u = 202;
            *v = 222;
            break;
		
	    case 8: // yellow
		    *y = 210;
            *u = 16;
            *v = 146;
            break;
		
	    case 9: // gray
		    *y = 126;
            *u = 128;
            *v = 128;
            break;
		
	    case 10: // maroon
		    *y = 49;
            *u = 109;
            *v = 184;
            break;
		
	    case 11: // dark green
		    *y = 81;
            *u = 91;
            *v = 81;
            break;
		
	    case 12: // navy
		    *y = 29;
            *u = 184;
            *v = 119;
            break;
		
	    case 13: // teal
		    *y = 93;
            *u = 147;
            *v = 72;
            break;
		
	    case 14: // purple
		    *y = 61;
            *u = 165;
            *v = 175;
            break;
		
	    case 15: // olive
		    *y = 113;
            *u = 72;
            *v = 137;
            break;
		
	    // An unknown index gives black with neutral chroma, matching index 0.
	    default:
            *y = 0;
            *u = 128;
            *v = 128;
            break;
	    }
    }

    /// <summary>
    /// Signed form of GetColorYV12, where each entry is the GetColorYV12 value minus 128. Red's
    /// 81/90/239 becomes -47/-38/111, neutral chroma becomes 0 and black luma becomes -128. This is
    /// the same (Y - 128) step the signed converters below apply before storing.
    /// </summary>
    internal unsafe static void GetColorYV12b( int nColor, sbyte* y, sbyte* u, sbyte* v )
    {
	    switch ( nColor )
	    {
	    case 0: // black
		    *y = -128;
            *u = 0;
            *v = 0;
            break;
		
	    case 1: // white
		    *y = 127;
            *u = 0;
            *v = 0;
            break;
		
	    case 2: // red
		    *y = -47;
            *u = -38;
            *v = 111;
            break;
		
	    case 3: // green
		    *y = 16;
            *u = -75;
            *v = -94;
            break;
		
	    case 4: // blue
		    *y = -88;
            *u = 111;
            *v = -19;
            break;
		
	    case 5: // silver
		    *y = 50;
            *u = 0;
            *v = 0;
            break;
		
	    case 6: // aqua
		    *y = 42;
            *u = 38;
            *v = -112;
            break;
		
	    case 7: // fuchsia
		    *y = -21;
            *u = 74;
            *v = 94;
            break;
		
	    case 8: // yellow
		    *y = 82;
            *u = -112;
            *v = 18;
            break;
		
	    case 9: // gray
		    *y = -2;
            *u = 0;
            *v = 0;
            break;
		
	    case 10: // maroon
		    *y = -79;
            *u = -19;
            *v = 56;
            break;
		
	    case 11: // dark green
		    *y = -47;
            *u = -37;
            *v = -47;
            break;
		
	    case 12: // navy
		    *y = -99;
            *u = 56;
            *v = -9;
            break;
		
	    case 13: // teal
		    *y = -35;
            *u = 19;
            *v = -56;
            break;
		
	    case 14: // purple
		    *y = -67;
            *u = 37;
            *v = 47;
            break;
		
	    case 15: // olive
		    *y = -15;
            *u = -56;
            *v = 9;
            break;
		
	    default:
            *y = -128;
            *u = 0;
            *v = 0;
            break;
	    }
    }

    /// <summary>
    /// Sorts a frame size into the code that ConvertResolutionLevel switches on. Either side zero
    /// or negative gives -1, the exact sizes listed give 0 to 5, and both sides above 768x576 give
    /// 7. Every other positive size gives 6. The tests run in order, so exact matches win before
    /// the threshold test.
    /// </summary>
    internal static int GetResolutionCode( int nWidth, int nHeight )
    {
	    // 6 is the catch-all. 800x400 passes the positive check and misses both lists, and its
	    // height is not above 576, so it stays 6.
	    int nRetVal = 6;

	    if ( nWidth <= 0 || nHeight <= 0 )
	    {
		    nRetVal = -1;   // invalid
	    }
	    else if ( nWidth == 320 && nHeight == 240 )
	    {
		    nRetVal = 0;
	    }
	    else if ( nWidth == 640 && nHeight == 240 )
	    {
		    nRetVal = 1;
	    }
	    else if ( nWidth == 640 && nHeight == 480 )
	    {
		    nRetVal = 2;	
	    }
	    else if (    ( nWidth == 352 && nHeight == 240 )
				  || ( nWidth == 352 && nHeight == 288 )
				  || ( nWidth == 384 && nHeight == 288 )
				  || ( nWidth == 360 && nHeight == 240 )
				  || ( nWidth == 360 && nHeight == 288 )
				  || ( nWidth == 320 && nHeight == 256 )
				  )
	    {
		    // Codes 3, 4 and 5 form a family like codes 0, 1 and 2. Each code 4 size is a code 3
		    // size with the width doubled, and each code 5 size has both sides doubled. For
		    // example, 352x288 → 704x288 → 704x576 mirrors 320x240 → 640x240 → 640x480.
		    nRetVal = 3;
	    }
	    else if (    ( nWidth == 704 && nHeight == 240 )
				  || ( nWidth == 704 && nHeight == 288 )
				  || ( nWidth == 768 && nHeight == 288 )
				  || ( nWidth == 720 && nHeight == 240 )
				  || ( nWidth == 720 && nHeight == 288 )
				  || ( nWidth == 640 && nHeight == 256 )
				  )
	    {
		    nRetVal = 4;
	    }
	    else if (    ( nWidth == 704 && nHeight == 480 )
				  || ( nWidth == 704 && nHeight == 576 )
				  || ( nWidth == 768 && nHeight == 576 )
				  || ( nWidth == 720 && nHeight == 480 )
				  || ( nWidth == 720 && nHeight == 576 )
				  || ( nWidth == 640 && nHeight == 512 )
				  )
	    {
		    nRetVal = 5;
	    }
	    else if ( nWidth > 768 && nHeight > 576 )
	    {
		    // Both sides must be strictly larger: 1024x768 gives 7, while 768x576 is caught
		    // earlier as 5.
		    nRetVal = 7;
	    }

	    return nRetVal;
    }

    /// <summary>
    /// Maps a source size and a level from 1 to 4 to a destination size written through nDstWidth
    /// and nDstHeight. It returns false only when GetResolutionCode rejects the source, and then
    /// leaves both outputs untouched; otherwise it returns true. A level outside 1 to 4, or a
    /// source code that a level has no rule for, keeps the source size.
    /// </summary>
    internal unsafe static bool ConvertResolutionLevel( int nSrcWidth, int nSrcHeight, int* nDstWidth, int* nDstHeight, int nResolutionLevel, bool bForceAspectRatio )
    {
	    int nSourceResolution = GetResolutionCode( nSrcWidth, nSrcHeight );
	    if ( nSourceResolution == -1 )
	    {
		    return false;
	    }

	    *nDstWidth = nSrcWidth;
	    *nDstHeight = nSrcHeight;

	    // Subtracting one turns levels 1 to 4 into cases 0 to 3. Levels such as 0 or 5 match no
	    // case and keep the size copied above.
	    switch ( nResolutionLevel - 1 )
	    {
	    case 0:
            // Unlike the later levels, this inner switch is on the code minus one, so label 0
            // means code 1 and label 3 means code 4. Code 0 (320x240) becomes -1 and keeps its
            // size. As traced examples, 640x240 gives 320x240, 704x576 gives 352x288, and
            // 1280x1024 gives 320x256.
            switch ( nSourceResolution - 1 )
            {
		    case 0:
		    case 3:
                *nDstWidth = nSrcWidth / 2;
                *nDstHeight = nSrcHeight;
                break;
		
		    case 1:
		    case 4:
                *nDstWidth = nSrcWidth / 2;
                *nDstHeight = nSrcHeight / 2;
                break;
		
		    case 2:
                break;

		    // Label 5 is code 6, the catch-all size, which is replaced outright by 320x240.
		    case 5:
                *nDstWidth = 320;
                *nDstHeight = 240;
                break;

		    case 6:
                *nDstWidth = nSrcWidth / 4;
                *nDstHeight = nSrcHeight / 4;
                break;

		    default:
                break;
            }
            break;

	    case 1:
            // From here on the labels are the codes themselves. 320x240 widens to 640x240, 640x480
            // halves its height to 640x240, and 1280x1024 becomes 640x256.
            switch ( nSourceResolution )
            {
		    case 0:
		    case 3:
                *nDstWidth = nSrcWidth * 2;
                *nDstHeight = nSrcHeight;
                break;
		
		    case 1:
                break;
		
		    case 2:
		    case 5:
                *nDstWidth = nSrcWidth;
                *nDstHeight = nSrcHeight / 2;
                break;

		    case 4:
                break;

		    // A code 6 source has no fixed ratio to the listed sizes, so a fixed 640x240 replaces
		    // it.
		    case 6:
                *nDstWidth = 640;
                *nDstHeight = 240;
                break;

		    case 7:
                *nDstWidth = nSrcWidth / 2;
                *nDstHeight = nSrcHeight / 4;
                break;

		    default:
		        break;
            }
            break;
	
	    case 2:
            // At level 3, 352x288 doubles to 704x576 and 704x288 doubles its height. Codes 2 and 5
            // stay, code 6 becomes 640x480, and code 7 halves both sides.
            switch ( nSourceResolution )
            {
		    case 0:
		    case 3:
                *nDstWidth = nSrcWidth * 2;
                *nDstHeight = nSrcHeight * 2;
                break;
		
		    case 1:
		    case 4:
                *nDstWidth = nSrcWidth;
                *nDstHeight = nSrcHeight * 2;
                break;
		
		    case 2:
                break;

		    case 5:
                break;

		    case 6:
                *nDstWidth = 640;
                *nDstHeight = 480;
                break;

		    case 7:
                *nDstWidth = nSrcWidth / 2;
                *nDstHeight = nSrcHeight / 2;
                break;

		    default:
		        break;
            }
            break;

	    case 3:         // full
            // At level 4, every size in the 320x240 family reaches 1280x960: 320x240 times four,
            // 640x240 as width times two and height times four, and 640x480 times two. The 352x288
            // family reaches 1408x1152 the same way. Code 7 falls to the default and keeps its
            // size.
            switch ( nSourceResolution )
            {
		    case 0:
		    case 3:
                *nDstWidth = nSrcWidth * 4;
                *nDstHeight = nSrcHeight * 4;
                break;
		
		    case 1:
		    case 4:
                *nDstWidth = nSrcWidth * 2;
                *nDstHeight = nSrcHeight * 4;
                break;
		
		    case 2:
		    case 5:
                *nDstWidth = nSrcWidth * 2;
                *nDstHeight = nSrcHeight * 2;
                break;

		    case 6:
                *nDstWidth = 1280;
                *nDstHeight = 960;
                break;

		    default:
		        break;
            }
            break;
	    }
	    // Integer division truncates, so 640x240 gives 2 (flag false) and 1280x960 gives 1 (flag
	    // true). The flag is false only when the width is at least twice the height.
	    bool bHAspectRatio = ( *nDstWidth / *nDstHeight < 2 );

	    // With bForceAspectRatio set, such a wide result has its height doubled. For example,
	    // 640x480 at level 2 gives 640x240, whose ratio is 2, and it becomes 640x480 again.
	    if ( bForceAspectRatio && !bHAspectRatio )
	    {
		    *nDstHeight *= 2;
	    }

	    return true;
    }

    /// <summary>
    /// Passes both buffers and the size straight to IppRgb24toYV12b, which sets the layout it
    /// expects.
    /// </summary>
    internal unsafe static void Rgb24toYV12b( byte* pYV12b, byte *Prgb, int dwWidth, int dwHeight )
    {
        IppRgb24toYV12b( pYV12b, Prgb, dwWidth, dwHeight );
	}

    /// <summary>
    /// Converts a 16-bit-per-pixel image to planar YV12 with signed samples. The Y plane is full
    /// size and is followed by a quarter-size U plane and a quarter-size V plane. Each sample is
    /// stored as its 0 to 255 value minus 128. The destination must hold width*height*3/2 bytes,
    /// and the source must hold width*height*2.
    /// </summary>
    internal unsafe static void Rgb16atoYV12b( byte* pYV12b, byte* Prgb, int dwWidth, int dwHeight )
    {
        int B, G, R;
        sbyte *pY, pU, pV;
        int	dwX, dwY;
        int Y;
        double Yf;

        pY = (sbyte *) pYV12b;
        // U starts after the width*height luma bytes. For 352x288 that is offset 101376.
        pU = (sbyte *) pYV12b + dwWidth * dwHeight;
        // V follows the width*height/4 U bytes, at offset 126720 for 352x288.
        pV = pU + dwWidth * dwHeight / 4;

        // Clears all width*height*3/2 bytes, 152064 for 352x288, before the per-pixel pass.
        int nSize = dwHeight * dwWidth + dwHeight * dwWidth / 2;
        for ( int j = 0; j < nSize; j += 1 )
        {
	        *(pY + j) = 0;
        }

        B = 0;
        G = 0;
        R = 0;

        for ( dwY = 0; dwY < dwHeight; dwY += 1 )
        {
	        for ( dwX = 0; dwX < dwWidth; dwX += 1 )
	        {
		        ushort *pwVal;
		        // Reads one 16-bit word per pixel, then moves Prgb forward two bytes, so rows must
		        // be packed with no padding.
		        pwVal = (ushort *) Prgb;
		        ushort us = (ushort) ( (*(pwVal)) );
		        Prgb += 2;
		        // Each 5-bit field moves to the top of an int, so it ranges from 0 to 248 in steps
		        // of 8. Bits 5 to 9 go to R, bits 10 to 14 go to G, and bit 15 is not used.
		        B = ( us & 0x001F ) << 3;
		        R = ( us & 0x03E0 ) >> 2;
		        G = ( us & 0x7C00 ) >> 7;
		        
		        // A zero pixel gives Yf = 16. Fields of 248 each give 0.859*248+16 = 229.03, which
		        // truncates to 229.
		        Yf = 0.257 * G + 0.504 * R + 0.098 * B + 16;
		        Y = (int) Yf;
		        // For inputs from 0 to 255 the luma formula stays between 16 and 235, so the
		        // clamps only guard. Subtracting 128 then maps 0 to 255 onto the sbyte range -128
		        // to 127; for example, 16 is stored as -112.
		        if ( Y < 0 )
		        {
			        Y = 0;
		        }
		        else if ( Y > 255 )
		        {
			        Y = 255;
		        }
		        *pY = (sbyte) (Y - 128);
		        pY++;
		        // Chroma is taken only at even columns of even rows, from the top-left pixel of
		        // each 2x2 block without averaging. For even sizes this gives width*height/4
		        // samples per plane.
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        // A zero pixel gives U = 128, stored as 0.
			        Yf = -0.148 * G - 0.291 * R + 0.439 * B + 128;
			        Y= (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }		
			        *pU = (sbyte) (Y - 128);
			        pU++;
		        }
		        // This uses the same condition as the U step, so pU and pV advance together and
		        // their samples stay aligned.
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        Yf = 0.439 * G - 0.368 * R - 0.071 * B + 128;
			        Y = (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }
			        *pV = (sbyte) (Y - 128);
			        pV++;
		        }
	        }
        }
    }

    /// <summary>
    /// Takes a 32-bit source of four bytes per pixel, read as blue, green, red and then a skipped
    /// byte. Rows are read in buffer order with no flip. The output layout, 2x2 chroma sampling and
    /// signed offset match Rgb16atoYV12b.
    /// </summary>
    internal unsafe static void Rgb32toYV12b( byte* pYV12b, byte *Prgb, int dwWidth, int dwHeight )
    {
        int B, G, R;
        double Yf;
        sbyte *pY, pU, pV;
        int	dwX, dwY;
        int Y;
        int pos = 0;

        B = 0;
        G = 0;
        R = 0;
        Yf = 0;
        Y = 0;
        pos = 0;
        pY = (sbyte *) pYV12b;
        pU = (sbyte *) pYV12b + dwWidth * dwHeight;
        pV = pU + dwWidth * dwHeight / 4;

        int nSize = dwHeight * dwWidth + dwHeight * dwWidth / 2;
        for ( int j = 0; j < nSize; j += 1 )
        {
	        *(pY + j) = 0;
        }

        for ( dwY = 0; dwY < dwHeight; dwY += 1 )
        {
	        for ( dwX = 0; dwX < dwWidth; dwX += 1 )
	        {
		        // pos counts bytes over the whole image, so the source must be width*height*4
		        // bytes with no row padding.
		        B = *(Prgb + pos);
		        pos++;
		        G = *(Prgb + pos);
		        pos++;
		        R = *(Prgb + pos);
		        pos++;
		        pos ++;	// dummy to fit to VIDEOINFOHEADER format!

		        // White (255,255,255) gives 0.859*255+16 = 235.05, which truncates to 235 and is
		        // stored as 107.
		        Yf = 0.257 * R + 0.504 * G + 0.098 * B + 16;
		        Y = (int) Yf;
		        if ( Y < 0 )
		        {
			        Y = 0;
		        }
		        else if ( Y > 255 )
		        {
			        Y = 255;
		        }
		        *pY = (sbyte) (Y - 128);
		        pY++;
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        // For any grey (R = G = B) the U weights sum to zero, so U is 128 and is
			        // stored as 0. Pure blue gives 239.9 → 239 → 111.
			        Yf = -0.148 * R - 0.291 * G + 0.439 * B + 128;
			        Y= (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }		
			        *pU = (sbyte) (Y - 128);
			        pU++;
		        }
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        // The V weights also sum to zero for greys. Pure red gives 239.9 → 239, stored
			        // as 111.
			        Yf = 0.439 * R - 0.368 * G - 0.071 * B + 128;
			        Y= (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }
			        *pV = (sbyte) (Y - 128);
			        pV++;		
		        }
	        }
        }		
    }

    /// <summary>
    /// Passes both buffers and the size straight to IppRgb24toYV12.
    /// </summary>
    internal unsafe static void Rgb24toYV12( byte *pYV12, byte *Prgb, int dwWidth, int dwHeight )
    {
	    IppRgb24toYV12( pYV12, Prgb, dwWidth, dwHeight ) ;
    }

    /// <summary>
    /// Unsigned form of Rgb32toYV12b, with the same layout, formulas and sampling. Samples are
    /// stored as 0 to 255 bytes with no offset, so white luma is stored as 235 instead of 107.
    /// </summary>
    internal unsafe static void Rgb32toYV12( byte* pYV12, byte *Prgb, int dwWidth, int dwHeight )
    {
        int B, G, R;
        double Yf;
        byte *pY, pU, pV;
        int	dwX, dwY;
        int Y;
        int pos = 0;

        B = 0;
        G = 0;
        R = 0;
        Yf = 0;
        Y = 0;
        pos = 0;
        pY = pYV12;
        pU = pYV12 + dwWidth * dwHeight;
        pV = pU + dwWidth * dwHeight / 4;

        int nSize = dwHeight * dwWidth + dwHeight * dwWidth / 2;
        for ( int j = 0; j < nSize; j += 1 )
        {
	        *(pY + j) = 0;
        }

        for ( dwY = 0; dwY < dwHeight; dwY += 1 )
        {
	        for ( dwX = 0; dwX < dwWidth; dwX += 1 )
	        {
		        B = *(Prgb + pos);
		        pos++;
		        G = *(Prgb + pos);
		        pos++;
		        R = *(Prgb + pos);
		        pos++;
		        pos ++;	// dummy to fit to VIDEOINFOHEADER format!

		        Yf = 0.257 * R + 0.504 * G + 0.098 * B + 16;
		        Y = (int) Yf;
		        // The clamps keep Y between 0 and 255, so the byte cast below never wraps.
		        if ( Y < 0 )
		        {
			        Y = 0;
		        }
		        else if ( Y > 255 )
		        {
			        Y = 255;
		        }
		        *pY = (byte) Y;
		        pY++;
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        Yf = -0.148 * R - 0.291 * G + 0.439 * B + 128;
			        Y= (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }		
			        *(byte *)pU = (byte) Y;
			        pU++;
		        }
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        Yf = 0.439 * R - 0.368 * G - 0.071 * B + 128;
			        Y = (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }
			        *(byte *)pV = (byte) Y;
			        pV++;
		        }
	        }
        }		
    }

    /// <summary>
    /// Unsigned form of Rgb16atoYV12b, with the same unpacking of 16-bit words, the same weights
    /// and the same 2x2 chroma sampling. Values are stored without the 128 offset.
    /// </summary>
    internal unsafe static void Rgb16atoYV12( byte* pYV12, byte* Prgb, int dwWidth, int dwHeight )
    {
        int B, G, R;
        byte *pY, pU, pV;
        int	dwX, dwY;
        double Yf;
        int Y;

        pY = (byte *) pYV12;
        pU = (byte *) pYV12 + dwWidth * dwHeight;
        pV = pU + dwWidth * dwHeight / 4;

        int nSize = dwHeight * dwWidth + dwHeight * dwWidth / 2;
        for ( int j = 0; j < nSize; j += 1 )
        {
	        *(pY + j) = 0;
        }
        B = 0;
        G = 0;
        R = 0;

        for ( dwY = 0; dwY < dwHeight; dwY += 1 )
        {
	        for ( dwX = 0; dwX < dwWidth; dwX += 1 )
	        {
		        ushort *pwVal;
		        pwVal = (ushort *) Prgb;
		        ushort us = (ushort) ( (*(pwVal)) );
		        Prgb += 2;
		        B = ( us & 0x001F ) << 3;
		        R = ( us & 0x03E0 ) >> 2;
		        G = ( us & 0x7C00 ) >> 7;
		        
		        Yf = 0.257 * G + 0.504 * R + 0.098 * B + 16;
		        Y = (int) Yf;
		        // Here a zero pixel stores luma 16 where the signed form stores -112.
		        if ( Y < 0 )
		        {
			        Y = 0;
		        }
		        else if ( Y > 255 )
		        {
			        Y = 255;
		        }
		        *pY = (byte) Y;
		        pY++;
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        Yf = -0.148 * G - 0.291 * R + 0.439 * B + 128;
			        Y= (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }		
			        *pU = (byte) Y;
			        pU++;
		        }
		        if ( dwX % 2 == 0 && dwY % 2 == 0 )
		        {
			        Yf = 0.439 * G - 0.368 * R - 0.071 * B + 128;
			        Y = (int) Yf;
			        if ( Y < 0 )
			        {
				        Y = 0;
			        }
			        else if ( Y > 255 )
			        {
				        Y = 255;
			        }
			        *pV = (byte) Y;
			        pV++;
		        }
	        }
        }
    }


    /// <summary>
    /// Passes the destination pYV12b first and the source pYV12 second to ippYV12ToYV12b.
    /// </summary>
    internal unsafe static void YV12toYV12b( byte *pYV12b, byte *pYV12, int Width, int Height )
    {
        ippYV12ToYV12b( pYV12b, pYV12, Width, Height );
    }

    /// <summary>
    /// Passes pYV12 first and pYV12b second to ippYV12ToYV12b.
    /// </summary>
    internal unsafe static void YV12btoYV12( byte *pYV12, byte *pYV12b, int Width, int Height )
    {
        ippYV12ToYV12b( pYV12, pYV12b, Width, Height );
    }

    /// <summary>
    /// This single-buffer overload forwards the one buffer and the size to ippYV12ToYV12b.
    /// </summary>
    internal unsafe static void YV12btoYV12( byte *pYV12, int Width, int Height )
    {
        ippYV12ToYV12b( pYV12, Width, Height );
    }

    /// <summary>
    /// Also forwards its one buffer and the size to ippYV12ToYV12b.
    /// </summary>
    internal unsafe static void YV12toYV12b( byte *pYuv, int Width, int Height )
    {
        ippYV12ToYV12b( pYuv, Width, Height );
    }

    /// <summary>
    /// Passes pYV12 first and pYV12b second to ippYV12ToYV12bGrayscale.
    /// </summary>
    internal unsafe static void YV12btoYV12Grayscale( byte *pYV12, byte *pYV12b, int Width, int Height )
    {
        ippYV12ToYV12bGrayscale( pYV12, pYV12b, Width, Height );
    }
}
