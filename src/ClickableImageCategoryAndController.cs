/*
 * Supplies raw-memory helpers for an MFC and OpenGL game. Accessors read and write fixed byte
 * offsets inside clickable images, animations, categories and points, and a growable array holds
 * image pointers. There is also dialog and window glue, plus the top-level controller that owns
 * one sub-controller per screen and per minigame. DrawImage and DrawImageStretched read the same
 * image fields that the setters write (size, texture, position, alpha, scale, rotation), so a
 * setter takes effect on the next draw. ConstructController builds every sub-controller in a fixed
 * order and stores each pointer in its own slot, and DestroyController walks those slots, tearing
 * down each non-null one. Every Delete... helper here destroys its object and frees the memory
 * only when bit 0 of flags is set.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
	internal static unsafe void RegisterStaticCleanup( )
	{
		// StaticCleanup runs when the process or application domain exits. Each call adds another
		// registration, so calling this twice runs StaticCleanup twice.
		_atexit_m(&StaticCleanup);
	}
	/// <summary>
	/// Tears down the image owned by a minigame: it destroys the image and then frees it. When the
	/// minigame holds no image, nothing happens.
	/// </summary>
	internal static unsafe void DestroyAbstractMinigame( CAbstractMinigame *minigame )
	{
		CClickableImage *image;
		// The 4-byte value at offset 8 of the minigame is its image pointer, the same field that
		// GetMinigameImage returns.
		image = (CClickableImage *)*(int *)((byte *)minigame+8);
		if (image!=null)
		{
			DestroyClickableImage(image);
			delete(image);
		}
	}
	/// <summary>
	/// Destroys the image first and then frees the memory only if asked, so the same routine serves
	/// callers that own the allocation and callers that do not.
	/// </summary>
	internal static unsafe void * DeleteClickableImage( CClickableImage *image, uint  flags )
	{
		DestroyClickableImage(image);
		// Only bit 0 of flags matters. With flags 1 or 3 the memory is freed; with 0 or 2 the
		// image is destroyed but its memory stays allocated and remains the caller's to release.
		if ((flags&1U)!=0U)
		{
			delete(image);
		}
		// The pointer comes back whether or not it was freed. After a free it is only an address
		// and must not be dereferenced.
		return image;
	}
	internal static unsafe CClickableImage * GetMinigameImage( CAbstractMinigame *minigame )
	{
		return (CClickableImage *)*(int *)((byte *)minigame+8);
	}
	internal static unsafe void delete( void *a, void *b )
	{
	}
	/// <summary>
	/// An animation stores its x coordinate at offset 12 and its y coordinate at offset 16, the
	/// same offsets a clickable image uses for its position.
	/// </summary>
	internal static unsafe void SetAnimationPosition( CAnimation *animation, int  x, int  y )
	{
		*(int *)((byte *)animation+12) = x;
		*(int *)((byte *)animation+16) = y;
	}
	/// <summary>
	/// The scale is a float at offset 24 and is read back by GetAnimationScale.
	/// </summary>
	internal static unsafe void SetAnimationScale( CAnimation *animation, float  scale )
	{
		*(float *)((byte *)animation+24) = scale;
	}
	internal static unsafe float GetAnimationScale( CAnimation *animation )
	{
		return *(float *)((byte *)animation+24);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAnimationOnLastFrame( CAnimation *animation )
	{
		return *(int *)animation == ((*(int *)((byte *)animation+40)-*(int *)((byte *)animation+36))>>2)-1;
	}
	/// <summary>
	/// Empties an image-pointer array laid out as three addresses: first at offset 0, last at
	/// offset 4 and end-of-storage at offset 8. It first detaches the container's bookkeeping and
	/// frees the buffer. It then zeroes all three fields, so the array reads as empty with no
	/// storage.
	/// </summary>
	internal static unsafe void TidyImageVector( std.ImageVector *vector )
	{
		// A zero first address means no buffer was ever allocated or it was already released. In
		// that case the free is skipped and only the zeroing runs, so a second call on an emptied
		// array frees nothing.
		if (*(int *)vector!=0)
		{
			ContainerBaseOrphanAll((std._Container_base0 *)vector);
			delete((void *)*(int *)vector);
		}
		*(int *)vector = 0;
		*(int *)((byte *)vector+4) = 0;
		*(int *)((byte *)vector+8) = 0;
	}
	/// <summary>
	/// Appends one image pointer at the address held in the last field, growing the storage first
	/// when it is full, and then advances last by 4 bytes.
	/// </summary>
	internal static unsafe void PushBackImage( std.ImageVector *vector, CClickableImage **_Val )
	{
		uint last;
		bool valueInside;
		last = (uint )*(int *)((byte *)vector+4);
		// Decides whether _Val points into the array's own live elements, that is first <= _Val <
		// last. For example, with first 0x1000 and last 0x100C, a _Val of 0x1008 is inside and
		// 0x100C is not.
		if (!((uint )_Val>=last)&&!((uint )*(int *)vector>(uint )_Val))
		{
			valueInside = true;
		}
		else
		{
			valueInside = false;
		}
		if (valueInside)
		{
			// The element's position is saved before any growth. The source is later rebuilt from
			// the first address read after the reserve, so a reserve that moves the storage does
			// not leave the copy reading from the old block. With first 0x1000 and _Val 0x1008 the
			// index is 2, so the source becomes new first + 8.
			uint index = (uint )(((int )_Val-*(int *)vector)>>2);
			// last equal to end-of-storage means there is no spare slot, so one more element is
			// reserved before writing at last.
			if ((int )last==*(int *)((byte *)vector+8))
			{
				ImageVectorReserve(vector, 1U);
			}
			// The new element goes at the address in the last field, re-read after the reserve,
			// and its value comes from slot index of the current storage. The allocator lives at
			// offset 12 of the array.
			ConstructImagePointer((std.ImageAllocator *)((byte *)vector+12), (CClickableImage **)*(int *)((byte *)vector+4), (CClickableImage **)((int )(index*4U)+*(int *)vector));
			*(int *)((byte *)vector+4) = *(int *)((byte *)vector+4)+4;
		}
		else
		{
			// Here the value lies outside the array, so no reserve can move it and _Val is used
			// directly as the source.
			if ((int )last==*(int *)((byte *)vector+8))
			{
				ImageVectorReserve(vector, 1U);
			}
			ConstructImagePointerCopy((std.ImageAllocator *)((byte *)vector+12), (CClickableImage **)*(int *)((byte *)vector+4), _Val);
			*(int *)((byte *)vector+4) = *(int *)((byte *)vector+4)+4;
		}
	}
	/// <summary>
	/// Frees the whole block that starts at _Ptr with one delete call, whatever count is passed.
	/// </summary>
	internal static unsafe void DeallocateImages( std.ImageAllocator *allocator, CClickableImage **_Ptr, uint count )
	{
		delete(_Ptr);
	}
	/// <summary>
	/// Copies the 4-byte image pointer stored at _Src into the slot at _Pdest. This is how
	/// PushBackImage fills the new element when the value came from the array's own storage.
	/// </summary>
	internal static unsafe void ConstructImagePointer( std.ImageAllocator *_Alval, CClickableImage **_Pdest, CClickableImage **_Src )
	{
		CClickableImage **destination;
		bool constructed;
		destination = _Pdest ;
		constructed = false;
		try
		{
			// A null destination is skipped without a write and still counts as constructed.
			if (_Pdest!=null)
			{
				*(int *)_Pdest = *(int *)_Src;
			}
			constructed = true;
		}
		finally
		{
			// constructed stays false only if the copy above throws. Only in that case is the
			// two-argument delete called with the destination before the exception continues
			// outward.
			if (!constructed)
			{
				delete(destination, _Pdest);
			}
		}
	}
	/// <summary>
	/// Has the same effect as ConstructImagePointer: it copies the pointer value from _Src into
	/// _Pdest when _Pdest is non-null. PushBackImage uses it when the value came from outside the
	/// array.
	/// </summary>
	internal static unsafe void ConstructImagePointerCopy( std.ImageAllocator *_Alval, CClickableImage **_Pdest, CClickableImage **_Src )
	{
		CClickableImage **destination;
		void *place;
		place = (void *)_Pdest;
		destination = _Pdest ;
		bool constructed;
		constructed = false;
		try
		{
			if (_Pdest!=null)
			{
				*(int *)_Pdest = *(int *)_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(destination, place);
			}
		}
	}
	/// <summary>
	/// Moves the pointers in [_First, _Last) to _Ptr and returns the address just past the last
	/// moved element at the destination. For example, _First 0x2000 and _Last 0x2010 give 4
	/// elements and 16 bytes, so the result is _Ptr + 16.
	/// </summary>
	internal static unsafe CClickableImage ** MoveImagePointers( std.ImageVector *vector, CClickableImage **_First, CClickableImage **_Last, CClickableImage **_Ptr )
	{
		uint byteCount;
		byteCount = (uint )((((int )_Last-(int )_First)>>2)*4);
		// memmove copies correctly even when source and destination overlap, which lets elements
		// shift within one buffer.
		return (CClickableImage **)((byte *)memmove((void *)_Ptr, (void *)_First, byteCount)+byteCount);
	}
	internal static unsafe void SerializeObject( CObject *obj, CArchive *ar )
	{
	}
	internal static unsafe void AssertObjectValid( CObject *obj )
	{
	}
	internal static unsafe void DumpObject( CObject *obj, CDumpContext *dc )
	{
	}
	internal static unsafe void WindowDoDataExchange( CWnd *window, CDataExchange *pDX )
	{
	}
	/// <summary>
	/// The int at offset 32 of the window object is passed to EnableWindow as the window handle. A
	/// second argument of 0 disables input to the window, and EnableWnd passes 1 to enable it
	/// again.
	/// </summary>
	internal static unsafe void DisableWnd( CWnd *window )
	{
		EnableWindow(*(int *)((byte *)window+32), 0);
	}
	internal static unsafe void EnableWnd( CWnd *window )
	{
		EnableWindow(*(int *)((byte *)window+32), 1);
	}
	/// <summary>
	/// The template id is narrowed to 16 bits before it reaches the dialog constructor. Ids above
	/// 65535 keep only their low bits, so 65537 would become 1.
	/// </summary>
	internal static unsafe int ConstructDialog( CDialog *dialog, uint nIDTemplate, CWnd *pParentWnd )
	{
		return CDialogConstruct(dialog, (ushort )nIDTemplate, pParentWnd);
	}
	internal static unsafe CRuntimeClass * GetThisRuntimeClass( )
	{
		return CDialogGetThisClass();
	}
	internal static unsafe void CalculatorDoDataExchange( CCalculatorDlg *dialog, CDataExchange *pDX )
	{
		// Links control id 1002 to the double at offset 152 of the dialog. MFC's DDX_Text copies
		// in the direction the exchange object specifies: control text into the double when
		// saving, and the double into the control otherwise.
		DDX_Text(pDX, 1002, (double *)((byte *)dialog+152));
	}
	internal static unsafe AFX_MSGMAP * CalculatorGetMessageMap( CCalculatorDlg *dialog )
	{
		// The dialog argument is not consulted; every calculator dialog returns the same
		// class-wide message map.
		return CalculatorGetThisMessageMap();
	}
	internal static unsafe void DestroyCategory( CCategory *category )
	{
		GetCategoryFlag(category);
	}
	/// <summary>
	/// The flag is stored as a single byte at offset 16 of the category.
	/// </summary>
	internal static unsafe void SetCategoryFlag( CCategory *category, [MarshalAs(UnmanagedType.U1)] bool value )
	{
		*(bool *)((byte *)category+16) = value;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetCategoryFlag( CCategory *category )
	{
		// Any nonzero byte reads as true, not only the value 1.
		return *((byte *)category+16)!=0;
	}
	/// <summary>
	/// Offset 12 holds a pointer to the category's minigame array rather than the array itself, so
	/// the returned address is what the category points at.
	/// </summary>
	internal static unsafe std.MinigameVector * GetCategoryMinigames( CCategory *category )
	{
		return (std.MinigameVector *)*(int *)((byte *)category+12);
	}
	/// <summary>
	/// Offset 4 of a category holds the pointer to its image.
	/// </summary>
	internal static unsafe CClickableImage * GetCategoryImage( CCategory *category )
	{
		return (CClickableImage *)*(int *)((byte *)category+4);
	}
	/// <summary>
	/// The int at offset 8 is reinterpreted as a CategoryType without any range check, so a value
	/// outside the enum's named members passes through unchanged.
	/// </summary>
	internal static unsafe CategoryType GetCategoryType( CCategory *category )
	{
		return (CategoryType )(*(int *)((byte *)category+8));
	}
	/// <summary>
	/// Like DeallocateImages, this frees the block at _Ptr with one delete call regardless of
	/// count.
	/// </summary>
	internal static unsafe void DeallocateMinigames( std.MinigameAllocator *allocator, CAbstractMinigame **_Ptr, uint count )
	{
		delete(_Ptr);
	}
	/// <summary>
	/// Writes x at offset 0 and y at offset 4, then returns the same pointer so the call can be
	/// used in place of the point.
	/// </summary>
	internal static unsafe CPoint * ConstructPoint( CPoint *point, int  initX, int  initY )
	{
		*(int *)point = initX;
		*(int *)((byte *)point+4) = initY;
		return point;
	}
	internal static unsafe void DestroyClickableImage( CClickableImage *image )
	{
	}
	/// <summary>
	/// Clickable image layout as these accessors and the draw routines read it: width int at 0,
	/// height int at 4, texture name at 8, x at 12, y at 16, alpha float at 20, scale float at 24
	/// and rotation float at 28.
	/// </summary>
	internal static unsafe int GetImageWidth( CClickableImage *image )
	{
		return *(int *)image;
	}
	internal static unsafe float GetImageScale( CClickableImage *image )
	{
		return *(float *)((byte *)image+24);
	}
	internal static unsafe int GetImageHeight( CClickableImage *image )
	{
		return *(int *)((byte *)image+4);
	}
	/// <summary>
	/// Alpha becomes the fourth colour component in DrawImage and DrawImageStretched, so it scales
	/// the texture's opacity on the next draw.
	/// </summary>
	internal static unsafe void SetImageAlpha( CClickableImage *image, float  alpha )
	{
		*(float *)((byte *)image+20) = alpha;
	}
	internal static unsafe float GetImageAlpha( CClickableImage *image )
	{
		return *(float *)((byte *)image+20);
	}
	internal static unsafe void SetImageScale( CClickableImage *image, float  scale )
	{
		*(float *)((byte *)image+24) = scale;
	}
	internal static unsafe void SetImagePosition( CClickableImage *image, int  x, int  y )
	{
		*(int *)((byte *)image+12) = x;
		*(int *)((byte *)image+16) = y;
	}
	/// <summary>
	/// Fills the caller's point from offsets 12 and 16 and returns that same point. No storage is
	/// allocated.
	/// </summary>
	internal static unsafe CPoint * GetImagePosition( CClickableImage *image, CPoint *result )
	{
		*(int *)result = *(int *)((byte *)image+12);
		*(int *)((byte *)result+4) = *(int *)((byte *)image+16);
		return result;
	}
	/// <summary>
	/// Draws the image's texture as a width-by-height quad centred on its position, scaled and
	/// rotated about that centre. Two pushed matrices, each popped at the end, leave the caller's
	/// matrix unchanged.
	/// </summary>
	internal static unsafe void DrawImage( CClickableImage *image )
	{
		glPushMatrix();
		// OpenGL multiplies each new transform onto the current one, so vertices are rotated
		// first, then scaled, and last moved to the image position.
		glTranslatef(*(int *)((byte *)image+12), *(int *)((byte *)image+16), 0);
		glScalef(*(float *)((byte *)image+24), *(float *)((byte *)image+24), 0);
		glRotatef(*(float *)((byte *)image+28), 0, 0, 1);
		glPushMatrix();
		// Shifting by half the size puts the quad's centre at the origin of the outer transform.
		// For example, a 64x32 image at (100,50) with scale 1 and no rotation covers x 68..132 and
		// y 34..66.
		glTranslatef(-*(int *)image*0.5f, -*(int *)((byte *)image+4)*0.5f, 0);
		glBindTexture(3553U, (uint )(*(int *)((byte *)image+8)));
		// A white base colour leaves the texture's colours as they are, so only the alpha from
		// offset 20 changes how it looks.
		glColor4f(1, 1, 1, *(float *)((byte *)image+20));
		glBegin((1U<<3)+1U);
		// Texture v is 1 at vertex y 0 and 0 at vertex y equal to the height, which flips the
		// texture vertically relative to vertex y.
		glTexCoord2f(0, 1);
		glVertex2i(0, 0);
		glTexCoord2f(1, 1);
		glVertex2i(*(int *)image, 0);
		glTexCoord2f(1, 0);
		glVertex2i(*(int *)image, *(int *)((byte *)image+4));
		glTexCoord2f(0, 0);
		glVertex2i(0, *(int *)((byte *)image+4));
		glEnd();
		glPopMatrix();
		glPopMatrix();
	}
	/// <summary>
	/// Draws the same texture with the same alpha, scale and rotation, but the quad's size comes
	/// from the arguments instead of the image's width and height. There is no centring shift, so
	/// the quad's corner sits at the image position and it pivots around that corner.
	/// </summary>
	internal static unsafe void DrawImageStretched( CClickableImage *image, int  screenWidth, int  screenHeight )
	{
		glPushMatrix();
		glTranslatef(*(int *)((byte *)image+12), *(int *)((byte *)image+16), 0);
		glScalef(*(float *)((byte *)image+24), *(float *)((byte *)image+24), 0);
		glRotatef(*(float *)((byte *)image+28), 0, 0, 1);
		glPushMatrix();
		glBindTexture(3553U, (uint )(*(int *)((byte *)image+8)));
		glColor4f(1, 1, 1, *(float *)((byte *)image+20));
		glBegin((1U<<3)+1U);
		glTexCoord2f(0, 1);
		glVertex2i(0, 0);
		glTexCoord2f(1, 1);
		int bottom;
		// The quad extends one unit past the given size on each axis. With 800x600 it spans 0..801
		// by 0..601 before scaling and translation.
		int right = screenWidth+1;
		glVertex2i(right, 0);
		glTexCoord2f(1, 0);
		bottom = screenHeight+1;
		glVertex2i(right, bottom);
		glTexCoord2f(0, 0);
		glVertex2i(0, bottom);
		glEnd();
		glPopMatrix();
		glPopMatrix();
	}
	/// <summary>
	/// Builds the top-level controller. Offset 0 stores the model, and offsets 4 through 116 hold
	/// one sub-controller pointer each: title 4, main menu 8, sub menu 12, credits 16, minigames
	/// 1_1..1_10 at 20..56, 2_1..2_9 at 60..92, 3_1..3_5 at 96..112, and rewards 116. Every
	/// sub-controller receives the same model.
	/// </summary>
	internal static unsafe CController * ConstructController( CController *controller, CModel *model )
	{
		*(int *)controller = (int )model;
		bool constructed;

		// Each block follows one pattern: allocate 4 bytes, run the constructor only if the
		// allocation came back non-null, free the raw block if the constructor throws, and store
		// the resulting pointer in its slot.
		CTitleController *titleAllocated = (CTitleController *)@new(4U);
		CTitleController *title;
		constructed = false;
		try
		{
			// A null allocation leaves the local null, and null is what gets stored.
			// DestroyController skips null slots.
			title = titleAllocated!=null ? TitleControllerConstruct(titleAllocated, model) : null;
			constructed = true;
		}
		finally
		{
			// This runs only when the constructor throws. The raw block is freed and the exception
			// continues outward, so the remaining slots are never filled.
			if (!constructed)
			{
				delete(titleAllocated);
			}
		}
		*(int *)((byte *)controller+4) = (int )title;

		CMainMenuController *mainMenuAllocated = (CMainMenuController *)@new(4U);
		CMainMenuController *mainMenu;
		constructed = false;
		try
		{
			mainMenu = mainMenuAllocated!=null ? MainMenuControllerConstruct(mainMenuAllocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(mainMenuAllocated);
			}
		}
		*(int *)((byte *)controller+8) = (int )mainMenu;

		// Credits is built before the sub menu but written to offset 16, while the sub menu goes
		// to offset 12. Construction order and slot order differ here.
		CCreditsController *creditsAllocated = (CCreditsController *)@new(4U);
		CCreditsController *credits;
		constructed = false;
		try
		{
			credits = creditsAllocated!=null ? CreditsControllerConstruct(creditsAllocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(creditsAllocated);
			}
		}
		*(int *)((byte *)controller+16) = (int )credits;

		// The sub menu's slot at offset 12 lies between the main menu and the credits.
		CSubMenuController *subMenuAllocated = (CSubMenuController *)@new(4U);
		CSubMenuController *subMenu;
		constructed = false;
		try
		{
			subMenu = subMenuAllocated!=null ? SubMenuControllerConstruct(subMenuAllocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(subMenuAllocated);
			}
		}
		*(int *)((byte *)controller+12) = (int )subMenu;

		// The ten first-group minigame controllers fill consecutive 4-byte slots from offset 20 to
		// 56, in numeric order.
		CMinigame1_1Controller *minigame1_1Allocated = (CMinigame1_1Controller *)@new(4U);
		CMinigame1_1Controller *minigame1_1;
		constructed = false;
		try
		{
			minigame1_1 = minigame1_1Allocated!=null ? Minigame1_1ControllerConstruct(minigame1_1Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_1Allocated);
			}
		}
		*(int *)((byte *)controller+20) = (int )minigame1_1;

		CMinigame1_2Controller *minigame1_2Allocated = (CMinigame1_2Controller *)@new(4U);
		CMinigame1_2Controller *minigame1_2;
		constructed = false;
		try
		{
			minigame1_2 = minigame1_2Allocated!=null ? Minigame1_2ControllerConstruct(minigame1_2Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_2Allocated);
			}
		}
		*(int *)((byte *)controller+24) = (int )minigame1_2;

		CMinigame1_3Controller *minigame1_3Allocated = (CMinigame1_3Controller *)@new(4U);
		CMinigame1_3Controller *minigame1_3;
		constructed = false;
		try
		{
			minigame1_3 = minigame1_3Allocated!=null ? Minigame1_3ControllerConstruct(minigame1_3Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_3Allocated);
			}
		}
		*(int *)((byte *)controller+28) = (int )minigame1_3;

		CMinigame1_4Controller *minigame1_4Allocated = (CMinigame1_4Controller *)@new(4U);
		CMinigame1_4Controller *minigame1_4;
		constructed = false;
		try
		{
			minigame1_4 = minigame1_4Allocated!=null ? Minigame1_4ControllerConstruct(minigame1_4Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_4Allocated);
			}
		}
		*(int *)((byte *)controller+32) = (int )minigame1_4;

		CMinigame1_5Controller *minigame1_5Allocated = (CMinigame1_5Controller *)@new(4U);
		CMinigame1_5Controller *minigame1_5;
		constructed = false;
		try
		{
			minigame1_5 = minigame1_5Allocated!=null ? Minigame1_5ControllerConstruct(minigame1_5Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_5Allocated);
			}
		}
		*(int *)((byte *)controller+36) = (int )minigame1_5;

		CMinigame1_6Controller *minigame1_6Allocated = (CMinigame1_6Controller *)@new(4U);
		CMinigame1_6Controller *minigame1_6;
		constructed = false;
		try
		{
			minigame1_6 = minigame1_6Allocated!=null ? Minigame1_6ControllerConstruct(minigame1_6Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_6Allocated);
			}
		}
		*(int *)((byte *)controller+40) = (int )minigame1_6;

		CMinigame1_7Controller *minigame1_7Allocated = (CMinigame1_7Controller *)@new(4U);
		CMinigame1_7Controller *minigame1_7;
		constructed = false;
		try
		{
			minigame1_7 = minigame1_7Allocated!=null ? Minigame1_7ControllerConstruct(minigame1_7Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_7Allocated);
			}
		}
		*(int *)((byte *)controller+44) = (int )minigame1_7;

		CMinigame1_8Controller *minigame1_8Allocated = (CMinigame1_8Controller *)@new(4U);
		CMinigame1_8Controller *minigame1_8;
		constructed = false;
		try
		{
			minigame1_8 = minigame1_8Allocated!=null ? Minigame1_8ControllerConstruct(minigame1_8Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_8Allocated);
			}
		}
		*(int *)((byte *)controller+48) = (int )minigame1_8;

		CMinigame1_9Controller *minigame1_9Allocated = (CMinigame1_9Controller *)@new(4U);
		CMinigame1_9Controller *minigame1_9;
		constructed = false;
		try
		{
			minigame1_9 = minigame1_9Allocated!=null ? Minigame1_9ControllerConstruct(minigame1_9Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_9Allocated);
			}
		}
		*(int *)((byte *)controller+52) = (int )minigame1_9;

		CMinigame1_10Controller *minigame1_10Allocated = (CMinigame1_10Controller *)@new(4U);
		CMinigame1_10Controller *minigame1_10;
		constructed = false;
		try
		{
			minigame1_10 = minigame1_10Allocated!=null ? Minigame1_10ControllerConstruct(minigame1_10Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame1_10Allocated);
			}
		}
		*(int *)((byte *)controller+56) = (int )minigame1_10;

		// The nine second-group minigame controllers follow at offsets 60 through 92.
		CMinigame2_1Controller *minigame2_1Allocated = (CMinigame2_1Controller *)@new(4U);
		CMinigame2_1Controller *minigame2_1;
		constructed = false;
		try
		{
			minigame2_1 = minigame2_1Allocated!=null ? Minigame2_1ControllerConstruct(minigame2_1Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_1Allocated);
			}
		}
		*(int *)((byte *)controller+60) = (int )minigame2_1;

		CMinigame2_2Controller *minigame2_2Allocated = (CMinigame2_2Controller *)@new(4U);
		CMinigame2_2Controller *minigame2_2;
		constructed = false;
		try
		{
			minigame2_2 = minigame2_2Allocated!=null ? Minigame2_2ControllerConstruct(minigame2_2Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_2Allocated);
			}
		}
		*(int *)((byte *)controller+64) = (int )minigame2_2;

		CMinigame2_3Controller *minigame2_3Allocated = (CMinigame2_3Controller *)@new(4U);
		CMinigame2_3Controller *minigame2_3;
		constructed = false;
		try
		{
			minigame2_3 = minigame2_3Allocated!=null ? Minigame2_3ControllerConstruct(minigame2_3Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_3Allocated);
			}
		}
		*(int *)((byte *)controller+68) = (int )minigame2_3;

		CMinigame2_4Controller *minigame2_4Allocated = (CMinigame2_4Controller *)@new(4U);
		CMinigame2_4Controller *minigame2_4;
		constructed = false;
		try
		{
			minigame2_4 = minigame2_4Allocated!=null ? Minigame2_4ControllerConstruct(minigame2_4Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_4Allocated);
			}
		}
		*(int *)((byte *)controller+72) = (int )minigame2_4;

		CMinigame2_5Controller *minigame2_5Allocated = (CMinigame2_5Controller *)@new(4U);
		CMinigame2_5Controller *minigame2_5;
		constructed = false;
		try
		{
			minigame2_5 = minigame2_5Allocated!=null ? Minigame2_5ControllerConstruct(minigame2_5Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_5Allocated);
			}
		}
		*(int *)((byte *)controller+76) = (int )minigame2_5;

		CMinigame2_6Controller *minigame2_6Allocated = (CMinigame2_6Controller *)@new(4U);
		CMinigame2_6Controller *minigame2_6;
		constructed = false;
		try
		{
			minigame2_6 = minigame2_6Allocated!=null ? Minigame2_6ControllerConstruct(minigame2_6Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_6Allocated);
			}
		}
		*(int *)((byte *)controller+80) = (int )minigame2_6;

		CMinigame2_7Controller *minigame2_7Allocated = (CMinigame2_7Controller *)@new(4U);
		CMinigame2_7Controller *minigame2_7;
		constructed = false;
		try
		{
			minigame2_7 = minigame2_7Allocated!=null ? Minigame2_7ControllerConstruct(minigame2_7Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_7Allocated);
			}
		}
		*(int *)((byte *)controller+84) = (int )minigame2_7;

		CMinigame2_8Controller *minigame2_8Allocated = (CMinigame2_8Controller *)@new(4U);
		CMinigame2_8Controller *minigame2_8;
		constructed = false;
		try
		{
			minigame2_8 = minigame2_8Allocated!=null ? Minigame2_8ControllerConstruct(minigame2_8Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_8Allocated);
			}
		}
		*(int *)((byte *)controller+88) = (int )minigame2_8;

		CMinigame2_9Controller *minigame2_9Allocated = (CMinigame2_9Controller *)@new(4U);
		CMinigame2_9Controller *minigame2_9;
		constructed = false;
		try
		{
			minigame2_9 = minigame2_9Allocated!=null ? Minigame2_9ControllerConstruct(minigame2_9Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame2_9Allocated);
			}
		}
		*(int *)((byte *)controller+92) = (int )minigame2_9;

		// The five third-group minigame controllers occupy offsets 96 through 112.
		CMinigame3_1Controller *minigame3_1Allocated = (CMinigame3_1Controller *)@new(4U);
		CMinigame3_1Controller *minigame3_1;
		constructed = false;
		try
		{
			minigame3_1 = minigame3_1Allocated!=null ? Minigame3_1ControllerConstruct(minigame3_1Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame3_1Allocated);
			}
		}
		*(int *)((byte *)controller+96) = (int )minigame3_1;

		CMinigame3_2Controller *minigame3_2Allocated = (CMinigame3_2Controller *)@new(4U);
		CMinigame3_2Controller *minigame3_2;
		constructed = false;
		try
		{
			minigame3_2 = minigame3_2Allocated!=null ? Minigame3_2ControllerConstruct(minigame3_2Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame3_2Allocated);
			}
		}
		*(int *)((byte *)controller+100) = (int )minigame3_2;

		CMinigame3_3Controller *minigame3_3Allocated = (CMinigame3_3Controller *)@new(4U);
		CMinigame3_3Controller *minigame3_3;
		constructed = false;
		try
		{
			minigame3_3 = minigame3_3Allocated!=null ? Minigame3_3ControllerConstruct(minigame3_3Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame3_3Allocated);
			}
		}
		*(int *)((byte *)controller+104) = (int )minigame3_3;

		CMinigame3_4Controller *minigame3_4Allocated = (CMinigame3_4Controller *)@new(4U);
		CMinigame3_4Controller *minigame3_4;
		constructed = false;
		try
		{
			minigame3_4 = minigame3_4Allocated!=null ? Minigame3_4ControllerConstruct(minigame3_4Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame3_4Allocated);
			}
		}
		*(int *)((byte *)controller+108) = (int )minigame3_4;

		CMinigame3_5Controller *minigame3_5Allocated = (CMinigame3_5Controller *)@new(4U);
		CMinigame3_5Controller *minigame3_5;
		constructed = false;
		try
		{
			minigame3_5 = minigame3_5Allocated!=null ? Minigame3_5ControllerConstruct(minigame3_5Allocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(minigame3_5Allocated);
			}
		}
		*(int *)((byte *)controller+112) = (int )minigame3_5;

		// The rewards controller takes the last slot, at offset 116.
		CMinigameRewardsController *rewardsAllocated = (CMinigameRewardsController *)@new(4U);
		CMinigameRewardsController *rewards;
		constructed = false;
		try
		{
			rewards = rewardsAllocated!=null ? MinigameRewardsControllerConstruct(rewardsAllocated, model) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(rewardsAllocated);
			}
		}
		*(int *)((byte *)controller+116) = (int )rewards;
		// The same controller pointer is returned, now with all 29 sub-controller slots written.
		return controller;
	}
	/// <summary>
	/// Releases every sub-controller slot in ascending offset order, from title at 4 to rewards at
	/// 116. Each non-null pointer is destructed and its memory freed. The model pointer at offset 0
	/// is left alone.
	/// </summary>
	internal static unsafe void DestroyController( CController *controller )
	{
		CMinigame1_2Controller *minigame1_2;
		CMinigame1_1Controller *minigame1_1;
		CCreditsController *credits;
		CSubMenuController *subMenu;
		CMainMenuController *mainMenu;
		CTitleController *title;
		// A null slot, such as one whose allocation failed in ConstructController, is skipped.
		title = (CTitleController *)*(int *)((byte *)controller+4) ;
		if (title!=null)
		{
			TitleControllerDestruct(title);
			delete(title);
		}
		mainMenu = (CMainMenuController *)*(int *)((byte *)controller+8) ;
		if (mainMenu!=null)
		{
			MainMenuControllerDestruct(mainMenu);
			delete(mainMenu);
		}
		subMenu = (CSubMenuController *)*(int *)((byte *)controller+12) ;
		if (subMenu!=null)
		{
			SubMenuControllerDestruct(subMenu);
			delete(subMenu);
		}
		credits = (CCreditsController *)*(int *)((byte *)controller+16) ;
		if (credits!=null)
		{
			CreditsControllerDestruct(credits);
			delete(credits);
		}
		minigame1_1 = (CMinigame1_1Controller *)*(int *)((byte *)controller+20) ;
		if (minigame1_1!=null)
		{
			Minigame1_1ControllerDestruct(minigame1_1);
			delete(minigame1_1);
		}
		minigame1_2 = (CMinigame1_2Controller *)*(int *)((byte *)controller+24) ;
		if (minigame1_2!=null)
		{
			Minigame1_2ControllerDestruct(minigame1_2);
			delete(minigame1_2);
		}
		CMinigameRewardsController *rewards;
		CMinigame3_5Controller *minigame3_5;
		CMinigame3_4Controller *minigame3_4;
		CMinigame3_3Controller *minigame3_3;
		CMinigame3_2Controller *minigame3_2;
		CMinigame3_1Controller *minigame3_1;
		CMinigame2_9Controller *minigame2_9;
		CMinigame2_8Controller *minigame2_8;
		CMinigame2_7Controller *minigame2_7;
		CMinigame2_6Controller *minigame2_6;
		CMinigame2_5Controller *minigame2_5;
		CMinigame2_4Controller *minigame2_4;
		CMinigame2_3Controller *minigame2_3;
		CMinigame2_2Controller *minigame2_2;
		CMinigame2_1Controller *minigame2_1;
		CMinigame1_10Controller *minigame1_10;
		CMinigame1_9Controller *minigame1_9;
		CMinigame1_8Controller *minigame1_8;
		CMinigame1_7Controller *minigame1_7;
		CMinigame1_6Controller *minigame1_6;
		CMinigame1_5Controller *minigame1_5;
		CMinigame1_4Controller *minigame1_4;
		CMinigame1_3Controller *minigame1_3;
		// From here on each slot goes through its Delete... helper with flags 1. That does the
		// same as the explicit destruct-then-delete used for the first six slots.
		minigame1_3 = (CMinigame1_3Controller *)*(int *)((byte *)controller+28) ;
		if (minigame1_3!=null)
		{
			DeleteMinigame1_3Controller(minigame1_3, 1U);
		}
		minigame1_4 = (CMinigame1_4Controller *)*(int *)((byte *)controller+32) ;
		if (minigame1_4!=null)
		{
			DeleteMinigame1_4Controller(minigame1_4, 1U);
		}
		minigame1_5 = (CMinigame1_5Controller *)*(int *)((byte *)controller+36) ;
		if (minigame1_5!=null)
		{
			DeleteMinigame1_5Controller(minigame1_5, 1U);
		}
		minigame1_6 = (CMinigame1_6Controller *)*(int *)((byte *)controller+40) ;
		if (minigame1_6!=null)
		{
			DeleteMinigame1_6Controller(minigame1_6, 1U);
		}
		minigame1_7 = (CMinigame1_7Controller *)*(int *)((byte *)controller+44) ;
		if (minigame1_7!=null)
		{
			DeleteMinigame1_7Controller(minigame1_7, 1U);
		}
		minigame1_8 = (CMinigame1_8Controller *)*(int *)((byte *)controller+48) ;
		if (minigame1_8!=null)
		{
			DeleteMinigame1_8Controller(minigame1_8, 1U);
		}
		minigame1_9 = (CMinigame1_9Controller *)*(int *)((byte *)controller+52) ;
		if (minigame1_9!=null)
		{
			DeleteMinigame1_9Controller(minigame1_9, 1U);
		}
		minigame1_10 = (CMinigame1_10Controller *)*(int *)((byte *)controller+56) ;
		if (minigame1_10!=null)
		{
			DeleteMinigame1_10Controller(minigame1_10, 1U);
		}
		minigame2_1 = (CMinigame2_1Controller *)*(int *)((byte *)controller+60) ;
		if (minigame2_1!=null)
		{
			DeleteMinigame2_1Controller(minigame2_1, 1U);
		}
		minigame2_2 = (CMinigame2_2Controller *)*(int *)((byte *)controller+64) ;
		if (minigame2_2!=null)
		{
			DeleteMinigame2_2Controller(minigame2_2, 1U);
		}
		minigame2_3 = (CMinigame2_3Controller *)*(int *)((byte *)controller+68) ;
		if (minigame2_3!=null)
		{
			DeleteMinigame2_3Controller(minigame2_3, 1U);
		}
		minigame2_4 = (CMinigame2_4Controller *)*(int *)((byte *)controller+72) ;
		if (minigame2_4!=null)
		{
			DeleteMinigame2_4Controller(minigame2_4, 1U);
		}
		minigame2_5 = (CMinigame2_5Controller *)*(int *)((byte *)controller+76) ;
		if (minigame2_5!=null)
		{
			DeleteMinigame2_5Controller(minigame2_5, 1U);
		}
		minigame2_6 = (CMinigame2_6Controller *)*(int *)((byte *)controller+80) ;
		if (minigame2_6!=null)
		{
			DeleteMinigame2_6Controller(minigame2_6, 1U);
		}
		minigame2_7 = (CMinigame2_7Controller *)*(int *)((byte *)controller+84) ;
		if (minigame2_7!=null)
		{
			DeleteMinigame2_7Controller(minigame2_7, 1U);
		}
		minigame2_8 = (CMinigame2_8Controller *)*(int *)((byte *)controller+88) ;
		if (minigame2_8!=null)
		{
			DeleteMinigame2_8Controller(minigame2_8, 1U);
		}
		minigame2_9 = (CMinigame2_9Controller *)*(int *)((byte *)controller+92) ;
		if (minigame2_9!=null)
		{
			DeleteMinigame2_9Controller(minigame2_9, 1U);
		}
		minigame3_1 = (CMinigame3_1Controller *)*(int *)((byte *)controller+96) ;
		if (minigame3_1!=null)
		{
			DeleteMinigame3_1Controller(minigame3_1, 1U);
		}
		minigame3_2 = (CMinigame3_2Controller *)*(int *)((byte *)controller+100) ;
		if (minigame3_2!=null)
		{
			DeleteMinigame3_2Controller(minigame3_2, 1U);
		}
		minigame3_3 = (CMinigame3_3Controller *)*(int *)((byte *)controller+104) ;
		if (minigame3_3!=null)
		{
			DeleteMinigame3_3Controller(minigame3_3, 1U);
		}
		minigame3_4 = (CMinigame3_4Controller *)*(int *)((byte *)controller+108) ;
		if (minigame3_4!=null)
		{
			DeleteMinigame3_4Controller(minigame3_4, 1U);
		}
		minigame3_5 = (CMinigame3_5Controller *)*(int *)((byte *)controller+112) ;
		if (minigame3_5!=null)
		{
			DeleteMinigame3_5Controller(minigame3_5, 1U);
		}
		// Rewards is released last, matching its place as the final slot.
		rewards = (CMinigameRewardsController *)*(int *)((byte *)controller+116) ;
		if (rewards!=null)
		{
			DeleteMinigameRewardsController(rewards, 1U);
		}
	}
	/// <summary>
	/// All the minigame Delete helpers below share this shape: call the matching destructor, free
	/// the memory only when bit 0 of flags is set, and return the pointer either way.
	/// DestroyController always passes 1, so each object is freed.
	/// </summary>
	internal static unsafe void * DeleteMinigame1_3Controller( CMinigame1_3Controller *controller, uint  flags )
	{
		Minigame1_3ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_4Controller( CMinigame1_4Controller *controller, uint  flags )
	{
		Minigame1_4ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_5Controller( CMinigame1_5Controller *controller, uint  flags )
	{
		Minigame1_5ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_6Controller( CMinigame1_6Controller *controller, uint  flags )
	{
		Minigame1_6ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_7Controller( CMinigame1_7Controller *controller, uint  flags )
	{
		Minigame1_7ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_8Controller( CMinigame1_8Controller *controller, uint  flags )
	{
		Minigame1_8ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_9Controller( CMinigame1_9Controller *controller, uint  flags )
	{
		Minigame1_9ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame1_10Controller( CMinigame1_10Controller *controller, uint  flags )
	{
		Minigame1_10ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_1Controller( CMinigame2_1Controller *controller, uint  flags )
	{
		Minigame2_1ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_2Controller( CMinigame2_2Controller *controller, uint  flags )
	{
		Minigame2_2ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_3Controller( CMinigame2_3Controller *controller, uint  flags )
	{
		Minigame2_3ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_4Controller( CMinigame2_4Controller *controller, uint  flags )
	{
		Minigame2_4ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_5Controller( CMinigame2_5Controller *controller, uint  flags )
	{
		Minigame2_5ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_6Controller( CMinigame2_6Controller *controller, uint  flags )
	{
		Minigame2_6ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_7Controller( CMinigame2_7Controller *controller, uint  flags )
	{
		Minigame2_7ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_8Controller( CMinigame2_8Controller *controller, uint  flags )
	{
		Minigame2_8ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame2_9Controller( CMinigame2_9Controller *controller, uint  flags )
	{
		Minigame2_9ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame3_1Controller( CMinigame3_1Controller *controller, uint  flags )
	{
		Minigame3_1ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame3_2Controller( CMinigame3_2Controller *controller, uint  flags )
	{
		Minigame3_2ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame3_3Controller( CMinigame3_3Controller *controller, uint  flags )
	{
		Minigame3_3ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame3_4Controller( CMinigame3_4Controller *controller, uint  flags )
	{
		Minigame3_4ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	internal static unsafe void * DeleteMinigame3_5Controller( CMinigame3_5Controller *controller, uint  flags )
	{
		Minigame3_5ControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
	/// <summary>
	/// The rewards variant follows the same flags rule: with flags 0 the controller is only
	/// destructed, and its memory stays with the caller.
	/// </summary>
	internal static unsafe void * DeleteMinigameRewardsController( CMinigameRewardsController *controller, uint  flags )
	{
		MinigameRewardsControllerDestruct(controller);
		if ((flags&1U)!=0U)
		{
			delete(controller);
		}
		return controller;
	}
}
