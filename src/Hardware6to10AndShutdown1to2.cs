/*
 * Provides two groups of routines that work on raw memory through fixed byte offsets. The first
 * group is a small growable int array. It has a push-back that also accepts a value taken from the
 * array itself, helpers that write one int and release the slot only if that write fails, a range
 * move built on memmove, and an in-place random shuffle. The second group drives several minigame
 * screens. Each controller only stores a model pointer. Each teardown releases the screen's images
 * and buttons and sets the byte at +12. The mouse-move and draw routines read that byte and a
 * state field to decide what to highlight, forward or draw, and Minigame2_2Draw rebuilds the
 * screen while the byte is set.
 */
using System;

    static partial class Module1
    {
        /// <summary>
        /// Appends a copy of *_Val to an array whose header holds the first-element pointer at +0,
        /// the end of the used part at +4, the end of the storage at +8 and an allocator at +12.
        /// Each call moves the used end forward by 4 bytes, one int. All pointers in the header are
        /// stored and read as 32-bit ints.
        /// </summary>
        internal static unsafe void IntVectorPushBackCopy(std.IntVector* vector, int* _Val)
        {
            // The used end is read once here and serves both the inside test and the full test.
            // The final write reads it again from the header, after any reserve call.
            uint last = (uint)(*(int*)((nint)vector + 4));
            int isInside;
            // _Val counts as inside when first <= _Val < used end, that is, when it points at an
            // element already in the array.
            if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val))
            {
                isInside = 1;
            }
            else
            {
                isInside = 0;
            }
            if ((byte)isInside != 0)
            {
                // The element is kept as an index rather than an address. Its address is rebuilt
                // from the first pointer after the reserve call, so the source stays correct even
                // if reserving places the elements somewhere else. Example: first at 4000 and _Val
                // at 4008 give index 2, and the source is read at first + 8.
                uint index = (uint)(int)((nint)_Val - *(int*)vector >> 2);
                // The array is full when the used end equals the storage end. Only then is more
                // room requested, with 1u as the argument.
                if ((int)last == *(int*)((nint)vector + 8))
                {
                    IntVectorReserve(vector, 1u);
                }
                // Writes into the slot at the used end, reading the source through the rebuilt
                // address rather than through _Val.
                IntAllocatorConstructFromElement((std.IntAllocator*)((nint)vector + 12), (int*)*(int*)((nint)vector + 4), (int*)((int)(index * 4u) + *(int*)vector));
                *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
            }
            else
            {
                // For a value outside the array, the same full test runs, and _Val is then passed
                // through unchanged as the source.
                if ((int)last == *(int*)((nint)vector + 8))
                {
                    IntVectorReserve(vector, 1u);
                }
                IntAllocatorConstructFromValue((std.IntAllocator*)((nint)vector + 12), (int*)*(int*)((nint)vector + 4), _Val);
                *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
            }
        }

        /// <summary>
        /// Releases the block at _Ptr with delete. Neither the allocator nor the count takes part
        /// in the release.
        /// </summary>
        internal static unsafe void IntAllocatorDeallocate(std.IntAllocator* allocator, int* _Ptr, uint count)
        {
            delete(_Ptr);
        }

        /// <summary>
        /// Writes *_Src into the int at _Pdest. If _Pdest is null, nothing is written, but the call
        /// still counts as finished. The finally block releases the slot only when the copy did not
        /// complete, that is, when reading or writing threw before constructed was set.
        /// </summary>
        internal static unsafe void IntAllocatorConstructMoved(std.IntAllocator* _Alval, int* _Pdest, int* _Src)
        {
            int* place = _Pdest;
            bool constructed = false;
            try
            {
                if (_Pdest != null)
                {
                    *_Pdest = *_Src;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(place, _Pdest);
                }
            }
        }

        /// <summary>
        /// Same rule as IntAllocatorConstructMoved.
        /// </summary>
        internal static unsafe void IntAllocatorConstructFromElement(std.IntAllocator* _Alval, int* _Pdest, int* _Src)
        {
            int* place = _Pdest;
            bool constructed = false;
            try
            {
                // IntVectorPushBackCopy calls this when the value came from the array itself. It
                // passes the element address it rebuilt after reserving, and the destination is
                // the slot at the used end.
                if (_Pdest != null)
                {
                    *_Pdest = *_Src;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(place, _Pdest);
                }
            }
        }

        /// <summary>
        /// Same rule as IntAllocatorConstructMoved. The release in the finally block passes the saved memory pointer,
        /// which equals _Pdest.
        /// </summary>
        internal static unsafe void IntAllocatorConstructFromValue(std.IntAllocator* _Alval, int* _Pdest, int* _Src)
        {
            int* place;
            void* memory = _Pdest;
            place = _Pdest;
            bool constructed = false;
            try
            {
                // IntVectorPushBackCopy calls this for a value that lies outside the array, with
                // _Pdest at the used end.
                if (_Pdest != null)
                {
                    *_Pdest = *_Src;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(place, memory);
                }
            }
        }

        /// <summary>
        /// Copies the ints in [_First, _Last) to _Ptr and returns the address just past the last
        /// int written. Because memmove is used, source and destination may overlap. The byte count
        /// is the element count times 4, so a trailing partial int is left behind. Example: _First
        /// at 100 and _Last at 112 give 3 ints and 12 bytes, so the result is _Ptr + 12.
        /// </summary>
        internal static unsafe int* IntVectorUmove(std.IntVector* vector, int* _First, int* _Last, int* _Ptr)
        {
            uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
            return (int*)((nint)memmove(_Ptr, _First, byteCount) + (int)byteCount);
        }

        /// <summary>
        /// Shuffles the ints in [_First, _Last) in place. Each element from the second on is
        /// swapped with one picked by rand() from the slots at or before its own, so a slot may be
        /// swapped with itself. With a single element, current already equals _Last and nothing
        /// moves.
        /// </summary>
        internal static unsafe void IntRandomShuffle(int* _First, int* _Last, int* distance)
        {
            int* current;
            // count is the number of candidate slots for the element at current: 2 for the second
            // element, 3 for the third, and so on. The picked index therefore runs from 0 up to
            // the current index.
            uint count = 2u;
            current = (int*)((nint)_First + 4);
            if ((nint)current != (nint)_Last)
            {
                do
                {
                    // rand() is masked to 15 bits, giving values from 0 to 32767. Only when there
                    // are more than 32767 candidates are extra 15-bit draws shifted in below the
                    // earlier bits.
                    uint range = 32767u;
                    uint random = (uint)(rand() & 32767);
                    if (32767u < count)
                    {
                        // range grows from 32767 to 1073741823 and then to 4294967295, so at most
                        // two extra draws are made. The loop stops early once range is at least
                        // count. Bits shifted past the top of random are dropped.
                        while (range != 4294967295u)
                        {
                            random = (uint)(rand() & 32767) | random << 15;
                            range = range << 15 | 32767u;
                            if (range >= count)
                            {
                                break;
                            }
                        }
                    }
                    // random % count picks the slot, and multiplying by 4 turns it into a byte
                    // offset from _First. Example: at the third element count is 3, and a draw of
                    // 7 picks slot 1, at _First + 4.
                    int* target = (int*)((int)(random % count * 4u) + (nint)_First);
                    int swap = *current;
                    *current = *target;
                    *target = swap;
                    // count and current advance together, so count always equals the index of
                    // current plus one.
                    count = count + 1u;
                    current = (int*)((nint)current + 4);
                } while ((nint)current != (nint)_Last);
            }
        }

        /// <summary>
        /// Stores the model pointer as a 32-bit int in the first 4 bytes of the controller and
        /// returns the same controller. No other field of the controller is written.
        /// </summary>
        internal static unsafe CMinigame1_6Controller* Minigame1_6ControllerConstruct(CMinigame1_6Controller* controller, CModel* model)
        {
            *(int*)controller = (int)model;
            return controller;
        }

        /// <summary>
        /// Does nothing. The model pointer stored at construction is not released here.
        /// </summary>
        internal static unsafe void Minigame1_6ControllerDestruct(CMinigame1_6Controller* controller)
        {
        }

        /// <summary>
        /// Releases this game's objects. Images at +40 and +44 go to DestroyClickableImage and are then deleted. The
        /// rest go through DeleteCustomButton or DeleteClickableImage with 1u and get no separate delete here. The fields are not
        /// cleared. Instead, the state at +24 returns to 0 and the flag at +12 is set: the hover
        /// handlers skip their button work while it is set, and Minigame1_7Draw builds the game again
        /// before drawing.
        /// </summary>
        internal static unsafe void Minigame1_7Teardown(CMinigame1_7* game)
        {
            CClickableImage* foreground;
            CClickableImage* background = (CClickableImage*)*(int*)((nint)game + 40);
            if (background != null)
            {
                DestroyClickableImage(background);
                delete(background);
            }

            foreground = (CClickableImage*)*(int*)((nint)game + 44);
            if (foreground != null)
            {
                DestroyClickableImage(foreground);
                delete(foreground);
            }

            CClickableImage* slotImage3;
            CClickableImage* slotImage2;
            CClickableImage* slotImage1;
            CClickableImage* slotImage4;
            CCustomButton* nextButton;
            CClickableImage* panelImage;
            CClickableImage* checkImage;
            CClickableImage* titleImage;
            CCustomButton* startButton;
            CCustomButton* helpButton;
            CCustomButton* soundButton;
            // Each of the remaining releases is guarded by a null check, so a field holding null
            // is skipped. The buttons at +88 to +100 go first, then the images at +48, +164 and
            // +56.
            CCustomButton* backButton = (CCustomButton*)*(int*)((nint)game + 88);
            if (backButton != null)
            {
                DeleteCustomButton(backButton, 1u);
            }

            soundButton = (CCustomButton*)*(int*)((nint)game + 92);
            if (soundButton != null)
            {
                DeleteCustomButton(soundButton, 1u);
            }

            helpButton = (CCustomButton*)*(int*)((nint)game + 96);
            if (helpButton != null)
            {
                DeleteCustomButton(helpButton, 1u);
            }

            startButton = (CCustomButton*)*(int*)((nint)game + 100);
            if (startButton != null)
            {
                DeleteCustomButton(startButton, 1u);
            }

            titleImage = (CClickableImage*)*(int*)((nint)game + 48);
            if (titleImage != null)
            {
                DeleteClickableImage(titleImage, 1u);
            }

            // The image at +164 is the single image that Minigame1_7DrawMarks rescales, moves and
            // draws for every mark.
            checkImage = (CClickableImage*)*(int*)((nint)game + 164);
            if (checkImage != null)
            {
                DeleteClickableImage(checkImage, 1u);
            }

            panelImage = (CClickableImage*)*(int*)((nint)game + 56);
            if (panelImage != null)
            {
                DeleteClickableImage(panelImage, 1u);
            }

            nextButton = (CCustomButton*)*(int*)((nint)game + 60);
            if (nextButton != null)
            {
                DeleteCustomButton(nextButton, 1u);
            }

            slotImage4 = (CClickableImage*)*(int*)((nint)game + 84);
            if (slotImage4 != null)
            {
                DeleteClickableImage(slotImage4, 1u);
            }

            slotImage1 = (CClickableImage*)*(int*)((nint)game + 72);
            if (slotImage1 != null)
            {
                DeleteClickableImage(slotImage1, 1u);
            }

            slotImage2 = (CClickableImage*)*(int*)((nint)game + 76);
            if (slotImage2 != null)
            {
                DeleteClickableImage(slotImage2, 1u);
            }

            // After the last release, the state at +24 is set to 0. That also makes
            // Minigame1_7OnMouseDown ignore presses until the state is 1 again.
            slotImage3 = (CClickableImage*)*(int*)((nint)game + 80);
            if (slotImage3 != null)
            {
                DeleteClickableImage(slotImage3, 1u);
            }

            *(int*)((nint)game + 24) = 0;
            *(sbyte*)((nint)game + 12) = 1;
        }

        /// <summary>
        /// A press does something only in state 1. The point is hit-tested against the button at
        /// +60, and no other object or state is examined.
        /// </summary>
        internal static unsafe void Minigame1_7OnMouseDown(CMinigame1_7* game, CPoint point)
        {
            if (*(int*)((nint)game + 24) == 1)
            {
                CustomButtonHitTest(*(int*)((nint)game + 60), point);
            }
        }

        /// <summary>
        /// Draws up to four marks with the single image at +164, after shrinking its scale one
        /// step. A mark is drawn when its pair of ints sums to at least 2: +108 with +112, +116
        /// with +120, +124 with +128, and +132 with +136. The marks sit 50 pixels apart at x = w/2
        /// - 90, -40, +10 and +60, all at y = 100. With w = 800 that gives 310, 360, 410 and 460.
        /// </summary>
        internal static unsafe void Minigame1_7DrawMarks(CMinigame1_7* game, int w, int h)
        {
            float scale = GetImageScale(*(int*)((nint)game + 164));
            // A scale above 2 drops by 0.5 per call and comes to rest above 1.5 and at most 2.
            // Example: 3.2 becomes 2.7, then 2.2, then 1.7, and stays at 1.7 on later calls. A
            // scale of 2 or less is written back unchanged.
            if (scale > 2f)
            {
                scale = scale - 0.5f;
            }

            SetImageScale(*(int*)((nint)game + 164), scale);
            // The pair test is on the sum, so values such as 2 and 0, or 1 and 1, both show the
            // mark.
            if (*(int*)((nint)game + 112) + *(int*)((nint)game + 108) >= 2)
            {
                // One image is moved and drawn again for each mark, so its SetImagePosition must come before
                // each DrawImage.
                SetImagePosition(*(int*)((nint)game + 164), w / 2 - 90, 100);
                DrawImage(*(int*)((nint)game + 164));
            }

            if (*(int*)((nint)game + 120) + *(int*)((nint)game + 116) >= 2)
            {
                SetImagePosition(*(int*)((nint)game + 164), w / 2 - 40, 100);
                DrawImage(*(int*)((nint)game + 164));
            }

            if (*(int*)((nint)game + 128) + *(int*)((nint)game + 124) >= 2)
            {
                SetImagePosition(*(int*)((nint)game + 164), w / 2 + 10, 100);
                DrawImage(*(int*)((nint)game + 164));
            }

            if (*(int*)((nint)game + 136) + *(int*)((nint)game + 132) >= 2)
            {
                SetImagePosition(*(int*)((nint)game + 164), w / 2 + 60, 100);
                DrawImage(*(int*)((nint)game + 164));
            }
        }

        /// <summary>
        /// Same as Minigame1_6ControllerConstruct.
        /// </summary>
        internal static unsafe CMinigame1_7Controller* Minigame1_7ControllerConstruct(CMinigame1_7Controller* controller, CModel* model)
        {
            *(int*)controller = (int)model;
            return controller;
        }

        /// <summary>
        /// Does nothing, like Minigame1_6ControllerDestruct.
        /// </summary>
        internal static unsafe void Minigame1_7ControllerDestruct(CMinigame1_7Controller* controller)
        {
        }

        /// <summary>
        /// Releases this game's objects, each guarded by a null check. Images go through
        /// DestroyClickableImage, buttons through CustomButtonDestruct, and the icon at +72 through
        /// CrosshairsIconDestruct, each followed by delete. The pointer fields keep their values.
        /// At the end, only the flag at +12 is set, which makes Minigame1_8OnMouseMove skip its
        /// button and state work; the state at +24 is left as it was.
        /// </summary>
        internal static unsafe void Minigame1_8Teardown(CMinigame1_8* game)
        {
            CClickableImage* overlay;
            CClickableImage* background = (CClickableImage*)*(int*)((nint)game + 32);
            if (background != null)
            {
                DestroyClickableImage(background);
                delete(background);
            }

            CClickableImage* frame;
            frame = (CClickableImage*)*(int*)((nint)game + 36);
            if (frame != null)
            {
                DestroyClickableImage(frame);
                delete(frame);
            }

            CCustomButton* startButton;
            CCustomButton* backButton;
            // The buttons are released in the order +52, +64, +56, +60.
            backButton = (CCustomButton*)*(int*)((nint)game + 52);
            if (backButton != null)
            {
                CustomButtonDestruct(backButton);
                delete(backButton);
            }

            startButton = (CCustomButton*)*(int*)((nint)game + 64);
            if (startButton != null)
            {
                CustomButtonDestruct(startButton);
                delete(startButton);
            }

            CCustomButton* helpButton;
            CCustomButton* soundButton;
            soundButton = (CCustomButton*)*(int*)((nint)game + 56);
            if (soundButton != null)
            {
                CustomButtonDestruct(soundButton);
                delete(soundButton);
            }

            helpButton = (CCustomButton*)*(int*)((nint)game + 60);
            if (helpButton != null)
            {
                CustomButtonDestruct(helpButton);
                delete(helpButton);
            }

            CClickableImage* panel;
            panel = (CClickableImage*)*(int*)((nint)game + 40);
            if (panel != null)
            {
                DestroyClickableImage(panel);
                delete(panel);
            }

            CCrosshairsIcon* crosshairs;
            crosshairs = (CCrosshairsIcon*)*(int*)((nint)game + 72);
            if (crosshairs != null)
            {
                CrosshairsIconDestruct(crosshairs);
                delete(crosshairs);
            }

            overlay = (CClickableImage*)*(int*)((nint)game + 44);
            if (overlay != null)
            {
                DestroyClickableImage(overlay);
                delete(overlay);
            }

            *(sbyte*)((nint)game + 12) = 1;
        }

        /// <summary>
        /// Runs one frame of a fade for image, with alpha at +252 and a frame counter at +256. Alpha
        /// rises by 0.02 a call until it reaches 1. It then holds at full alpha while the counter
        /// is at most holdFrames, and after that falls by 0.02 a call.
        /// </summary>
        internal static unsafe void Minigame1_8DrawFade(CMinigame1_8* game, CClickableImage* image, int holdFrames)
        {
            float raisedAlpha;
            float loweredAlpha;
            int framesShown = *(int*)((nint)game + 256);
            // The fade-out test comes first. Once the counter passes holdFrames, the hold branch is
            // never taken again and the counter stops growing.
            if (framesShown > holdFrames && *(float*)((nint)game + 252) > 0f)
            {
                // The lowered alpha is written back before it is applied, so the image drawn on
                // this call already shows the new value.
                loweredAlpha = *(float*)((nint)game + 252) - 0.02f;
                *(float*)((nint)game + 252) = loweredAlpha;
                SetImageAlpha(image, loweredAlpha);
                DrawImage(image);
                return;
            }

            // Frames are counted only while holding, so holdFrames + 1 calls are spent at full
            // alpha. From 0, reaching 1 takes about 50 calls, since 50 steps of 0.02 make 1 and
            // float rounding may need one more.
            if (*(float*)((nint)game + 252) >= 1f)
            {
                *(int*)((nint)game + 256) = framesShown + 1;
                SetImageAlpha(image, *(float*)((nint)game + 252));
                DrawImage(image);
                return;
            }

            // This point is reached whenever alpha is below 1 and the fade-out test failed. That
            // covers the fade-in, and also alpha at or below 0 after a fade-out. In the second
            // case alpha goes up by 0.02, the next call lowers it again, and it keeps alternating
            // near zero.
            raisedAlpha = *(float*)((nint)game + 252) + 0.02f;
            *(float*)((nint)game + 252) = raisedAlpha;
            SetImageAlpha(image, raisedAlpha);
            DrawImage(image);
        }

        /// <summary>
        /// Updates hover feedback. The cursor is set to Arrow on every call, even after teardown.
        /// While the flag at +12 is clear, all five buttons are unlit and then tested in the order
        /// +52, +68, +64, +60, +56. The first button hit is lit, the cursor becomes Hand and the
        /// call ends, so where two buttons overlap the earlier one wins.
        /// </summary>
        internal static unsafe void Minigame1_8OnMouseMove(CMinigame1_8* game, CPoint point)
        {
            ModelSetCursor(*(int*)((nint)game + 4), CursorState.Arrow);
            if (*(byte*)((nint)game + 12) == 0)
            {
                CustomButtonSetLit(*(int*)((nint)game + 52), false);
                CustomButtonSetLit(*(int*)((nint)game + 64), false);
                CustomButtonSetLit(*(int*)((nint)game + 56), false);
                CustomButtonSetLit(*(int*)((nint)game + 60), false);
                CustomButtonSetLit(*(int*)((nint)game + 68), false);
                if (CustomButtonHitTest(*(int*)((nint)game + 52), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 52), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 68), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 68), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 64), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 64), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 60), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 60), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 56), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 56), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                int state = *(int*)((nint)game + 24);
                // With no button hit, the state at +24 decides what happens. States 0 to 2 test
                // the hotspots and state 4 forwards to the object at +100. State 3, and any value
                // below 0 or above 4, do nothing further.
                if (state >= 0)
                {
                    if (state <= 2)
                    {
                        // The hotspots are ten CPoint values of 8 bytes each, stored from +104
                        // through +183; the pointer only walks over them. Every hotspot is tested
                        // even after a hit, and any hit sets the Hand cursor.
                        CMinigame1_8* hotspot = (CMinigame1_8*)((nint)game + 104);
                        uint remaining = 10u;
                        do
                        {
                            if (Minigame1_8HitTest(game, point, *(CPoint*)hotspot))
                            {
                                ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                            }

                            hotspot = (CMinigame1_8*)((nint)hotspot + 8);
                            remaining = remaining - 1u;
                        }
                        while (remaining != 0u);
                        return;
                    }

                    if (state != 4)
                    {
                        return;
                    }

                    // In state 4 the move goes to RewardSceneOnMouseMove, together with the object
                    // at +100.
                    RewardSceneOnMouseMove(*(int*)((nint)game + 100), point);
                }
            }
        }

        /// <summary>
        /// Same as Minigame1_6ControllerConstruct.
        /// </summary>
        internal static unsafe CMinigame1_8Controller* Minigame1_8ControllerConstruct(CMinigame1_8Controller* controller, CModel* model)
        {
            *(int*)controller = (int)model;
            return controller;
        }

        internal static unsafe void Minigame1_8ControllerDestruct(CMinigame1_8Controller* controller)
        {
        }

        /// <summary>
        /// Releases this game's images and buttons, each through DestroyClickableImage or CustomButtonDestruct followed by delete.
        /// Then the state at +24 is reset and the flag at +12 is set.
        /// </summary>
        internal static unsafe void Minigame1_9Teardown(CMinigame1_9* game)
        {
            CClickableImage* overlay;
            CClickableImage* panel;
            CCustomButton* startButton;
            CCustomButton* helpButton;
            CCustomButton* soundButton;
            CCustomButton* backButton;
            CClickableImage* frame;
            // Every release is guarded by a null check, and the pointer fields keep their values
            // afterwards.
            CClickableImage* background = (CClickableImage*)*(int*)((nint)game + 36);
            if (background != null)
            {
                DestroyClickableImage(background);
                delete(background);
            }

            frame = (CClickableImage*)*(int*)((nint)game + 40);
            if (frame != null)
            {
                DestroyClickableImage(frame);
                delete(frame);
            }

            backButton = (CCustomButton*)*(int*)((nint)game + 56);
            if (backButton != null)
            {
                CustomButtonDestruct(backButton);
                delete(backButton);
            }

            soundButton = (CCustomButton*)*(int*)((nint)game + 60);
            if (soundButton != null)
            {
                CustomButtonDestruct(soundButton);
                delete(soundButton);
            }

            helpButton = (CCustomButton*)*(int*)((nint)game + 64);
            if (helpButton != null)
            {
                CustomButtonDestruct(helpButton);
                delete(helpButton);
            }

            startButton = (CCustomButton*)*(int*)((nint)game + 68);
            if (startButton != null)
            {
                CustomButtonDestruct(startButton);
                delete(startButton);
            }

            panel = (CClickableImage*)*(int*)((nint)game + 44);
            if (panel != null)
            {
                DestroyClickableImage(panel);
                delete(panel);
            }

            // The last image released is the one at +112.
            overlay = (CClickableImage*)*(int*)((nint)game + 112);
            if (overlay != null)
            {
                DestroyClickableImage(overlay);
                delete(overlay);
            }

            *(int*)((nint)game + 24) = 0;
            *(sbyte*)((nint)game + 12) = 1;
        }

        /// <summary>
        /// Same as Minigame1_6ControllerConstruct.
        /// </summary>
        internal static unsafe CMinigame1_9Controller* Minigame1_9ControllerConstruct(CMinigame1_9Controller* controller, CModel* model)
        {
            *(int*)controller = (int)model;
            return controller;
        }

        /// <summary>
        /// Does nothing, like the other controller destructors.
        /// </summary>
        internal static unsafe void Minigame1_9ControllerDestruct(CMinigame1_9Controller* controller)
        {
        }

        /// <summary>
        /// Same pattern as Minigame1_9Teardown. It also releases the drop-down menu at +84 through DropDownMenuDestruct before
        /// deleting it.
        /// </summary>
        internal static unsafe void Minigame2_1Teardown(CMinigame2_1* game)
        {
            CClickableImage* background = (CClickableImage*)*(int*)((nint)game + 32);
            if (background != null)
            {
                DestroyClickableImage(background);
                delete(background);
            }

            CClickableImage* frame;
            frame = (CClickableImage*)*(int*)((nint)game + 36);
            if (frame != null)
            {
                DestroyClickableImage(frame);
                delete(frame);
            }

            CCustomButton* soundButton;
            CCustomButton* backButton;
            backButton = (CCustomButton*)*(int*)((nint)game + 56);
            if (backButton != null)
            {
                CustomButtonDestruct(backButton);
                delete(backButton);
            }

            soundButton = (CCustomButton*)*(int*)((nint)game + 60);
            if (soundButton != null)
            {
                CustomButtonDestruct(soundButton);
                delete(soundButton);
            }

            CCustomButton* startButton;
            CCustomButton* helpButton;
            helpButton = (CCustomButton*)*(int*)((nint)game + 64);
            if (helpButton != null)
            {
                CustomButtonDestruct(helpButton);
                delete(helpButton);
            }

            startButton = (CCustomButton*)*(int*)((nint)game + 68);
            if (startButton != null)
            {
                CustomButtonDestruct(startButton);
                delete(startButton);
            }

            CClickableImage* panel;
            panel = (CClickableImage*)*(int*)((nint)game + 44);
            if (panel != null)
            {
                DestroyClickableImage(panel);
                delete(panel);
            }

            // The icon at +76 goes through CrosshairsIconDestruct and then delete, as in
            // Minigame1_8Teardown.
            CCrosshairsIcon* crosshairs;
            crosshairs = (CCrosshairsIcon*)*(int*)((nint)game + 76);
            if (crosshairs != null)
            {
                CrosshairsIconDestruct(crosshairs);
                delete(crosshairs);
            }

            CClickableImage* overlay;
            overlay = (CClickableImage*)*(int*)((nint)game + 52);
            if (overlay != null)
            {
                DestroyClickableImage(overlay);
                delete(overlay);
            }

            // The drop-down at +84 is the object that Minigame2_1OnMouseMove forwards to in state
            // 1 while the int at +92 is 2.
            CDropDownMenu* dropDown;
            dropDown = (CDropDownMenu*)*(int*)((nint)game + 84);
            if (dropDown != null)
            {
                DropDownMenuDestruct(dropDown);
                delete(dropDown);
            }

            *(int*)((nint)game + 24) = 0;
            *(sbyte*)((nint)game + 12) = 1;
        }

        /// <summary>
        /// Same fade as Minigame1_8DrawFade, with alpha at +624 and the counter at +628.
        /// </summary>
        internal static unsafe void Minigame2_1DrawFade(CMinigame2_1* game, CClickableImage* image, int holdFrames)
        {
            float raisedAlpha;
            float loweredAlpha;
            // The alpha at +624 and the counter at +628 come right after the 58 hotspot points
            // that Minigame2_1OnMouseMove reads from +156 through +619.
            int framesShown = *(int*)((nint)game + 628);
            // Example with holdFrames 0 and the counter starting at 0: when alpha reaches 1, one
            // call holds and raises the counter to 1, and the next call sees 1 > 0 and starts
            // lowering.
            if (framesShown > holdFrames && *(float*)((nint)game + 624) > 0f)
            {
                loweredAlpha = *(float*)((nint)game + 624) - 0.02f;
                *(float*)((nint)game + 624) = loweredAlpha;
                SetImageAlpha(image, loweredAlpha);
                DrawImage(image);
                return;
            }

            if (*(float*)((nint)game + 624) >= 1f)
            {
                *(int*)((nint)game + 628) = framesShown + 1;
                SetImageAlpha(image, *(float*)((nint)game + 624));
                DrawImage(image);
                return;
            }

            raisedAlpha = *(float*)((nint)game + 624) + 0.02f;
            *(float*)((nint)game + 624) = raisedAlpha;
            SetImageAlpha(image, raisedAlpha);
            DrawImage(image);
        }

        /// <summary>
        /// Mouse-move handler in the same pattern as Minigame1_8OnMouseMove: the cursor is reset to Normal, all five
        /// buttons are unhighlighted, and the first button hit wins.
        /// </summary>
        internal static unsafe void Minigame2_1OnMouseMove(CMinigame2_1* game, CPoint point)
        {
            // The cursor is set to Arrow here on every call, even after teardown.
            ModelSetCursor(*(int*)((nint)game + 4), CursorState.Arrow);
            if (*(byte*)((nint)game + 12) == 0)
            {
                CustomButtonSetLit(*(int*)((nint)game + 56), false);
                CustomButtonSetLit(*(int*)((nint)game + 68), false);
                CustomButtonSetLit(*(int*)((nint)game + 64), false);
                CustomButtonSetLit(*(int*)((nint)game + 60), false);
                CustomButtonSetLit(*(int*)((nint)game + 72), false);
                // Buttons are tested in the order +56, +72, +68, +64, +60. Where two overlap, the
                // earlier one is lit and the later ones stay unlit.
                if (CustomButtonHitTest(*(int*)((nint)game + 56), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 56), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 72), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 72), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 68), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 68), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 64), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 64), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 60), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 60), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                // With no button hit, the state at +24 decides. States 0 and 2 test the hotspots,
                // state 1 tests them and may forward to the drop-down, state 3 does nothing, and
                // state 4 forwards to the object at +80. Any other value falls out of the switch,
                // leaving the Arrow cursor.
                switch (*(int*)((nint)game + 24))
                {
                case 0:
                case 2:
                    // The 58 CPoint hotspots of 8 bytes each run from +156 through +619. All of
                    // them are tested, and any hit sets the Hand cursor without ending the loop.
                    CMinigame2_1* hotspot = (CMinigame2_1*)((nint)game + 156);
                    uint remaining = 58u;
                    do
                    {
                        if (Minigame2_1HitTest(game, point, *(CPoint*)hotspot))
                        {
                            ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                        }

                        hotspot = (CMinigame2_1*)((nint)hotspot + 8);
                        remaining = remaining - 1u;
                    }
                    while (remaining != 0u);
                    return;
                case 1:
                    CMinigame2_1* choiceHotspot = (CMinigame2_1*)((nint)game + 156);
                    uint choicesLeft = 58u;
                    do
                    {
                        if (Minigame2_1HitTest(game, point, *(CPoint*)choiceHotspot))
                        {
                            ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                        }

                        choiceHotspot = (CMinigame2_1*)((nint)choiceHotspot + 8);
                        choicesLeft = choicesLeft - 1u;
                    }
                    while (choicesLeft != 0u);
                    // The drop-down at +84 receives the move only while the int at +92 equals 2,
                    // and only after the hotspot pass has run.
                    if (*(int*)((nint)game + 92) == 2)
                    {
                        DropDownMenuOnMouseMove(*(int*)((nint)game + 84), point);
                    }

                    return;
                case 3:
                    return;
                case 4:
                    RewardSceneOnMouseMove(*(int*)((nint)game + 80), point);
                    return;
                }
            }
        }

        /// <summary>
        /// Same as Minigame1_6ControllerConstruct.
        /// </summary>
        internal static unsafe CMinigame2_1Controller* Minigame2_1ControllerConstruct(CMinigame2_1Controller* controller, CModel* model)
        {
            *(int*)controller = (int)model;
            return controller;
        }

        /// <summary>
        /// Does nothing, like the other controller destructors.
        /// </summary>
        internal static unsafe void Minigame2_1ControllerDestruct(CMinigame2_1Controller* controller)
        {
        }

        /// <summary>
        /// Mixes two patterns. The first six objects go through DestroyClickableImage or CustomButtonDestruct and are then deleted;
        /// the last four go through DeleteClickableImage or DeleteCrosshairsIcon with 1u alone. This game keeps its state at +76, so
        /// that is the field reset.
        /// </summary>
        internal static unsafe void Minigame2_2Teardown(CMinigame2_2* game)
        {
            // Each release is guarded by a null check, and the pointer fields keep their values
            // afterwards.
            CClickableImage* background = (CClickableImage*)*(int*)((nint)game + 88);
            if (background != null)
            {
                DestroyClickableImage(background);
                delete(background);
            }

            CClickableImage* frame;
            frame = (CClickableImage*)*(int*)((nint)game + 92);
            if (frame != null)
            {
                DestroyClickableImage(frame);
                delete(frame);
            }

            CCustomButton* soundButton;
            CCustomButton* backButton;
            backButton = (CCustomButton*)*(int*)((nint)game + 112);
            if (backButton != null)
            {
                CustomButtonDestruct(backButton);
                delete(backButton);
            }

            soundButton = (CCustomButton*)*(int*)((nint)game + 116);
            if (soundButton != null)
            {
                CustomButtonDestruct(soundButton);
                delete(soundButton);
            }

            CCustomButton* startButton;
            CCustomButton* helpButton;
            helpButton = (CCustomButton*)*(int*)((nint)game + 120);
            if (helpButton != null)
            {
                CustomButtonDestruct(helpButton);
                delete(helpButton);
            }

            startButton = (CCustomButton*)*(int*)((nint)game + 124);
            if (startButton != null)
            {
                CustomButtonDestruct(startButton);
                delete(startButton);
            }

            CClickableImage* panel;
            panel = (CClickableImage*)*(int*)((nint)game + 96);
            if (panel != null)
            {
                DestroyClickableImage(panel);
                delete(panel);
            }

            CClickableImage* overlay;
            overlay = (CClickableImage*)*(int*)((nint)game + 100);
            if (overlay != null)
            {
                DestroyClickableImage(overlay);
                delete(overlay);
            }

            CClickableImage* checkImage;
            CClickableImage* hintImage;
            CCrosshairsIcon* crosshairs;
            CClickableImage* titleImage;
            // The image at +104 is the title that Minigame2_2Draw draws in states 1 to 3. The
            // image at +144, released below, is the mark image used by Minigame2_2DrawMarks.
            titleImage = (CClickableImage*)*(int*)((nint)game + 104);
            if (titleImage != null)
            {
                DeleteClickableImage(titleImage, 1u);
            }

            // The icon at +132 is released through DeleteCrosshairsIcon with 1u, not through
            // CrosshairsIconDestruct and delete as in Minigame2_1Teardown.
            crosshairs = (CCrosshairsIcon*)*(int*)((nint)game + 132);
            if (crosshairs != null)
            {
                DeleteCrosshairsIcon(crosshairs, 1u);
            }

            hintImage = (CClickableImage*)*(int*)((nint)game + 108);
            if (hintImage != null)
            {
                DeleteClickableImage(hintImage, 1u);
            }

            checkImage = (CClickableImage*)*(int*)((nint)game + 144);
            if (checkImage != null)
            {
                DeleteClickableImage(checkImage, 1u);
            }

            *(int*)((nint)game + 76) = 0;
            *(sbyte*)((nint)game + 12) = 1;
        }

        /// <summary>
        /// Ignores every press; the point is not examined.
        /// </summary>
        internal static unsafe void Minigame2_2OnMouseDown(CMinigame2_2* game, CPoint point)
        {
        }

        /// <summary>
        /// Mouse-move handler. Unlike Minigame1_8OnMouseMove and Minigame2_1OnMouseMove, the cursor is reset only while the flag at +12
        /// is clear, so after release it keeps its last shape.
        /// </summary>
        internal static unsafe void Minigame2_2OnMouseMove(CMinigame2_2* game, CPoint point)
        {
            if (*(byte*)((nint)game + 12) == 0)
            {
                ModelSetCursor(*(int*)((nint)game + 4), CursorState.Arrow);
                CustomButtonSetLit(*(int*)((nint)game + 112), false);
                CustomButtonSetLit(*(int*)((nint)game + 124), false);
                CustomButtonSetLit(*(int*)((nint)game + 120), false);
                CustomButtonSetLit(*(int*)((nint)game + 116), false);
                CustomButtonSetLit(*(int*)((nint)game + 128), false);
                // Buttons are tested in the order +112, +128, +124, +120, +116. The first hit
                // lights that button, sets the Hand cursor and ends the call.
                if (CustomButtonHitTest(*(int*)((nint)game + 112), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 112), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 128), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 128), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 124), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 124), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 120), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 120), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                if (CustomButtonHitTest(*(int*)((nint)game + 116), point))
                {
                    CustomButtonSetLit(*(int*)((nint)game + 116), true);
                    ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                    return;
                }

                // The state here lives at +76. State 4 forwards to +136, the same object Minigame2_2Draw draws
                // in that state.
                switch (*(int*)((nint)game + 76))
                {
                case 0:
                case 2:
                    // The six CPoint hotspots of 8 bytes each run from +156 through +203. All are
                    // tested, and any hit sets the Hand cursor without stopping the loop.
                    CMinigame2_2* hotspot = (CMinigame2_2*)((nint)game + 156);
                    uint remaining = 6u;
                    do
                    {
                        if (Minigame2_2HitTest(game, point, *(CPoint*)hotspot))
                        {
                            ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                        }

                        hotspot = (CMinigame2_2*)((nint)hotspot + 8);
                        remaining = remaining - 1u;
                    }
                    while (remaining != 0u);
                    return;
                case 1:
                    // In state 1, only the panel at +96 is tested, through ClickableImageHitTest.
                    if (ClickableImageHitTest(*(int*)((nint)game + 96), point))
                    {
                        ModelSetCursor(*(int*)((nint)game + 4), CursorState.Hand);
                        return;
                    }

                    return;
                case 3:
                    return;
                case 4:
                    RewardSceneOnMouseMove(*(int*)((nint)game + 136), point);
                    return;
                }
                // A state outside 0 to 4 leaves the cursor as Arrow and every button unlit.
                return;
            }
        }

        /// <summary>
        /// Applies the same shrink as Minigame1_7DrawMarks to the image at +144. It then draws a mark for each of
        /// five items whose flag byte, +148 to +152, is zero. Marks are 51 pixels apart at x = w/2
        /// - 105, -54, -3, +48 and +99, with y = 99.
        /// </summary>
        internal static unsafe void Minigame2_2DrawMarks(CMinigame2_2* game, int w, int h)
        {
            // With w = 640, the five marks land at x = 215, 266, 317, 368 and 419.
            float scale = GetImageScale(*(int*)((nint)game + 144));
            if (scale > 2f)
            {
                scale = scale - 0.5f;
            }

            SetImageScale(*(int*)((nint)game + 144), scale);
            // Each flag byte is tested on its own. A nonzero byte hides only its own mark.
            if (*(byte*)((nint)game + 148) == 0)
            {
                SetImagePosition(*(int*)((nint)game + 144), w / 2 - 105, 99);
                DrawImage(*(int*)((nint)game + 144));
            }

            if (*(byte*)((nint)game + 149) == 0)
            {
                SetImagePosition(*(int*)((nint)game + 144), w / 2 - 54, 99);
                DrawImage(*(int*)((nint)game + 144));
            }

            if (*(byte*)((nint)game + 150) == 0)
            {
                SetImagePosition(*(int*)((nint)game + 144), w / 2 - 3, 99);
                DrawImage(*(int*)((nint)game + 144));
            }

            if (*(byte*)((nint)game + 151) == 0)
            {
                SetImagePosition(*(int*)((nint)game + 144), w / 2 + 48, 99);
                DrawImage(*(int*)((nint)game + 144));
            }

            if (*(byte*)((nint)game + 152) == 0)
            {
                SetImagePosition(*(int*)((nint)game + 144), w / 2 + 99, 99);
                DrawImage(*(int*)((nint)game + 144));
            }
        }

        /// <summary>
        /// Draws one frame of this screen. The size is saved at +16 and +20 on every call, and all
        /// objects are placed from it each frame, so they follow a size change. The background
        /// covers the whole area first, and the state at +76 then picks what goes on top. The
        /// title, outside states 0 and 4, and the buttons at +128, +112 and +120 are drawn last, so
        /// they stay above the state's content.
        /// </summary>
        internal static unsafe void Minigame2_2Draw(CMinigame2_2* game, int w, int h)
        {
            *(int*)((nint)game + 16) = w;
            *(int*)((nint)game + 20) = h;
            // While the flag at +12 is set, Minigame2_2Build and Minigame2_2Layout run before anything is positioned or
            // drawn.
            if (*(byte*)((nint)game + 12) != 0)
            {
                Minigame2_2Build(game);
                Minigame2_2Layout(game, w, h);
            }

            sbyte* text;
            int centerY = h / 2;
            float textX;
            int centerX = w / 2;
            // The image at +100 is placed 40 pixels below the center at scale 2, and the panel at
            // +96 sits at the center.
            SetImagePosition(*(int*)((nint)game + 100), centerX, centerY + 40);
            SetImageScale(*(int*)((nint)game + 100), 2f);
            // The background at +88 is drawn before anything else, stretched to w by h, so every
            // later draw lands on top of it.
            DrawImageStretched(*(int*)((nint)game + 88), w, h);
            SetImagePosition(*(int*)((nint)game + 96), centerX, centerY);
            // All five buttons sit at y = 52. The button at +112 is fixed at x = 80, and the
            // others are 96 pixels apart, counted from the right edge. With w = 1024, the buttons
            // at +116, +124, +120 and +128 land at 678, 774, 870 and 966.
            CustomButtonSetPosition(*(int*)((nint)game + 112), 80, 52);
            CustomButtonSetPosition(*(int*)((nint)game + 116), w - 346, 52);
            CustomButtonSetPosition(*(int*)((nint)game + 124), w - 250, 52);
            CustomButtonSetPosition(*(int*)((nint)game + 120), w - 154, 52);
            CustomButtonSetPosition(*(int*)((nint)game + 128), w - 58, 52);
            SetImagePosition(*(int*)((nint)game + 104), centerX, 56);
            SetImageScale(*(int*)((nint)game + 104), 2f);
            switch (*(int*)((nint)game + 76))
            {
            // States 0 and 2 draw the same things: the image at +100, then the dimmed screen over
            // it, the image at +92 at (w/2 - 9, h/2 - 120), and the button at +124.
            case 0:
                DrawImage(*(int*)((nint)game + 100));
                ModelDimScreen(*(int*)((nint)game + 4), w, h);
                SetImagePosition(*(int*)((nint)game + 92), centerX - 9, centerY - 120);
                DrawImage(*(int*)((nint)game + 92));
                CustomButtonDraw(*(int*)((nint)game + 124));
                break;
            case 1:
                DrawImage(*(int*)((nint)game + 96));
                DrawImage(*(int*)((nint)game + 84));
                DrawImage(*(int*)((nint)game + 140));
                // In state 1, the int at +80 picks a page of text. Value 3 draws the six strings
                // at +24 to +44, value 4 the six at +48 to +68, and value 5 the single string at
                // +72. Any other value draws no text.
                switch (*(int*)((nint)game + 80))
                {
                case 3:
                    // Text is drawn in opaque black while the capability passed to glDisable is
                    // off, and glEnable turns it back on after the page.
                    glDisable(3553u);
                    glColor4f(0f, 0f, 0f, 1f);
                    // Each line's text is taken from its field and drawn, and CStringReleaseBuffer is called with
                    // -1 on that same field before the next line is read.
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 24), CStringGetLength((ATL.CSimpleString*)((nint)game + 24)));
                    // The six lines share x = w/2 - 180 and sit at h/2 - 135, -110, -90, -70, -50
                    // and -30: a 25-pixel gap after the first line, then 20. With h = 600, the
                    // lines fall at y = 165, 190, 210, 230, 250 and 270.
                    textX = centerX - 180;
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 135, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 24), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 28), CStringGetLength((ATL.CSimpleString*)((nint)game + 28)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 110, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 28), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 32), CStringGetLength((ATL.CSimpleString*)((nint)game + 32)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 90, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 32), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 36), CStringGetLength((ATL.CSimpleString*)((nint)game + 36)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 70, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 36), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 40), CStringGetLength((ATL.CSimpleString*)((nint)game + 40)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 50, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 40), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 44), CStringGetLength((ATL.CSimpleString*)((nint)game + 44)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 30, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 44), -1);
                    glEnable(3553u);
                    break;
                case 4:
                    glDisable(3553u);
                    glColor4f(0f, 0f, 0f, 1f);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 48), CStringGetLength((ATL.CSimpleString*)((nint)game + 48)));
                    textX = centerX - 180;
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 135, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 48), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 52), CStringGetLength((ATL.CSimpleString*)((nint)game + 52)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 110, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 52), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 56), CStringGetLength((ATL.CSimpleString*)((nint)game + 56)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 90, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 56), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 60), CStringGetLength((ATL.CSimpleString*)((nint)game + 60)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 70, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 60), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 64), CStringGetLength((ATL.CSimpleString*)((nint)game + 64)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 50, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 64), -1);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 68), CStringGetLength((ATL.CSimpleString*)((nint)game + 68)));
                    ModelDrawText(*(int*)((nint)game + 4), textX, centerY - 30, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 68), -1);
                    glEnable(3553u);
                    break;
                case 5:
                    glDisable(3553u);
                    glColor4f(0f, 0f, 0f, 1f);
                    text = CStringGetBuffer((ATL.CSimpleString*)((nint)game + 72), CStringGetLength((ATL.CSimpleString*)((nint)game + 72)));
                    // The one line of page 5 uses the same x as the six-line pages, at y = h/2 -
                    // 100.
                    ModelDrawText(*(int*)((nint)game + 4), centerX - 180, centerY - 100, 7, text);
                    CStringReleaseBuffer((ATL.CSimpleString*)((nint)game + 72), -1);
                    glEnable(3553u);
                    break;
                }
                // After the text, state 1 draws the buttons at +112, +116 and +120. The closing
                // calls below draw +112 and +120 again, on top of everything.
                CustomButtonDraw(*(int*)((nint)game + 112));
                CustomButtonDraw(*(int*)((nint)game + 116));
                CustomButtonDraw(*(int*)((nint)game + 120));
                break;
            case 2:
                DrawImage(*(int*)((nint)game + 100));
                ModelDimScreen(*(int*)((nint)game + 4), w, h);
                SetImagePosition(*(int*)((nint)game + 92), centerX - 9, centerY - 120);
                DrawImage(*(int*)((nint)game + 92));
                CustomButtonDraw(*(int*)((nint)game + 124));
                break;
            case 3:
                // State 3 shows the panel, the image at +140 and the button at +124. The marks
                // come from Minigame2_2DrawMarks and are drawn last within the state, so they sit
                // over those images.
                DrawImage(*(int*)((nint)game + 96));
                DrawImage(*(int*)((nint)game + 140));
                CustomButtonDraw(*(int*)((nint)game + 124));
                Minigame2_2DrawMarks(game, w, h);
                break;
            case 4:
                // State 4 hands the whole area to the object at +136, after setting its maximum
                // points to 7. None of the other images are drawn in this state.
                RewardSceneSetMaxPoints(*(int*)((nint)game + 136), 7);
                RewardSceneDraw(*(int*)((nint)game + 136), w, h);
                break;
            }
            // The state is read again after the switch. The title at +104 appears in states 1, 2
            // and 3, and for any value outside 0 to 4.
            int state = *(int*)((nint)game + 76);
            if (state != 0 && state != 4)
            {
                DrawImage(*(int*)((nint)game + 104));
            }

            // These three buttons are drawn in every state, including 4, so they sit above the
            // reward scene.
            CustomButtonDraw(*(int*)((nint)game + 128));
            CustomButtonDraw(*(int*)((nint)game + 112));
            CustomButtonDraw(*(int*)((nint)game + 120));
        }

        /// <summary>
        /// Same as Minigame1_6ControllerConstruct.
        /// </summary>
        internal static unsafe CMinigame2_2Controller* Minigame2_2ControllerConstruct(CMinigame2_2Controller* controller, CModel* model)
        {
            *(int*)controller = (int)model;
            return controller;
        }

        /// <summary>
        /// Does nothing, like the other controller destructors.
        /// </summary>
        internal static unsafe void Minigame2_2ControllerDestruct(CMinigame2_2Controller* controller)
        {
        }
    }

