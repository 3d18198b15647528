/*
 * Implements stream-buffer helpers that put a C file behind a stream, with push-back and
 * conversion-facet handling. It also holds pointer-copy helpers for the category and minigame
 * vectors, and the screens of a small game: a reward scene, an animated splash, a category
 * sub-menu and a title screen with their controllers. Every object is a raw block whose fields are
 * read and written at fixed byte offsets. Most screen objects keep the model pointer at offset 0
 * (the splash keeps it at 4) and pass it to Model* calls that change game state, cursor, points or
 * minigame type. Controllers turn mouse events into hit tests on the screen the model returns, and
 * the sub-menu stores a chosen item on mouse-up but acts on it only when its slide-in drawing
 * reaches its limit. The file ends with module-load support routines for mixed native and managed
 * code.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Puts one byte back in front of the read position. Three ways are tried in order: step the
    /// read pointer back over a matching byte, hand the byte to ungetc when no conversion object is
    /// set, or store it in the one-byte slot at offset 72 and read from there. It returns _Meta on
    /// success, 0 for a successful step back with _Meta -1, and -1 on failure.
    /// </summary>
    internal static unsafe int FileBufferPbackfail(std.filebuf* buffer, int _Meta)
    {
        int result;

        // The step-back path needs a read area with at least one byte before the current position.
        // Both addresses are compared as unsigned values.
        if (StreambufGptr((std.streambuf*)buffer) != null && (uint)StreambufEback((std.streambuf*)buffer) < (uint)StreambufGptr((std.streambuf*)buffer))
        {
            // An argument of -1 means only back up. Any other value must equal the byte just
            // before the read pointer, taken as an unsigned byte, so _Meta 200 matches a stored
            // byte that sbyte reads as -56.
            if (-1U == (uint)_Meta || (byte)*(sbyte*)(StreambufGptr((std.streambuf*)buffer) - 1) == _Meta)
            {
                StreambufGndec((std.streambuf*)buffer);

                // A successful push-back of -1 must not return the end-of-file value, so 0 is
                // returned instead.
                if (_Meta == -1)
                    result = 0;
                else
                    result = _Meta;
                return result;
            }
        }

        // Offset 84 holds the C file pointer, and zero there means no file is attached.
        uint file = *(uint*)((int)buffer + 84);

        // Without a file nothing more can be done, and -1 carries no byte to push, so both cases
        // fail here.
        if ((file == 0u) || (-1U == (uint)_Meta))
        {
            return -1;
        }

        // Offset 68 is zero only when no conversion object is in use (see FileBufferImbue). Only then can the
        // raw byte go back into the file through ungetc.
        if (*(int*)((int)buffer + 68) == 0)
        {
            // ungetc returns -1 when it refuses the byte, so result is 1 only when the byte was
            // accepted.
            if (ungetc((byte)_Meta, (_iobuf*)file) == -1)

                result = 0;
            
            else
                
                result = 1;
            
            // When ungetc refuses the byte, control falls through to the one-byte slot below.
            if ((sbyte)result != 0)
            {
                return _Meta;
            }

        }

        // Offset 72 is a one-byte slot inside the buffer object. FileBufferSetBack makes it the
        // read area with offset 73 as the end, so it holds exactly one byte.
        int pushBackSlot = (int)buffer + 72;

        // If the read pointer already sits at the slot, the slot is taken, and a second push-back
        // fails with -1.
        if ((int)StreambufGptr((std.streambuf*)buffer) != pushBackSlot)
        {
            *(sbyte*)pushBackSlot = (sbyte)_Meta;

            // SetBack saves the real read area at offsets 60 and 64 before switching to the slot,
            // so FileBufferResetBack can restore it later.
            FileBufferSetBack(buffer);

            return _Meta;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Asks the C runtime to change the file's buffering, then rebuilds the stream state from the
    /// same file so the read and write areas follow the new buffer. It returns buffer on success,
    /// and null when no file is open or setvbuf refuses.
    /// </summary>
    internal static unsafe std.streambuf* FileBufferSetbuf(std.filebuf* buffer, sbyte* _Buffer, long _Count)
    {
        int mode;
        uint file = *(uint*)((int)buffer + 84);

        if (file == 0u)
        {
            return null;
        }

        // A null buffer with a zero count selects mode 4. Every other pair, including a null
        // buffer with a nonzero count, selects mode 0.
        if ((_Buffer == null) && (_Count == 0L))
            mode = 4;
        else
            mode = 0;

        // _Count is cut to 32 bits for setvbuf, so 0x1_0000_0010 arrives as 16.
        if (setvbuf((_iobuf*)file, _Buffer, mode, (uint)_Count) == 0)
        {
            // Re-initialising with the open-file flag sets offset 80 again and zeroes the
            // conversion pointer at 68, so a facet stored earlier by FileBufferImbue no longer
            // applies.
            FileBufferInit(buffer, (_iobuf*)*(int*)((int)buffer + 84), std.filebuf._Initfl._Openfl);
            return (std.streambuf*)buffer;
        }

        return null;
    }

    /// <summary>
    /// If the locale's conversion facet reports that it never converts, offset 68 is cleared so the
    /// direct ungetc path in FileBufferPbackfail stays usable. Otherwise the facet is kept and the read and write
    /// areas are reset.
    /// </summary>
    internal static unsafe void FileBufferImbue(std.filebuf* buffer, std.locale* _Loc)
    {
        // UseFacetCodecvt takes the conversion facet from _Loc. Its address is what gets stored at
        // offset 68 when conversion is needed.
        std.codecvt* facet = UseFacetCodecvt(_Loc);

        if (CodecvtAlwaysNoconv((std.codecvt_base*)facet))
        {
            *(int*)((int)buffer + 68) = 0;
        }
        else
        {
            *(int*)((int)buffer + 68) = (int)facet;
            StreambufInit((std.streambuf*)buffer);
        }
    }

    /// <summary>
    /// Turns raw memory into an empty string in place and returns the same pointer. Offset 20 gets
    /// 15, offset 16 gets 0, and the first byte gets a terminating zero, so the text reads as
    /// empty.
    /// </summary>
    internal static unsafe std.basic_string* StdStringConstruct(std.basic_string* text)
    {
        *(int*)((int)text + 20) = 15;
        *(int*)((int)text + 16) = 0;
        *(sbyte*)text = 0;

        return text;
    }

    /// <summary>
    /// Closes the file. Returns buffer only if a file was open, FileBufferEndwrite succeeded and fclose returned 0;
    /// any failure gives null. fclose still runs after a failed FileBufferEndwrite, and every field is reset
    /// whatever the result.
    /// </summary>
    internal static unsafe std.filebuf* FileBufferClose(std.filebuf* buffer)
    {
        
        // result starts as buffer and can only be lowered to null, so a single failing step is
        // enough to report failure.
        std.filebuf* result = buffer;
    
        if (*(int*)((int)buffer + 84) == 0)
        {
          result = null;
        }
        else
        {
          // FileBufferEndwrite runs while the file is still attached. A false result is recorded,
          // but the close goes on.
          if (!FileBufferEndwrite(buffer))
          {
            result = null;
          }

          if (fclose((_iobuf*)*(int*)((int)buffer + 84)) != 0)
          {
            result = null;
          }
        }

        *(sbyte*)((int)buffer + 80) = 0;
        *(sbyte*)((int)buffer + 73) = 0;
        // The reset matches what FileBufferInit does with a null file: flags at 80 and 73 cleared,
        // areas reset, file pointer 0, state back to FileBufferInitialState and conversion pointer
        // 0. A second close therefore finds offset 84 at zero and returns null.
        StreambufInit((std.streambuf*)buffer);
        *(int*)((int)buffer + 84) = 0;
        *(int*)((int)buffer + 76) = FileBufferInitialState;
        *(int*)((int)buffer + 68) = 0;

        return result;
    }

    /// <summary>
    /// Binds the stream buffer to _File, which may be null, and puts every bookkeeping field back
    /// to its starting value. FileBufferSetbuf calls it with the file that is already attached.
    /// </summary>
    internal static unsafe void FileBufferInit(std.filebuf* buffer, _iobuf* _File, std.filebuf._Initfl _Which)
    {

      // Offset 80 is set only for the open-file case, and the close path (FileBufferClose) clears it again.
      *(sbyte*)((int)buffer + 80) = (sbyte)((_Which == std.filebuf._Initfl._Openfl) ? 1 : 0);
      *(sbyte*)((int)buffer + 73) = 0;
      // The plain StreambufInit empties both areas first. When a file is given, the second call
      // then ties them to that file's structure.
      StreambufInit((std.streambuf*)buffer);
      sbyte** fileBase;
      int* fileCount;
      if (_File != null)
      {
        // Both areas use the same three fields of the file structure: offset 8 as the base
        // pointer, offset 0 as the current pointer and offset 4 as the count. The stream therefore
        // works on the same storage the C file uses for its buffer pointer and count.
        fileBase = (sbyte**)((int)_File + 8);
        fileCount = (int*)((int)_File + 4);
        StreambufInit((std.streambuf*)buffer, fileBase, (sbyte**)_File, fileCount, fileBase, (sbyte**)_File, fileCount);
      }

      *(int*)((int)buffer + 84) = (int)_File;
      *(int*)((int)buffer + 76) = FileBufferInitialState;
      *(int*)((int)buffer + 68) = 0;
    }

    /// <summary>
    /// Undoes FileBufferSetBack. When reading from the push-back slot, the read area saved at offsets 60 and 64
    /// is restored. The end pointer is passed twice, so reading resumes at that saved end.
    /// </summary>
    internal static unsafe void FileBufferResetBack(std.filebuf* buffer)
    {
      // This acts only when the read area currently begins at the slot at offset 72. Otherwise the
      // area is left untouched.
      if ((int)StreambufEback((std.streambuf*)buffer) == (int)buffer + 72)
      {
        int savedEnd = *(int*)((int)buffer + 64);
        StreambufSetg((std.streambuf*)buffer, *(int*)((int)buffer + 60), savedEnd, savedEnd);
      }
    }

    /// <summary>
    /// Switches the read area to the one-byte slot at offset 72, ending at 73. The real area is
    /// saved only when the slot is not already active, so a repeated call keeps the first saved
    /// values instead of overwriting them with the slot's own address.
    /// </summary>
    internal static unsafe void FileBufferSetBack(std.filebuf* buffer)
    {
        int pushBackSlot = (int)buffer + 72;

        if ((int)StreambufEback((std.streambuf*)buffer) != pushBackSlot)
        {
            *(int*)((int)buffer + 60) = (int)StreambufEback((std.streambuf*)buffer);
            *(int*)((int)buffer + 64) = (int)StreambufEgptr((std.streambuf*)buffer);
        }

        StreambufSetg((std.streambuf*)buffer, (sbyte*)pushBackSlot, (sbyte*)pushBackSlot, (sbyte*)((int)buffer + 73));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CategoryIteratorNotEquals(std.CategoryIterator* iterator, std.CategoryIterator* _Right)
    {
        // Two iterators count as equal when their first 32-bit words match. The method returns
        // true only when those words differ.
        return ((*(int*)_Right == *(int*)iterator) ? 1 : 0) == 0;
    }

    internal static unsafe CCategory** CategoryVectorUcopy(std.CategoryVector* vector, std.CategoryIterator _First, std.CategoryIterator _Last, CCategory** _Ptr)
    {

      // Copies the range into uninitialised storage at _Ptr, using the allocator held at offset 12
      // of the vector. The default tag value only selects the non-scalar overload.
      return CategoryUninitCopy(_First, _Last, _Ptr, (std.CategoryAllocator*)((int)vector + 12), default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies the pointer stored at _Src into the slot at _Pdest. A null destination writes
    /// nothing. constructed becomes true on both paths, so the delete call in the finally block
    /// runs only if the write itself throws.
    /// </summary>
    internal static unsafe void CategoryPointerConstruct(std.CategoryAllocator* _Alval, CCategory** _Pdest, CCategory** _Src)
    {
      void* place = _Pdest;
      CCategory** destination = _Pdest;
      bool constructed = false;
      try
      {
        if (_Pdest == null)
        {
          constructed = true;
        }
        else
        {
          *_Pdest = *_Src;
          constructed = true;
        }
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
    /// Behaves like CategoryPointerConstruct. A null _Pdest leaves memory untouched, otherwise
    /// *_Src is written to *_Pdest, and the cleanup in finally runs only when that write throws.
    /// </summary>
    internal static unsafe void CategoryPointerConstructCopy(std.CategoryAllocator* _Alval, CCategory** _Pdest, CCategory** _Src)
    {
      void* place = _Pdest;
      CCategory** destination = _Pdest;
      bool constructed = false;
      try
      {
        if (_Pdest == null)
        {
          constructed = true;
        }
        else
        {
          *_Pdest = *_Src;
          constructed = true;
        }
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
    /// Minigame counterpart of the pointer construct helpers. It writes one CAbstractMinigame
    /// pointer from _Src into _Pdest and skips a null destination.
    /// </summary>
    internal static unsafe void MinigamePointerConstruct(std.MinigameAllocator* _Alval, CAbstractMinigame** _Pdest, CAbstractMinigame** _Src)
    {
      void* place = _Pdest;
      CAbstractMinigame** destination = _Pdest;
      bool constructed = false;
      try
      {
        if (_Pdest == null)
        {
          constructed = true;
        }
        else
        {
          *_Pdest = *_Src;
          constructed = true;
        }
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
    /// Moves a block of pointers to _Ptr through memmove, so the source and destination ranges may
    /// overlap. The return value is the address just after the last moved element; the vector
    /// argument is not read.
    /// </summary>
    internal static unsafe CCategory** CategoryVectorUmove(std.CategoryVector* vector, CCategory** _First, CCategory** _Last, CCategory** _Ptr)
    {
      // The byte distance is turned into an element count and back. For example, 12 bytes gives 3
      // pointers and then 12 bytes again, and a remainder such as 14 bytes rounds down to 12.
      int byteCount = (int)((uint)(((uint)_Last - (uint)_First >> 2) * 4));
      return (CCategory**)((int)memmove(_Ptr, _First, (uint)byteCount) + byteCount);
    }

    /// <summary>
    /// Minigame version of CategoryVectorUmove, with the same count rule and return value.
    /// </summary>
    internal static unsafe CAbstractMinigame** MinigameVectorUmove(std.MinigameVector* vector, CAbstractMinigame** _First, CAbstractMinigame** _Last, CAbstractMinigame** _Ptr)
    {
      int byteCount = (int)((uint)(((uint)_Last - (uint)_First >> 2) * 4));
      return (CAbstractMinigame**)((int)memmove(_Ptr, _First, (uint)byteCount) + byteCount);
    }

    /// <summary>
    /// Each widget goes through its own cleanup call before being freed: CustomButtonDestruct for buttons, DestroyClickableImage for
    /// images.
    /// </summary>
    internal static unsafe void RewardSceneRelease(CRewardScene* scene)
    {

      // Offsets 32 and 36 hold the two buttons and offsets 40 to 56 hold five clickable images.
      // Each one is destroyed and freed only when non-null, so a scene whose widgets were never
      // built releases nothing.
      CCustomButton* continueButton = (CCustomButton*)*(int*)((int)scene + 32);

      if (continueButton != null)
      {
        CustomButtonDestruct(continueButton);
        delete(continueButton);
      }

      CCustomButton* pointsButton = (CCustomButton*)*(int*)((int)scene + 36);
      if (pointsButton != null)
      {
        CustomButtonDestruct(pointsButton);
        delete(pointsButton);
      }

      CClickableImage* titleImage = (CClickableImage*)*(int*)((int)scene + 40);
      if (titleImage != null)
      {
        DestroyClickableImage(titleImage);
        delete(titleImage);
      }

      CClickableImage* firstMark = (CClickableImage*)*(int*)((int)scene + 44);
      if (firstMark != null)
      {
        DestroyClickableImage(firstMark);
        delete(firstMark);
      }

      CClickableImage* secondMark = (CClickableImage*)*(int*)((int)scene + 48);
      if (secondMark != null)
      {
        DestroyClickableImage(secondMark);
        delete(secondMark);
      }

      CClickableImage* thirdMark = (CClickableImage*)*(int*)((int)scene + 52);
      if (thirdMark != null)
      {
        DestroyClickableImage(thirdMark);
        delete(thirdMark);
      }

      CClickableImage* fourthMark = (CClickableImage*)*(int*)((int)scene + 56);
      if (fourthMark != null)
      {
        DestroyClickableImage(fourthMark);
        delete(fourthMark);
      }
    }

    /// <summary>
    /// Only an increase is forwarded: going from 3 to 5 passes 2 to ModelAddPoints. Lowering or repeating the
    /// value forwards nothing.
    /// </summary>
    internal static unsafe void RewardSceneSetPoints(CRewardScene* scene, int points)
    {

      // Points are kept at offset 12, and the model pointer used for ModelAddPoints sits at offset
      // 0.
      int oldPoints = *(int*)((int)scene + 12);
      if (points > oldPoints)
      {
        ModelAddPoints(*(int*)scene, points - oldPoints);
      }

      *(int*)((int)scene + 12) = points;
    }

    /// <summary>
    /// Stores the limit at offset 16. RewardSceneSetPoints does not compare points against this
    /// value.
    /// </summary>
    internal static unsafe void RewardSceneSetMaxPoints(CRewardScene* scene, int maxPoints)
    {
      *(int*)((int)scene + 16) = maxPoints;
    }
    
    /// <summary>
    /// Draws a bordered panel as two filled quads. The first is a frame inset 60 pixels from the
    /// sides and 110 from the top and bottom, and the second, in another colour, is inset 5 more on
    /// every edge. With w 800 and h 600 the frame covers x 60 to 740, y 110 to 490, and the inner
    /// quad x 65 to 735, y 115 to 485.
    /// </summary>
    internal static unsafe void RewardSceneDrawPanel(CRewardScene* scene, int w, int h)
    {

        // Two GL capabilities are switched off before the quads are drawn, and the end of the
        // method switches only the first of them back on.
        glDisable(3553u);
        glDisable(2929u);
        glColor4f(0.2627451f, 0.011764706f, 0.003921569f, 1f);
        glBegin(7u);
        glVertex2i(60, 110);
        int frameRight = w - 60;
        glVertex2i(frameRight, 110);
        int frameBottom = h - 110;
        glVertex2i(frameRight, frameBottom);
        glVertex2i(60, frameBottom);
        glEnd();
        glColor4f(1f, 0.6f, 0.16470589f, 1f);
        glBegin(7u);
        glVertex2i(65, 115);
        int panelRight = w - 65;
        glVertex2i(panelRight, 115);
        int panelBottom = h - 115;
        glVertex2i(panelRight, panelBottom);
        glVertex2i(65, panelBottom);
        glEnd();
        glEnable(3553u);
    }
    
    /// <summary>
    /// ModelPlayClickSound runs on every click. A hit on the button at offset 32 releases the scene's widgets
    /// before ModelLeaveMinigame is called.
    /// </summary>
    internal static unsafe void RewardSceneOnMouseUp(CRewardScene* scene, CPoint point)
        {

            // The click sound plays on every release, including one that lands outside both
            // buttons.
            ModelPlayClickSound(*(int*)scene);
            CustomButtonHitTest(*(int*)((int)scene + 36), point);
            if (CustomButtonHitTest(*(int*)((int)scene + 32), point))
            {
                RewardSceneRelease(scene);
                ModelLeaveMinigame(*(int*)scene);
            }
        }
    
    /// <summary>
    /// Hover highlight. Both buttons are unlit first, then only the button at offset 32 is relit
    /// when the pointer is over it, so moving off it clears the highlight on the next move.
    /// </summary>
    internal static unsafe void RewardSceneOnMouseMove(CRewardScene* scene, CPoint point)
        {
            
            CustomButtonSetLit(*(int*)((int)scene + 36), false);
            CustomButtonSetLit(*(int*)((int)scene + 32), false);
            CustomButtonHitTest(*(int*)((int)scene + 36), point);
            if (CustomButtonHitTest(*(int*)((int)scene + 32), point))
            {
                CustomButtonSetLit(*(int*)((int)scene + 32), true);
            }
        }
    
    internal static unsafe int RewardSceneGetPoints(CRewardScene* scene)
    {
            
            return *(int*)((int)scene + 12);
        }
    
    /// <summary>
    /// Stores the model at offset 4, marks music as pending at 24 and the animation as not built at
    /// 8, and clears the animation pointer at 20. SplashDraw relies on these values to build the
    /// animation and start the music.
    /// </summary>
    internal static unsafe CSplash* SplashConstruct(CSplash* splash, CModel* model)
        {
            
            *(int*)((int)splash + 4) = (int)model;
            *(sbyte*)((int)splash + 24) = 1;
            *(sbyte*)((int)splash + 8) = 0;
            *(int*)((int)splash + 20) = 0;

            return splash;
        }
    
    internal static unsafe void SplashRelease(CSplash* splash)
        {
            // The animation at offset 20 is freed only after AnimationDestruct has run on it, and
            // a null pointer skips both steps.
            CAnimation* animation = (CAnimation*)*(int*)((int)splash + 20);

            if (animation != null)
            {
                AnimationDestruct(animation);
                delete(animation);
            }

            *(sbyte*)((int)splash + 8) = 0;
        }
    
    /// <summary>
    /// Destruction does nothing beyond SplashRelease.
    /// </summary>
    internal static unsafe void SplashDestruct(CSplash* splash)
        {
            
            SplashRelease(splash);
        }
    
    /// <summary>
    /// Splash state at offset 0 works like this. In state 0, frames on which IsAnimationOnLastFrame is true are
    /// counted at offset 12, and after 91 of them the state becomes 1. In state 1 the value from
    /// GetAnimationScale drops by 0.04 each frame. Once it is below zero the state becomes 2, which moves the
    /// game to state 1.
    /// </summary>
    internal static unsafe void SplashDraw(CSplash* splash, int screenWidth, int screenHeight)
        {

            // The animation is created lazily on the first draw. SplashRelease clears offset 8, so the next
            // draw builds it again.
            if (*(sbyte*)((int)splash + 8) == 0)
                SplashBuild(splash);
            
            // The animation is centred using integer halves of the screen size, so an 801 by 601
            // screen gives 400, 300.
            SetAnimationPosition(*(int*)((int)splash + 20), screenWidth / 2, screenHeight / 2);
            AnimationDraw(*(int*)((int)splash + 20));

            // Offset 24 is set by the constructor and cleared here, so SplashStartMusic runs exactly once after
            // construction.
            if ((sbyte)*(sbyte*)((int)splash + 24) != 0)
            {
                SplashStartMusic(splash);
                *(sbyte*)((int)splash + 24) = 0;
            }

            // The scale is read once, before any change this frame. Both the negative test and the
            // 0.04 step use this starting value.
            float scale = GetAnimationScale(*(int*)((int)splash + 20));

            // The counter at offset 12 grows only while the animation sits on its last frame in
            // state 0. Draws on other frames neither add to it nor reset it.
            if ((*(int*)splash == 0) && IsAnimationOnLastFrame(*(int*)((int)splash + 20)))
            {
                *(int*)((int)splash + 12) = (*(int*)((int)splash + 12) + 1);
                if (*(int*)((int)splash + 12) > 90)
                {
                    *(int*)splash = 1;
                }

            }

            // State 0 can turn into 1 and then 2 within one draw when the scale is already
            // negative.
            if ((scale < 0.0) && (*(int*)splash == 1))
            {
                *(int*)splash = 2;
            }

            // State 2 calls ModelSetGameState on every draw made while that state holds.
            int state = *(int*)splash;
            if ((uint)state != 1u)
            {
                if ((uint)state == 2u)
                {
                    ModelSetGameState(*(int*)((int)splash + 4), GameState.GAME_STATE_START_MENU);
                }
            }
            else
            {
                // Example: a scale of 0.1 steps to 0.06, then 0.02, then about -0.02. The next
                // draw reads that negative value, sets state 2 and takes no further step.
                SetAnimationScale(*(int*)((int)splash + 20), scale - 0.04f);
            }

        }
    
    /// <summary>
    /// Keeps the model at offset 0 and clears the five widget pointers at offsets 4 to 20, so
    /// SubMenuRelease on a new object frees nothing.
    /// </summary>
    internal static unsafe CSubMenu* SubMenuConstruct(CSubMenu* subMenu, CModel* model)
        {
            
            *(int*)subMenu = (int)model;
            *(int*)((int)subMenu + 4) = 0;
            *(int*)((int)subMenu + 8) = 0;
            *(int*)((int)subMenu + 12) = 0;
            *(int*)((int)subMenu + 16) = 0;
            *(int*)((int)subMenu + 20) = 0;

            return subMenu;
        }
    
    internal static unsafe void SubMenuDestruct(CSubMenu* subMenu)
        {
            
            SubMenuRelease(subMenu);
        }
    
    /// <summary>
    /// Each widget is destroyed and freed only when its pointer is non-zero. The back widget at
    /// offset 4 comes last and is also released as a clickable image.
    /// </summary>
    internal static unsafe void SubMenuRelease(CSubMenu* subMenu)
        {

            uint hardwareBackground = (uint)(*(int*)((int)subMenu + 8));

            if (hardwareBackground != 0)
            {
                DestroyClickableImage((CClickableImage*)hardwareBackground);
                delete((void*)hardwareBackground);
            }

            uint mustShutDownBackground = (uint)(*(int*)((int)subMenu + 12));
            if (mustShutDownBackground != 0)
            {
                DestroyClickableImage((CClickableImage*)mustShutDownBackground);
                delete((void*)mustShutDownBackground);
            }

            uint liesBackground = (uint)(*(int*)((int)subMenu + 16));
            if (liesBackground != 0)
            {
                DestroyClickableImage((CClickableImage*)liesBackground);
                delete((void*)liesBackground);
            }

            uint loadingImage = (uint)(*(int*)((int)subMenu + 20));
            if (loadingImage != 0)
            {
                DestroyClickableImage((CClickableImage*)loadingImage);
                delete((void*)loadingImage);
            }

            uint backButton = (uint)(*(int*)((int)subMenu + 4));
            if (backButton != 0)
            {
                DestroyClickableImage((CClickableImage*)backButton);
                delete((void*)backButton);
            }
        }
    
    /// <summary>
    /// SubMenuDrawTransition reads the value at offset 28 once its slide reaches the limit. Storing
    /// a new value before then replaces the earlier choice.
    /// </summary>
    internal static unsafe void SubMenuSetChosenItem(CSubMenu* subMenu, SubMenuHit item)
        {

            *(int*)((int)subMenu + 28) = (int)item;
        }
        
    /// <summary>
    /// Positions each minigame image of the current category. Category type 0 and the
    /// must-shut-down type use a fixed fraction of w and h per slot, and any other type spaces the
    /// images evenly along one row.
    /// </summary>
    internal static unsafe void SubMenuLayout(CSubMenu* subMenu, int w, int h)
        {
            int index;
            std.MinigameVector* minigames = ModelGetCurrentMinigames(*(int*)subMenu);
            // The element count comes from the vector's end and begin pointers at offsets 4 and 0,
            // divided by the 4-byte pointer size. Pointers 0x1C bytes apart give 7.
            int count = *(int*)((int)minigames + 4) - *(int*)minigames >> 2;
            CategoryType categoryType = GetCategoryType(ModelGetCurrentCategory(*(int*)subMenu));
            
            if ((int)categoryType == 0)
            {
                // Slots are filled only up to the count, and this table has 12 of them, so images
                // past the twelfth are not moved here.
                if (count >= 1)
                {
                    // Each coordinate is the screen size times a fraction, cut toward zero by the
                    // int cast. With w 800 and h 600 this first slot lands at 40, 411.
                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 0u))), (int)(w * 0.05066079295154185), (int)(h * 0.6859504132231405));
                }

                if (count >= 2)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 1u))), (int)(w * 0.3502202643171806), (int)(h * 0.8223140495867769));
                }

                if (count >= 3)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 2u))), (int)(w * 0.38252569750367105), (int)(h * 0.9256198347107438));
                }

                if (count >= 4)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 3u))), (int)(w * 0.49265785609397944), (int)(h * 0.5));
                }

                if (count >= 5)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 4u))), (int)(w * 0.4170337738619677), (int)(h * 0.6046831955922864));
                }

                if (count >= 6)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 5u))), (int)(w * 0.16593245227606462), (int)(h * 0.5661157024793388));
                }

                if (count >= 7)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 6u))), (int)(w * 0.6938325991189427), (int)(h * 0.5798898071625345));
                }

                if (count >= 8)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 7u))), (int)(w * 0.06240822320117474), (int)(h * 0.7823691460055097));
                }

                if (count >= 9)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 8u))), (int)(w * 0.1196769456681351), (int)(h * 0.4931129476584022));
                }

                if (count >= 10)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 9u))), (int)(w * 0.7026431718061674), (int)(h * 0.6776859504132231));
                }

                if (count >= 11)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 0xAu))), (int)(w * 0.45301027900146845), (int)(h * 0.5234159779614325));
                }

                if (count >= 12)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 0xBu))), (int)(w * 0.5998531571218796), (int)(h * 0.5234159779614325));
                }
            }
            else if (categoryType == CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN)
            {

                // Same scheme with its own table of nine slots, so images past the ninth are not
                // moved here.
                if (count >= 1)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 0u))), (int)(w * 0.19897209985315711), (int)(h * 0.8815426997245179));
                }

                if (count >= 2)
                {
                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 1u))), (int)(w * 0.577826725403818), (int)(h * 0.8071625344352618));
                }

                if (count >= 3)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 2u))), (int)(w * 0.6541850220264317), (int)(h * 0.3526170798898072));
                }

                if (count >= 4)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 3u))), (int)(w * 0.41923641703377384), (int)(h * 0.6528925619834711));
                }

                if (count >= 5)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 4u))), (int)(w * 0.6365638766519823), (int)(h * 0.6942148760330579));
                }

                if (count >= 6)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 5u))), (int)(w * 0.2936857562408223), (int)(h * 0.8856749311294766));
                }

                if (count >= 7)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 6u))), (int)(w * 0.5873715124816447), (int)(h * 0.4462809917355372));
                }

                if (count >= 8)
                {

                    SetImagePosition(GetMinigameImage(*(int*)(MinigameVectorSubscript(minigames, 7u))), (int)(w * 0.5044052863436124), (int)(h * 0.9201101928374655));
                }

                if (count >= 9)
                {

                    SetImagePosition(GetMinigameImage(*(int*)MinigameVectorSubscript(minigames, 8u)), (int)(w * 0.35829662261380324), (int)(h * 0.7947658402203857));
                }
            }
            else
            {
                index = 0;

                if (0 < count)
                {
                    // The row sits at a fixed fraction of h, and w is split into count + 1 equal
                    // gaps. With w 800 and 3 images the spacing is 200 and the x positions are
                    // 200, 400 and 600.
                    int y = (int)(h * 0.8402203856749312);
                    // Integer division drops the remainder: w 1000 with 6 images gives a spacing
                    // of 142, so the last image sits at 852.
                    int spacing = w / (count + 1);
                    int x = spacing;
                    do
                    {
                        
                        SetImagePosition(GetMinigameImage(*(int*)MinigameVectorSubscript(minigames, (uint)index)), x, y);
                        ++index;
                        x = spacing + x;
                    } while (index < count);
                }
            }
        }
    
    /// <summary>
    /// Draws a dark band that slides across the screen while the counter at offset 24 advances.
    /// Once the counter reaches twice the width, it launches whatever the item stored at offset 28
    /// selects for the current category.
    /// </summary>
    internal static unsafe void SubMenuDrawTransition(CSubMenu* subMenu, int w, int h)
        {

            glPushMatrix();
            glDisable(3553u);
            glDisable(2929u);
            // The quads are shifted right by w minus the counter, so they move left as the counter
            // grows. At counter 0 the first quad starts at x = w, and at counter w it starts at x
            // 0.
            glTranslatef((float)(w - *(int*)((int)subMenu + 24)), 0.0f, 0.0f);
            int slide = *(int*)((int)subMenu + 24);
            
            // The counter grows by 20 per draw while it is below 2w, which takes 80 draws from
            // zero when w is 800. Once the limit is reached the counter stops, and the dispatch
            // below runs on every later draw.
            if (slide < w * 2)
            {
                *(int*)((int)subMenu + 24) = (slide + 20);
            }
            else
            {

                CategoryType categoryType = GetCategoryType(ModelGetCurrentCategory(*(int*)subMenu));
                if ((int)categoryType == 0)
                {
                    // For category type 0, items 0 to 10 each set a minigame type and enter the
                    // minigames state, 11 returns to the main menu, and any other stored value
                    // does nothing.
                    switch (*(int*)((int)subMenu + 28))
                    {
                        case 0:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_CROSSHAIRS);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 1:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 2:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_FLOPPY_DISK_INSERTION);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 3:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_TRASHING_DISK);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 4:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 5:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_BSOD_INFO);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 6:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 7:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 8:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_HORN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 9:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_BACKDOOR);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 10:
                            // Item 10 passes the raw type value 10 instead of a named member.
                            ModelSetMinigameType(*(int*)subMenu, (MinigameType)10);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 0xB:
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MAIN_MENU);
                            break;
                        default:
                            break;
                    }
                }
                else if (categoryType == CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN)
                {
                    // For the must-shut-down type, items 0 to 8 start a minigame, 9 and 10 do
                    // nothing, and 11 returns to the main menu.
                    switch (*(int*)((int)subMenu + 28))
                    {
                        case 0:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 1:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 2:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_LED_SHUTDOWN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 3:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_UPDATE_DISK);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 4:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 5:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_FILE_SEARCH);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 6:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 7:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 8:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 0xB:
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MAIN_MENU);
                            break;
                        default:
                            break;
                    }
                }
                else if (categoryType == CategoryType.CATEGORY_TYPE_LIES)
                {
                    // For the lies type, only items 0 to 4 start a minigame, 5 to 10 are ignored,
                    // and 11 returns to the main menu. Any other category type skips dispatch
                    // entirely.
                    switch (*(int*)((int)subMenu + 28))
                    {
                        case 0:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_CURSOR_OFFSET);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 1:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 2:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 3:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 4:
                            ModelSetMinigameType(*(int*)subMenu, MinigameType.MINIGAME_TYPE_WINDOWS_SOUND);
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MINIGAMES);
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 0xA:
                            break;
                        case 11:
                        
                            ModelSetGameState(*(int*)subMenu, GameState.GAME_STATE_MAIN_MENU);
                            break;
                        default:
                            break;
                    }
                }
            }
            // The first quad spans 0 to w, with vertex alpha 0 on its left edge and 1 on its
            // right. The second spans w to 2.1w at alpha 1, for example 800 to 1680 when w is 800,
            // so the band has a solid part behind the gradient.
            glBegin(7u);
            glColor4f(0.0f, 0.0f, 0.0f, 0.0f);
            glVertex2i(0, 0);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(w, 0);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(w, h);
            glColor4f(0.0f, 0.0f, 0.0f, 0.0f);
            glVertex2i(0, h);
            glEnd();
            glBegin(7u);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(w, 0);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            int bandRight = (int)((double)w * 2.1);
            glVertex2i(bandRight, 0);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(bandRight, h);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(w, h);
            glEnd();
            glEnable(3553u);
            glPopMatrix();
            // The image at offset 20 is drawn after glPopMatrix, so it does not slide. It stays 90
            // pixels from the right edge and 40 from the bottom.
            SetImagePosition(*(int*)((int)subMenu + 20), w - 90, h - 40);
            DrawImage(*(int*)((int)subMenu + 20));
        }
    
    /// <summary>
    /// Stores the model at offset 0, and every handler passes it to Model* calls.
    /// </summary>
    internal static unsafe CSubMenuController* SubMenuControllerConstruct(CSubMenuController* controller, CModel* model)
        {
            
            *(int*)controller = (int)model;
            return controller;
        }
    
    internal static unsafe void SubMenuControllerDestruct(CSubMenuController* controller)
        {
        }
    
    /// <summary>
    /// Hits 0 to 11 show the hand cursor. The compare is unsigned, so -1 becomes 0xFFFFFFFF and
    /// shows the arrow, as does any value of 12 or more.
    /// </summary>
    internal static unsafe void SubMenuControllerOnMouseDown(CSubMenuController* controller, CPoint point)
        {
            if ((uint)SubMenuHitTest(ModelGetSubMenu(*(int*)controller), point) <= 0xBu)
                ModelSetCursor(*(int*)controller, CursorState.Hand);
            else
                ModelSetCursor(*(int*)controller, CursorState.Arrow);
        }

    /// <summary>
    /// A hit of 11 from SubMenuBackHitTest takes priority over the item hit test. The stored choice is acted on
    /// only after the slide in SubMenuDrawTransition finishes.
    /// </summary>
    internal static unsafe void SubMenuControllerOnMouseUp(CSubMenuController* controller, CPoint point)
    {
      // The back hit is tested first, so it wins over an item under the same point. Whatever
      // SubMenuHitTest returns is stored, including values that no dispatch case handles.
      CSubMenu* subMenu = ModelGetSubMenu(*(int*)controller);
      SubMenuHit hit = SubMenuBackHitTest(subMenu, point);
      if ((int)hit == 11)
      {
        SubMenuSetChosenItem(subMenu, SubMenuHit.BACK);
      }
      else
      {
        hit = SubMenuHitTest(subMenu, point);
        SubMenuSetChosenItem(subMenu, hit);
      }
    }
    
    /// <summary>
    /// Stores the model at offset 0 and clears the buttons at offsets 4, 8 and 12 and the images at
    /// 16 and 20. TitleHitTest and TitleSetLitButton do nothing until all three buttons are set.
    /// </summary>
    internal static unsafe CTitle* TitleConstruct(CTitle* title, CModel* model)
        {
            
            *(int*)title = (int)model;
            *(int*)((int)title + 16) = 0;
            *(int*)((int)title + 4) = 0;
            *(int*)((int)title + 8) = 0;
            *(int*)((int)title + 12) = 0;
            *(int*)((int)title + 20) = 0;
            return title;
        }
    
    internal static unsafe void TitleDestruct(CTitle* title)
        {
            
            TitleRelease(title);
        }
    
    internal static unsafe void TitleRelease(CTitle* title)
        {

          // The background at offset 16 goes first, then the three buttons, then the image at
          // offset 20, and each is skipped when its pointer is zero.
          int background = *(int*)((int)title + 16);
          if (background != 0)
          {
            DestroyClickableImage((CClickableImage*)background);
            delete((void*)background);
          }
          int playButton = *(int*)((int)title + 4);
          if (playButton != 0)
          {
            CustomButtonDestruct((CCustomButton*)playButton);
            delete((void*)playButton);
          }

          int quitButton = *(int*)((int)title + 8);
          if (quitButton != 0)
          {
            CustomButtonDestruct((CCustomButton*)quitButton);
            delete((void*)quitButton);
          }

          int creditsButton = *(int*)((int)title + 12);
          if (creditsButton != 0)
          {
            CustomButtonDestruct((CCustomButton*)creditsButton);
            delete((void*)creditsButton);
          }

          int logo = *(int*)((int)title + 20);
          if (logo != 0)
          {
            DestroyClickableImage((CClickableImage*)logo);
            delete((void*)logo);
          }
        }
    
    /// <summary>
    /// Needs all three buttons and reports NONE if any is missing. Quit is tested before play and
    /// credits, so where their areas overlap quit wins.
    /// </summary>
    internal static unsafe TitleHit TitleHitTest(CTitle* title, CPoint point)
        {

          int quitButton = *(int*)((int)title + 8);
          if (quitButton == 0)
            return TitleHit.NONE;
          if (*(int*)((int)title + 4) == 0)
            return TitleHit.NONE;
          if (*(int*)((int)title + 12) == 0)
            return TitleHit.NONE;
          if (CustomButtonHitTest(quitButton, point))
            return TitleHit.QUIT;
          if (CustomButtonHitTest(*(int*)((int)title + 4), point))
            return TitleHit.PLAY;
          return CustomButtonHitTest(*(int*)((int)title + 12), point) ? TitleHit.CREDITS : TitleHit.NONE;
        }
    
    /// <summary>
    /// Lights the button named by hit and unlights the other two, while NONE or any other value
    /// unlights all three. Nothing happens unless all three buttons exist.
    /// </summary>
    internal static unsafe void TitleSetLitButton(CTitle* title, TitleHit hit)
        {

          int playButton = *(int*)((int)title + 4);
          if (playButton == 0)
            return;
          
          int quitButton = *(int*)((int)title + 8);
          
          if (quitButton == 0)
            return;
          
          if (*(int*)((int)title + 12) == 0)
            return;
          
          switch (hit)
          {
            case TitleHit.PLAY:
              CustomButtonSetLit(playButton, true);
              CustomButtonSetLit(*(int*)((int)title + 8), false);
              CustomButtonSetLit(*(int*)((int)title + 12), false);
              break;
            case TitleHit.CREDITS:
              CustomButtonSetLit(playButton, false);
              CustomButtonSetLit(*(int*)((int)title + 8), false);
              CustomButtonSetLit(*(int*)((int)title + 12), true);
              break;
            case TitleHit.QUIT:
              CustomButtonSetLit(quitButton, true);
              CustomButtonSetLit(*(int*)((int)title + 12), false);
              CustomButtonSetLit(*(int*)((int)title + 4), false);
              break;
            default:
              CustomButtonSetLit(*(int*)((int)title + 4), false);
              CustomButtonSetLit(*(int*)((int)title + 8), false);
              CustomButtonSetLit(*(int*)((int)title + 12), false);
              break;
          }
        }
    
    /// <summary>
    /// Stores the model at offset 0 for the handlers to use.
    /// </summary>
    internal static unsafe CTitleController* TitleControllerConstruct(CTitleController* controller, CModel* model)
        {
            
            *(int*)controller = (int)model;
            return controller;
        }
        
    internal static unsafe void TitleControllerDestruct(CTitleController* controller)
        {
        }
    
    internal static unsafe void TitleControllerOnMouseMove(CTitleController* controller, CPoint point)
        {
        }
    
    /// <summary>
    /// Title clicks: hit 0 runs TitleControllerPlay, hit 1 moves to game state 2, hit 2 closes the main window, and
    /// anything else is ignored.
    /// </summary>
    internal static unsafe void TitleControllerOnMouseUp(CTitleController* controller, CPoint point)
        {

            // The hit is tested again at the release point, and the action happens here.
            // Mouse-down only lights the button.
            TitleHit hit = TitleHitTest(ModelGetTitle(*(int*)controller), point);
            if ((int)hit != 0)
            {
                if (hit != TitleHit.CREDITS)
                {
                    if (hit != TitleHit.QUIT)
                        return;

                    // WM_CLOSE is posted rather than sent, so the click handler returns before the
                    // window starts closing. The value at offset 32 of the main window object is
                    // used as the target window.
                    PostMessageA(*(int*)((int)AfxGetMainWnd() + 32), WM_CLOSE, 0u, 0);
                }
                else
                    ModelSetGameState(*(int*)controller, GameState.GAME_STATE_CREDITS);
            }
            else
                TitleControllerPlay(controller);
        }
    
    /// <summary>
    /// Lights the button under the press point, and a miss unlights all three. A null title from
    /// the model makes the method return at once.
    /// </summary>
    internal static unsafe void TitleControllerOnMouseDown(CTitleController* controller, CPoint point)
        {

            CTitle* title = ModelGetTitle(*(int*)controller);
            if (title == null)
                return;
            TitleHit hit = TitleHitTest(title, point);
            if ((int)hit != 0)
            {
                if (hit != TitleHit.CREDITS)
                {
                    if (hit != TitleHit.QUIT)
                        TitleSetLitButton(title, TitleHit.NONE);
                    else
                        TitleSetLitButton(title, TitleHit.QUIT);
                }
                else
                    TitleSetLitButton(title, TitleHit.CREDITS);
            }
            else
                TitleSetLitButton(title, TitleHit.PLAY);
        }

    /// <summary>
    /// Decides from the native loader-reason fields whether managed code may run now. A DllMain
    /// reason of MaxValue, or a vcclrit reason that is not MaxValue, gives true. Otherwise reasons
    /// 0 and 1 give false and any other reason gives true, so reason 1 yields false and reason 3
    /// yields true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NativeDllIsSafeForManagedCode()
    {
      if (__native_dllmain_reason == uint.MaxValue)
        return true;
      
      if (__native_vcclrit_reason != uint.MaxValue)
        return true;
      
      int result;
      if (__native_dllmain_reason != 1U)
        result = __native_dllmain_reason == 0U ? 0 : 1;
      else
        result = 0;
      
      return result != 0;
    }
    
    /// <summary>
    /// Always throws, wrapping both the first failure and the later one so that neither exception
    /// is lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
      string message = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
      throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException(message, innerException, nestedException);
    }

    /// <summary>
    /// Rebuilds a managed Guid from the native 16-byte layout: a 32-bit field at offset 0, two
    /// 16-bit fields at 4 and 6, then single bytes at 8 to 15, all read in machine byte order.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid GuidFromNativeGuid(_GUID* guid)
    {
      return new Guid((uint) *(int*)guid, *(ushort*) ((int) guid + 4), *(ushort*) ((int) guid + 6), *(byte*) ((int) guid + 8), *(byte*) ((int) guid + 9), *(byte*) ((int) guid + 10), *(byte*) ((int) guid + 11), *(byte*) ((int) guid + 12), *(byte*) ((int) guid + 13), *(byte*) ((int) guid + 14), *(byte*) ((int) guid + 15));
    }

    /// <summary>
    /// Ignores cookie and returns 0 after a GC.KeepAlive call on a boxed int.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int DefaultDomainDoNothing(void* cookie)
    {
      GC.KeepAlive((object) int.MaxValue);
      return 0;
    }
    
    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is (DefaultDomainHasPerProcess and not DefaultDomainInitializedPerProcess) or (DefaultDomainHasNative and not DefaultDomainInitializedNative and the
    /// startup state is 0).
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DefaultDomainNeedsInitialization() =>

      DefaultDomainHasPerProcess() && !DefaultDomainInitializedPerProcess || DefaultDomainHasNative() && !DefaultDomainInitializedNative && ((int) __native_startup_state == 0);

    /// <summary>
    /// Each of these helpers sets one per-domain field back to 0 or false and touches no other
    /// field.
    /// </summary>
    internal static void CurrentDomainResetInitialized() => CurrentDomainInitialized = 0;

    internal static void CurrentDomainResetUninitialized() => CurrentDomainUninitialized = 0;

    internal static void CurrentDomainResetIsDefaultDomain() => CurrentDomainIsDefaultDomain = false;

    internal static void CurrentDomainResetInitializedVtables() => CurrentDomainInitializedVtables = (CrtImplementationDetails.Progress.State) 0;

    internal static void CurrentDomainResetInitializedNative() => CurrentDomainInitializedNative = (CrtImplementationDetails.Progress.State) 0;

    internal static void CurrentDomainResetInitializedPerProcess() => CurrentDomainInitializedPerProcess = (CrtImplementationDetails.Progress.State) 0;

    internal static void CurrentDomainResetInitializedPerAppDomain() => CurrentDomainInitializedPerAppDomain = (CrtImplementationDetails.Progress.State) 0;

    /// <summary>
    /// Stores the failure message in the root at the start of languageSupport before
    /// DefaultDomainInitialize runs, so the stored text names the step that is under way.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void LanguageSupportInitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
        StringGcrootAssign((StringGcroot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        DefaultDomainInitialize();
    }


    /// <summary>
    /// After the failure text is set, LanguageSupportDomainUnload is registered to run when the module unloads.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void LanguageSupportInitializeUninitializer(CrtImplementationDetails.LanguageSupport* languageSupport)
    {
      StringGcrootAssign((StringGcroot*) languageSupport, "The C++ module failed to load during registration for the unload events.\n");

      System.EventHandler handler = new System.EventHandler(LanguageSupportDomainUnload);
      CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Forwards straight to the native exit callback.
    /// </summary>
    [SecurityCritical]
    internal static void LanguageSupportUninitializeAppDomain() => _app_exit_callback();
}
