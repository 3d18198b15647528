/*
 * Tears down, draws and tracks the pointer for five minigame scenes, 2_3 to 2_7, by reading and
 * writing fields at fixed byte offsets in each scene object. Pointers are stored and read as
 * 4-byte ints. Each teardown method frees the child images, buttons and other objects whose slots
 * are non-null. It then writes a stage value and sets the byte at 12 to 1. The two draw methods
 * read that byte as a request to build and lay out again on the next draw. The mouse-move handlers
 * do nothing while it is set. Every controller constructor only stores the model pointer in its
 * first 4-byte field.
 */
using ATL;

internal partial class Module1
{
	/// <summary>
	/// Frees 17 child objects of a 2_3 scene: the image at 32, four buttons at 36..48, images at 60
	/// and 68, and ten images at 112..148 spaced 4 bytes apart. Each slot is checked for null, so a
	/// scene that was never built or only partly built passes through without error. The slots are
	/// not set to null here, so after this call they hold freed pointers until the scene is
	/// rebuilt.
	/// </summary>
	internal static unsafe void Minigame2_3Teardown(CMinigame2_3* minigame)
	{
		// Each object gets its destroy call (DestroyClickableImage for images,
		// CustomButtonDestruct for buttons) before delete frees its memory. The destroy call must
		// run on a live object, so these two steps cannot be swapped.
		CClickableImage* background = (CClickableImage*)(*(int*)((byte*)minigame + 32));
		if (background != null)
		{
			DestroyClickableImage(background);
			delete(background);
		}
		CCustomButton* backButton = (CCustomButton*)(*(int*)((byte*)minigame + 36));
		if (backButton != null)
		{
			CustomButtonDestruct(backButton);
			delete(backButton);
		}
		CCustomButton* soundButton = (CCustomButton*)(*(int*)((byte*)minigame + 40));
		if (soundButton != null)
		{
			CustomButtonDestruct(soundButton);
			delete(soundButton);
		}
		CCustomButton* helpButton = (CCustomButton*)(*(int*)((byte*)minigame + 44));
		if (helpButton != null)
		{
			CustomButtonDestruct(helpButton);
			delete(helpButton);
		}
		CCustomButton* startButton = (CCustomButton*)(*(int*)((byte*)minigame + 48));
		if (startButton != null)
		{
			CustomButtonDestruct(startButton);
			delete(startButton);
		}
		CClickableImage* introCard = (CClickableImage*)(*(int*)((byte*)minigame + 60));
		if (introCard != null)
		{
			DestroyClickableImage(introCard);
			delete(introCard);
		}
		CClickableImage* frontPanel = (CClickableImage*)(*(int*)((byte*)minigame + 68));
		if (frontPanel != null)
		{
			DestroyClickableImage(frontPanel);
			delete(frontPanel);
		}
		// Ten images, one per 4-byte slot from 112 to 148. Adding or removing one shifts the end
		// offset that the stage-1 hover loop walks up to.
		CClickableImage* led1 = (CClickableImage*)(*(int*)((byte*)minigame + 112));
		if (led1 != null)
		{
			DestroyClickableImage(led1);
			delete(led1);
		}
		CClickableImage* led2 = (CClickableImage*)(*(int*)((byte*)minigame + 116));
		if (led2 != null)
		{
			DestroyClickableImage(led2);
			delete(led2);
		}
		CClickableImage* led3 = (CClickableImage*)(*(int*)((byte*)minigame + 120));
		if (led3 != null)
		{
			DestroyClickableImage(led3);
			delete(led3);
		}
		CClickableImage* led4 = (CClickableImage*)(*(int*)((byte*)minigame + 124));
		if (led4 != null)
		{
			DestroyClickableImage(led4);
			delete(led4);
		}
		CClickableImage* led5 = (CClickableImage*)(*(int*)((byte*)minigame + 128));
		if (led5 != null)
		{
			DestroyClickableImage(led5);
			delete(led5);
		}
		CClickableImage* led6 = (CClickableImage*)(*(int*)((byte*)minigame + 132));
		if (led6 != null)
		{
			DestroyClickableImage(led6);
			delete(led6);
		}
		CClickableImage* led7 = (CClickableImage*)(*(int*)((byte*)minigame + 136));
		if (led7 != null)
		{
			DestroyClickableImage(led7);
			delete(led7);
		}
		CClickableImage* led8 = (CClickableImage*)(*(int*)((byte*)minigame + 140));
		if (led8 != null)
		{
			DestroyClickableImage(led8);
			delete(led8);
		}
		CClickableImage* led9 = (CClickableImage*)(*(int*)((byte*)minigame + 144));
		if (led9 != null)
		{
			DestroyClickableImage(led9);
			delete(led9);
		}
		CClickableImage* led10 = (CClickableImage*)(*(int*)((byte*)minigame + 148));
		if (led10 != null)
		{
			DestroyClickableImage(led10);
			delete(led10);
		}
		*(int*)((byte*)minigame + 24) = 0;
		*(sbyte*)((byte*)minigame + 12) = 1;
	}

	/// <summary>
	/// Empty. A press on a 2_3 scene changes nothing through this method.
	/// </summary>
	internal static unsafe void Minigame2_3OnMouseDown(CMinigame2_3* minigame, CPoint point)
	{
	}

	/// <summary>
	/// The whole handler is skipped while the byte at 12 is nonzero, which Minigame2_3Teardown
	/// sets. So no cursor or button state is touched between teardown and rebuild.
	/// </summary>
	internal static unsafe void Minigame2_3OnMouseMove(CMinigame2_3* minigame, CPoint point)
	{
		if (*(byte*)((byte*)minigame + 12) == 0)
		{
			// On every move, the cursor goes back to an arrow and five buttons (36, 48, 44, 40,
			// 52) are unlit. A button lit on an earlier move goes dark once the pointer leaves it,
			// with no need to track which one was lit.
			ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Arrow);
			CustomButtonSetLit(*(int*)((byte*)minigame + 36), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 48), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 44), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 40), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 52), false);
			// Buttons are tested in the order 36, 52, 48, 44, 40. The first hit is lit, the cursor
			// becomes a hand, and the method returns. At most one button is lit, and stage targets
			// are not tested while a button is under the pointer. Where two buttons overlap, the
			// earlier one in this order wins.
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 36), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 36), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 52), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 52), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 48), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 48), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 44), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 44), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 40), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 40), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			// The stage at 24 picks what else is tested. Stages 0 and 2 test stored points, stage
			// 1 tests the ten images, and stage 4 passes the move to the reward scene. Stage 3 and
			// any other value get only the arrow reset above.
			int state = *(int*)((byte*)minigame + 24);
			if (state == 0 || state == 2)
			{
				byte* entry = (byte*)minigame + 168;
				// Walks 10 CPoint entries of 8 bytes each, from 168 through 240 (168 + 9 × 8). The
				// loop does not stop at a hit. A hit only sets the hand cursor and a miss never
				// resets it, so the cursor ends as a hand if any entry hits.
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					// Minigame2_3HitTest takes the stored point first and the mouse point second.
					// Minigame2_6HitTest takes them in the opposite order.
					if (Minigame2_3HitTest(minigame, *(CPoint*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (state == 1)
			{
				// These ten 4-byte handles at 112..148 are the same images that Minigame2_3Teardown releases.
				// Changing one list means changing the other.
				byte* entry = (byte*)minigame + 112;
				// Ten handles 4 bytes apart, the last at 112 + 9 × 4 = 148. Each is tested with
				// ClickableImageHitTest, and as above any hit leaves the hand cursor.
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (ClickableImageHitTest(*(int*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 4;
				}
			}
			else if (state == 4)
			{
				// In stage 4, only the reward scene handle at 56 gets the move, with the unchanged
				// point.
				RewardSceneOnMouseMove(*(int*)((byte*)minigame + 56), point);
			}
		}
	}

	/// <summary>
	/// Stores the model pointer as a 4-byte int in the controller's first field and returns the
	/// same controller pointer, so it can be used like a constructor call.
	/// </summary>
	internal static unsafe CMinigame2_3Controller* Minigame2_3ControllerConstruct(CMinigame2_3Controller* controller, CModel* model)
	{
		*(int*)controller = (int)model;
		// The returned pointer is the one passed in. No memory is allocated here.
		return controller;
	}

	/// <summary>
	/// Empty. It frees nothing, including the model the controller points to.
	/// </summary>
	internal static unsafe void Minigame2_3ControllerDestruct(CMinigame2_3Controller* controller)
	{
	}

	/// <summary>
	/// Same release pattern as Minigame2_3Teardown, for the handles at 36..84. It sets the stage at 24 to 0 and the
	/// flag at 12 to 1.
	/// </summary>
	internal static unsafe void Minigame2_4Teardown(CMinigame2_4* minigame)
	{
		// Releases the image at 36, buttons at 40, 44, 48 and 52, then images at 64, 72, 76, 80
		// and 84. Each slot is null-checked and each object is destroyed before delete. The slots
		// keep their old values afterwards.
		CClickableImage* background = (CClickableImage*)(*(int*)((byte*)minigame + 36));
		if (background != null)
		{
			DestroyClickableImage(background);
			delete(background);
		}
		CCustomButton* backButton = (CCustomButton*)(*(int*)((byte*)minigame + 40));
		if (backButton != null)
		{
			CustomButtonDestruct(backButton);
			delete(backButton);
		}
		CCustomButton* soundButton = (CCustomButton*)(*(int*)((byte*)minigame + 44));
		if (soundButton != null)
		{
			CustomButtonDestruct(soundButton);
			delete(soundButton);
		}
		CCustomButton* helpButton = (CCustomButton*)(*(int*)((byte*)minigame + 48));
		if (helpButton != null)
		{
			CustomButtonDestruct(helpButton);
			delete(helpButton);
		}
		CCustomButton* startButton = (CCustomButton*)(*(int*)((byte*)minigame + 52));
		if (startButton != null)
		{
			CustomButtonDestruct(startButton);
			delete(startButton);
		}
		CClickableImage* mark = (CClickableImage*)(*(int*)((byte*)minigame + 64));
		if (mark != null)
		{
			DestroyClickableImage(mark);
			delete(mark);
		}
		CClickableImage* computer = (CClickableImage*)(*(int*)((byte*)minigame + 72));
		if (computer != null)
		{
			DestroyClickableImage(computer);
			delete(computer);
		}
		CClickableImage* disk = (CClickableImage*)(*(int*)((byte*)minigame + 76));
		if (disk != null)
		{
			DestroyClickableImage(disk);
			delete(disk);
		}
		CClickableImage* runningWindow = (CClickableImage*)(*(int*)((byte*)minigame + 80));
		if (runningWindow != null)
		{
			DestroyClickableImage(runningWindow);
			delete(runningWindow);
		}
		CClickableImage* stoppedWindow = (CClickableImage*)(*(int*)((byte*)minigame + 84));
		if (stoppedWindow != null)
		{
			DestroyClickableImage(stoppedWindow);
			delete(stoppedWindow);
		}
		*(int*)((byte*)minigame + 24) = 0;
		*(sbyte*)((byte*)minigame + 12) = 1;
	}

	/// <summary>
	/// Empty. A press on a 2_4 scene changes nothing here.
	/// </summary>
	internal static unsafe void Minigame2_4OnMouseDown(CMinigame2_4* minigame, CPoint point)
	{
	}

	/// <summary>
	/// Per-frame draw. The viewport size is written to 16 and 20 on every call, including calls
	/// that skip the rebuild.
	/// </summary>
	internal static unsafe void Minigame2_4Draw(CMinigame2_4* minigame, int width, int height)
	{
		*(int*)((byte*)minigame + 16) = width;
		*(int*)((byte*)minigame + 20) = height;
		// The flag at 12 is set to 1 by the release method, so the next resize runs Minigame2_4Build and Minigame2_4Layout
		// first. Width and height are stored before that, so both calls can read the new size.
		if (*(byte*)((byte*)minigame + 12) != 0)
		{
			Minigame2_4Build(minigame);
			Minigame2_4Layout(minigame, width, height);
		}
		// The background at 36 is stretched to the whole viewport. The button at 40 is pinned at
		// (80, 52). The other four buttons are anchored to the right edge, 96 px apart. For width
		// 800, they land at x = 454 (44), 550 (52), 646 (48) and 742 (56).
		DrawImageStretched(*(int*)((byte*)minigame + 36), width, height);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 40), 80, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 44), width - 346, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 52), width - 250, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 48), width - 154, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 56), width - 58, 52);
		int state = *(int*)((byte*)minigame + 24);
		// Stages 0 and 2 lay out the same way. Stage 3 draws 80 and 52 and then calls Minigame2_4DrawResults. Stage 4
		// hands the whole size to the object at 60.
		if (state != 0)
		{
			if (state != 1)
			{
				if (state != 2)
				{
					if (state != 3)
					{
						if (state == 4)
						{
							// The maximum of 5 is set again before every stage-4 draw. The 2_5
							// scene passes 9 for the same call.
							RewardSceneSetMaxPoints(*(int*)((byte*)minigame + 60), 5);
							RewardSceneDraw(*(int*)((byte*)minigame + 60), width, height);
						}
					}
					else
					{
						DrawImage(*(int*)((byte*)minigame + 80));
						CustomButtonDraw(*(int*)((byte*)minigame + 52));
						Minigame2_4DrawResults(minigame, width, height);
					}
				}
				else
				{
					ModelDimScreen(*(int*)((byte*)minigame + 4), width, height);
					DrawImage(*(int*)((byte*)minigame + 92));
					CustomButtonDraw(*(int*)((byte*)minigame + 52));
				}
			}
			else
			{
				// Stage 1 draws back to front. The stretched image at 68 comes first, then 72, 76
				// and 32, then one of two window images, then 88, the progress display and three
				// buttons. Later draws cover earlier ones, so changing this order changes what
				// appears on top.
				DrawImageStretched(*(int*)((byte*)minigame + 68), width, height);
				DrawImage(*(int*)((byte*)minigame + 72));
				DrawImage(*(int*)((byte*)minigame + 76));
				DrawImage(*(int*)((byte*)minigame + 32));
				// The int at 28 picks the window image. 0 draws the one at 80, 1 draws the one at
				// 84, and any other value draws neither.
				int windowState = *(int*)((byte*)minigame + 28);
				if (windowState != 0)
				{
					if (windowState == 1)
					{
						DrawImage(*(int*)((byte*)minigame + 84));
					}
				}
				else
				{
					DrawImage(*(int*)((byte*)minigame + 80));
				}
				DrawImage(*(int*)((byte*)minigame + 88));
				// The int at 220 is passed by value, so Minigame2_4DrawProgress gets only the
				// number, not the field.
				Minigame2_4DrawProgress(minigame, *(int*)((byte*)minigame + 220));
				CustomButtonDraw(*(int*)((byte*)minigame + 40));
				CustomButtonDraw(*(int*)((byte*)minigame + 44));
				CustomButtonDraw(*(int*)((byte*)minigame + 48));
			}
		}
		else
		{
			ModelDimScreen(*(int*)((byte*)minigame + 4), width, height);
			DrawImage(*(int*)((byte*)minigame + 92));
			CustomButtonDraw(*(int*)((byte*)minigame + 52));
		}
		// These three buttons are drawn after the stage content for every stage, so they stay on
		// top. In stage 1, the buttons at 40 and 48 are drawn a second time here.
		CustomButtonDraw(*(int*)((byte*)minigame + 56));
		CustomButtonDraw(*(int*)((byte*)minigame + 40));
		CustomButtonDraw(*(int*)((byte*)minigame + 48));
	}

	/// <summary>
	/// Same as the 2_3 controller: stores the model pointer in the first field and returns the
	/// controller.
	/// </summary>
	internal static unsafe CMinigame2_4Controller* Minigame2_4ControllerConstruct(CMinigame2_4Controller* controller, CModel* model)
	{
		*(int*)controller = (int)model;
		return controller;
	}

	/// <summary>
	/// Empty. Nothing is freed.
	/// </summary>
	internal static unsafe void Minigame2_4ControllerDestruct(CMinigame2_4Controller* controller)
	{
	}

	/// <summary>
	/// This scene keeps its stage at 40, not 24, and this method resets it to 0. The object at 92
	/// is released with CrosshairsIconDestruct, not DestroyClickableImage.
	/// </summary>
	internal static unsafe void Minigame2_5Teardown(CMinigame2_5* minigame)
	{
		// Releases the images at 52 and 56, buttons at 72..84, images at 60 and 64, the crosshairs
		// at 92, then images at 68 and 108. Each slot is null-checked and the slots keep their old
		// values. The release order does not follow offset order.
		CClickableImage* background = (CClickableImage*)(*(int*)((byte*)minigame + 52));
		if (background != null)
		{
			DestroyClickableImage(background);
			delete(background);
		}
		CClickableImage* introCard = (CClickableImage*)(*(int*)((byte*)minigame + 56));
		if (introCard != null)
		{
			DestroyClickableImage(introCard);
			delete(introCard);
		}
		CCustomButton* backButton = (CCustomButton*)(*(int*)((byte*)minigame + 72));
		if (backButton != null)
		{
			CustomButtonDestruct(backButton);
			delete(backButton);
		}
		CCustomButton* soundButton = (CCustomButton*)(*(int*)((byte*)minigame + 76));
		if (soundButton != null)
		{
			CustomButtonDestruct(soundButton);
			delete(soundButton);
		}
		CCustomButton* helpButton = (CCustomButton*)(*(int*)((byte*)minigame + 80));
		if (helpButton != null)
		{
			CustomButtonDestruct(helpButton);
			delete(helpButton);
		}
		CCustomButton* startButton = (CCustomButton*)(*(int*)((byte*)minigame + 84));
		if (startButton != null)
		{
			CustomButtonDestruct(startButton);
			delete(startButton);
		}
		CClickableImage* dialog = (CClickableImage*)(*(int*)((byte*)minigame + 60));
		if (dialog != null)
		{
			DestroyClickableImage(dialog);
			delete(dialog);
		}
		CClickableImage* title = (CClickableImage*)(*(int*)((byte*)minigame + 64));
		if (title != null)
		{
			DestroyClickableImage(title);
			delete(title);
		}
		CCrosshairsIcon* crosshairs = (CCrosshairsIcon*)(*(int*)((byte*)minigame + 92));
		if (crosshairs != null)
		{
			CrosshairsIconDestruct(crosshairs);
			delete(crosshairs);
		}
		CClickableImage* hint = (CClickableImage*)(*(int*)((byte*)minigame + 68));
		if (hint != null)
		{
			DestroyClickableImage(hint);
			delete(hint);
		}
		CClickableImage* mark = (CClickableImage*)(*(int*)((byte*)minigame + 108));
		if (mark != null)
		{
			DestroyClickableImage(mark);
			delete(mark);
		}
		*(int*)((byte*)minigame + 40) = 0;
		*(sbyte*)((byte*)minigame + 12) = 1;
	}

	/// <summary>
	/// Empty. A press on a 2_5 scene changes nothing here.
	/// </summary>
	internal static unsafe void Minigame2_5OnMouseDown(CMinigame2_5* minigame, CPoint point)
	{
	}

	/// <summary>
	/// Follows the 2_3 hover pattern, with the buttons at 72..88 and the stage read from 40 instead
	/// of 24.
	/// </summary>
	internal static unsafe void Minigame2_5OnMouseMove(CMinigame2_5* minigame, CPoint point)
	{
		if (*(byte*)((byte*)minigame + 12) == 0)
		{
			ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Arrow);
			CustomButtonSetLit(*(int*)((byte*)minigame + 72), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 84), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 80), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 76), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 88), false);
			// Buttons are tested in the order 72, 88, 84, 80, 76. The first hit lights that button
			// and ends the method, so the hint update and stage targets below are not reached.
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 72), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 72), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 88), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 88), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 84), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 84), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 80), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 80), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 76), point))
			{
				CustomButtonSetLit(*(int*)((byte*)minigame + 76), true);
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				return;
			}
			int state = *(int*)((byte*)minigame + 40);
			if (state == 0 || state == 2)
			{
				// Minigame2_5UpdateHint is called before the hit loop on every move in stages 0 and 2, even when a
				// point hits.
				Minigame2_5UpdateHint(minigame, point);
				// Four 8-byte points, from 208 through 232, tested with Minigame2_5ButtonHitTest.
				// As in the 2_3 loops, any hit leaves the hand cursor.
				byte* entry = (byte*)minigame + 208;
				for (uint i = 4u; i > 0u; i -= 1u)
				{
					if (Minigame2_5ButtonHitTest(minigame, *(CPoint*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (state == 1)
			{
				// Stage 1 tests three groups: 3 points at 184..200, 13 points at 272..368 tested
				// with Minigame2_5KeyHitTest, and 4 points at 240..264. These, with the stage-0/2
				// group at 208..232, form one unbroken run of 8-byte entries from 184 to 375.
				// Stage 1 skips the 208 group.
				byte* entry = (byte*)minigame + 184;
				for (uint i = 3u; i > 0u; i -= 1u)
				{
					if (Minigame2_5ButtonHitTest(minigame, *(CPoint*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
				entry = (byte*)minigame + 272;
				// Thirteen entries: 272 + 12 × 8 = 368 is the last start offset.
				for (uint i = 13u; i > 0u; i -= 1u)
				{
					if (Minigame2_5KeyHitTest(minigame, *(CPoint*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
				entry = (byte*)minigame + 240;
				for (uint i = 4u; i > 0u; i -= 1u)
				{
					if (Minigame2_5ButtonHitTest(minigame, *(CPoint*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (state == 4)
			{
				// In stage 4, the reward scene handle at 96 gets the move.
				RewardSceneOnMouseMove(*(int*)((byte*)minigame + 96), point);
			}
		}
	}

	/// <summary>
	/// Draws one image, the handle at 108, up to three times. It is moved to each slot position
	/// before each draw, so after this call it sits at the last position drawn.
	/// </summary>
	internal static unsafe void Minigame2_5DrawMarks(CMinigame2_5* minigame, int width, int height)
	{
		// Each call lowers the scale by 0.5 while it is above 2. A scale of 4 goes 3.5, 3, 2.5, 2
		// over four calls and then stays at 2. A scale of 2.2 drops to 1.7, because the step is
		// not clamped at 2.
		float scale = GetImageScale(*(int*)((byte*)minigame + 108));
		if (scale > 2f)
		{
			scale -= 0.5f;
		}
		SetImageScale(*(int*)((byte*)minigame + 108), scale);
		// A slot is drawn only while its flag byte (120, 121 or 122) is 0. The three x positions
		// are 51 px apart around the centre. For width 800, they are 345, 396 and 447, all at y =
		// 92. Integer division means width 801 gives the same positions.
		if (*(byte*)((byte*)minigame + 120) == 0)
		{
			SetImagePosition(*(int*)((byte*)minigame + 108), width / 2 - 55, 92);
			DrawImage(*(int*)((byte*)minigame + 108));
		}
		if (*(byte*)((byte*)minigame + 121) == 0)
		{
			SetImagePosition(*(int*)((byte*)minigame + 108), width / 2 - 4, 92);
			DrawImage(*(int*)((byte*)minigame + 108));
		}
		if (*(byte*)((byte*)minigame + 122) == 0)
		{
			SetImagePosition(*(int*)((byte*)minigame + 108), width / 2 + 47, 92);
			DrawImage(*(int*)((byte*)minigame + 108));
		}
	}

	/// <summary>
	/// Per-frame draw. The size at 16 and 20 is stored on every call, before the rebuild check.
	/// </summary>
	internal static unsafe void Minigame2_5Draw(CMinigame2_5* minigame, int width, int height)
	{
		*(int*)((byte*)minigame + 16) = width;
		*(int*)((byte*)minigame + 20) = height;
		// The release method sets the flag at 12 to 1, so the first layout call after it runs Minigame2_5Build
		// and Minigame2_5Layout before anything is placed.
		if (*(byte*)((byte*)minigame + 12) != 0)
		{
			Minigame2_5Build(minigame);
			Minigame2_5Layout(minigame, width, height);
		}
		DrawImageStretched(*(int*)((byte*)minigame + 52), width, height);
		// Integer halves of the viewport. For 800×600, centerX is 400 and centerY is 300, so the
		// image at 60 is placed at (400, 300).
		int centerY = height / 2;
		int centerX = width / 2;
		SetImagePosition(*(int*)((byte*)minigame + 60), centerX, centerY);
		// Same button column as Minigame2_4Draw: the button at 72 is fixed at (80, 52), and the
		// others are 96 px apart from width − 346 to width − 58.
		CustomButtonSetPosition(*(int*)((byte*)minigame + 72), 80, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 76), width - 346, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 84), width - 250, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 80), width - 154, 52);
		CustomButtonSetPosition(*(int*)((byte*)minigame + 88), width - 58, 52);
		// The image at 64 is placed at (centerX, 56) and scaled to 2 on every frame, whether or
		// not this stage draws it.
		SetImagePosition(*(int*)((byte*)minigame + 64), centerX, 56);
		SetImageScale(*(int*)((byte*)minigame + 64), 2f);
		// The stage at 40 picks the body. Values 0 to 4 are handled, and any other value draws
		// only what follows the switch.
		switch (*(int*)((byte*)minigame + 40))
		{
		case 0:
		{
			ModelDimScreen(*(int*)((byte*)minigame + 4), width, height);
			// Stage 0 places the image at 56 at a fixed y of 300, while stage 2 uses centerY − 13.
			// For height 600, these are 300 and 287.
			SetImagePosition(*(int*)((byte*)minigame + 56), centerX - 9, 300);
			DrawImage(*(int*)((byte*)minigame + 56));
			CustomButtonDraw(*(int*)((byte*)minigame + 84));
			// The handle at 116 is drawn only when it is nonzero. Stage 0 draws it after the
			// button at 84, and stage 2 draws it before.
			uint hint = (uint)(*(int*)((byte*)minigame + 116));
			if (hint != 0)
			{
				DrawImage(hint);
			}
			break;
		}
		case 1:
		{
			DrawImage(*(int*)((byte*)minigame + 60));
			DrawImage(*(int*)((byte*)minigame + 104));
			// The int at 624 is passed by value to Minigame2_5DrawCountdown.
			Minigame2_5DrawCountdown(minigame, *(int*)((byte*)minigame + 624));
			DrawImage(*(int*)((byte*)minigame + 48));
			// The sub-state at 44 selects the panel. 0 and 1 draw four text rows, 2 draws the
			// image at 112, and any other value draws no panel.
			switch (*(int*)((byte*)minigame + 44))
			{
			case 0:
			{
				// Turns one GL capability off before the text and back on right after it, with the
				// colour set to opaque black. Other draws rely on the capability being on again,
				// so the glEnable must stay after the last row.
				glDisable(3553u);
				glColor4f(0f, 0f, 0f, 1f);
				// Each string is fetched with CStringGetBuffer, and CStringReleaseBuffer is then called on the same field with
				// -1 before the next row is fetched. Keep each pair together.
				sbyte* row1 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 24), CStringGetLength((CSimpleString*)((byte*)minigame + 24)));
				// Rows start at centerX − 10 here and at centerX − 50 in sub-state 1, which is the
				// only difference between the two cases. The rows are 17 px apart at centerY − 35,
				// − 18, − 1 and + 16. For centerY = 300, they fall at 265, 282, 299 and 316.
				float textX = (float)(centerX - 10);
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY - 35, 7, row1);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 24), -1);
				sbyte* row2 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 28), CStringGetLength((CSimpleString*)((byte*)minigame + 28)));
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY - 18, 7, row2);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 28), -1);
				sbyte* row3 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 32), CStringGetLength((CSimpleString*)((byte*)minigame + 32)));
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY - 1, 7, row3);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 32), -1);
				sbyte* row4 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 36), CStringGetLength((CSimpleString*)((byte*)minigame + 36)));
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY + 16, 7, row4);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 36), -1);
				glEnable(3553u);
				break;
			}
			case 1:
			{
				glDisable(3553u);
				glColor4f(0f, 0f, 0f, 1f);
				sbyte* row1 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 24), CStringGetLength((CSimpleString*)((byte*)minigame + 24)));
				float textX = (float)(centerX - 50);
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY - 35, 7, row1);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 24), -1);
				sbyte* row2 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 28), CStringGetLength((CSimpleString*)((byte*)minigame + 28)));
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY - 18, 7, row2);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 28), -1);
				sbyte* row3 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 32), CStringGetLength((CSimpleString*)((byte*)minigame + 32)));
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY - 1, 7, row3);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 32), -1);
				sbyte* row4 = CStringGetBuffer((CSimpleString*)((byte*)minigame + 36), CStringGetLength((CSimpleString*)((byte*)minigame + 36)));
				ModelDrawText(*(int*)((byte*)minigame + 4), textX, centerY + 16, 7, row4);
				CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 36), -1);
				glEnable(3553u);
				break;
			}
			case 2:
				// Sub-state 2 draws the image at 112 instead of text, so no GL state is changed.
				DrawImage(*(int*)((byte*)minigame + 112));
				break;
			}
			// These three buttons are drawn only in stage 1. The buttons at 72 and 80 are drawn
			// again after the switch.
			CustomButtonDraw(*(int*)((byte*)minigame + 72));
			CustomButtonDraw(*(int*)((byte*)minigame + 76));
			CustomButtonDraw(*(int*)((byte*)minigame + 80));
			break;
		}
		case 2:
		{
			ModelDimScreen(*(int*)((byte*)minigame + 4), width, height);
			SetImagePosition(*(int*)((byte*)minigame + 56), centerX - 9, centerY - 13);
			DrawImage(*(int*)((byte*)minigame + 56));
			uint hint = (uint)(*(int*)((byte*)minigame + 116));
			if (hint != 0u)
			{
				DrawImage(hint);
			}
			CustomButtonDraw(*(int*)((byte*)minigame + 84));
			break;
		}
		// Stage 3 draws the image at 60, the button at 84 and the marks. The marks' scale shrinks
		// a step on each frame here.
		case 3:
			DrawImage(*(int*)((byte*)minigame + 60));
			CustomButtonDraw(*(int*)((byte*)minigame + 84));
			Minigame2_5DrawMarks(minigame, width, height);
			break;
		case 4:
			// The maximum of 9 is set before every stage-4 draw.
			RewardSceneSetMaxPoints(*(int*)((byte*)minigame + 96), 9);
			RewardSceneDraw(*(int*)((byte*)minigame + 96), width, height);
			break;
		}
		// The stage is read again after the switch. The title image at 64 is drawn on top for
		// every stage except 0, 2 and 4.
		int state = *(int*)((byte*)minigame + 40);
		if (state != 0 && state != 2 && state != 4)
		{
			DrawImage(*(int*)((byte*)minigame + 64));
		}
		// These buttons are drawn last for every stage, above everything else.
		CustomButtonDraw(*(int*)((byte*)minigame + 88));
		CustomButtonDraw(*(int*)((byte*)minigame + 72));
		CustomButtonDraw(*(int*)((byte*)minigame + 80));
	}

	/// <summary>
	/// Same as the other controllers: stores the model pointer and returns the controller.
	/// </summary>
	internal static unsafe CMinigame2_5Controller* Minigame2_5ControllerConstruct(CMinigame2_5Controller* controller, CModel* model)
	{
		*(int*)controller = (int)model;
		return controller;
	}

	/// <summary>
	/// Empty. Nothing is freed.
	/// </summary>
	internal static unsafe void Minigame2_5ControllerDestruct(CMinigame2_5Controller* controller)
	{
	}

	/// <summary>
	/// Unlike Minigame2_3Teardown and Minigame2_4Teardown, this sets the stage at 24 to 1, not 0. The object at 84 is released with
	/// DropDownMenuDestruct.
	/// </summary>
	internal static unsafe void Minigame2_6Teardown(CMinigame2_6* minigame)
	{
		// Releases the images at 32, 36, 44 and 52, buttons at 56..68, the crosshairs at 76 and
		// the drop-down menu at 84. Each slot is null-checked and each object is destroyed before
		// delete. The slots keep their old values.
		CClickableImage* background = (CClickableImage*)(*(int*)((byte*)minigame + 32));
		if (background != null)
		{
			DestroyClickableImage(background);
			delete(background);
		}
		CClickableImage* fileIcon = (CClickableImage*)(*(int*)((byte*)minigame + 36));
		if (fileIcon != null)
		{
			DestroyClickableImage(fileIcon);
			delete(fileIcon);
		}
		CCustomButton* backButton = (CCustomButton*)(*(int*)((byte*)minigame + 56));
		if (backButton != null)
		{
			CustomButtonDestruct(backButton);
			delete(backButton);
		}
		CCustomButton* soundButton = (CCustomButton*)(*(int*)((byte*)minigame + 60));
		if (soundButton != null)
		{
			CustomButtonDestruct(soundButton);
			delete(soundButton);
		}
		CCustomButton* helpButton = (CCustomButton*)(*(int*)((byte*)minigame + 64));
		if (helpButton != null)
		{
			CustomButtonDestruct(helpButton);
			delete(helpButton);
		}
		CCustomButton* startButton = (CCustomButton*)(*(int*)((byte*)minigame + 68));
		if (startButton != null)
		{
			CustomButtonDestruct(startButton);
			delete(startButton);
		}
		CClickableImage* searchWindow = (CClickableImage*)(*(int*)((byte*)minigame + 44));
		if (searchWindow != null)
		{
			DestroyClickableImage(searchWindow);
			delete(searchWindow);
		}
		CCrosshairsIcon* crosshairs = (CCrosshairsIcon*)(*(int*)((byte*)minigame + 76));
		if (crosshairs != null)
		{
			CrosshairsIconDestruct(crosshairs);
			delete(crosshairs);
		}
		CClickableImage* message = (CClickableImage*)(*(int*)((byte*)minigame + 52));
		if (message != null)
		{
			DestroyClickableImage(message);
			delete(message);
		}
		CDropDownMenu* searchMenu = (CDropDownMenu*)(*(int*)((byte*)minigame + 84));
		if (searchMenu != null)
		{
			DropDownMenuDestruct(searchMenu);
			delete(searchMenu);
		}
		*(int*)((byte*)minigame + 24) = 1;
		*(sbyte*)((byte*)minigame + 12) = 1;
	}

	/// <summary>
	/// Every path passes the current value at 624 to SetImageAlpha before drawing the image, so DrawImage always
	/// sees the value that was just updated.
	/// </summary>
	internal static unsafe void Minigame2_6DrawFade(CMinigame2_6* minigame, CClickableImage* image, int holdFrames)
	{
		// Worked example with holdFrames 30: the counter at 628 rises by 1 on each call once the
		// value is at or above 1. The fade-out starts on the first call after the counter reaches
		// 31. After the value falls to 0 or below, the next call adds 0.02 again and the one after
		// subtracts it. The value keeps hovering around 0 unless the counter at 628 is changed.
		int heldFrames = *(int*)((byte*)minigame + 628);
		// The value at 624 steps up by 0.02 per call until it reaches 1 (about 50 calls). It then
		// holds while the counter at 628 counts calls. Once the counter passes holdFrames, the value
		// steps down by 0.02 per call. The counter is never reset here.
		if (heldFrames > holdFrames && *(float*)((byte*)minigame + 624) > 0f)
		{
			float fadingAlpha = *(float*)((byte*)minigame + 624) - 0.02f;
			*(float*)((byte*)minigame + 624) = fadingAlpha;
			SetImageAlpha(image, fadingAlpha);
			DrawImage(image);
			return;
		}
		if (*(float*)((byte*)minigame + 624) >= 1f)
		{
			*(int*)((byte*)minigame + 628) = heldFrames + 1;
			SetImageAlpha(image, *(float*)((byte*)minigame + 624));
			DrawImage(image);
			return;
		}
		float risingAlpha = *(float*)((byte*)minigame + 624) + 0.02f;
		*(float*)((byte*)minigame + 624) = risingAlpha;
		SetImageAlpha(image, risingAlpha);
		DrawImage(image);
	}

	/// <summary>
	/// Same hover pattern as the other scenes, but the cursor is set to a hand before the button is
	/// lit. It uses the buttons at 56..72 and the stage at 24.
	/// </summary>
	internal static unsafe void Minigame2_6OnMouseMove(CMinigame2_6* minigame, CPoint point)
	{
		if (*(byte*)((byte*)minigame + 12) == 0)
		{
			ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Arrow);
			CustomButtonSetLit(*(int*)((byte*)minigame + 56), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 68), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 64), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 60), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 72), false);
			// Buttons are tested in the order 56, 72, 68, 64, 60. The first hit lights that button
			// and returns.
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 56), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 56), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 72), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 72), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 68), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 68), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 64), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 64), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 60), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 60), true);
				return;
			}
			switch (*(int*)((byte*)minigame + 24))
			{
			case 1:
			{
				// Walks 58 points of 8 bytes each, from 156 through 612, so the table ends at byte
				// 619, just before the fade value at 624. Minigame2_6HitTest takes the mouse point
				// first and the stored point second.
				byte* entry = (byte*)minigame + 156;
				for (uint i = 58u; i > 0u; i -= 1u)
				{
					if (Minigame2_6HitTest(minigame, point, *(CPoint*)entry))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
				// Only when the int at 92 equals 2 does the drop-down at 84 also get the move. It
				// runs after the point loop has set the cursor.
				if (*(int*)((byte*)minigame + 92) == 2)
				{
					DropDownMenuOnMouseMove(*(int*)((byte*)minigame + 84), point);
					return;
				}
				return;
			}
			// Stage 2 runs the same point loop without the drop-down.
			case 2:
			{
				byte* entry = (byte*)minigame + 156;
				for (uint i = 58u; i > 0u; i -= 1u)
				{
					if (Minigame2_6HitTest(minigame, point, *(CPoint*)entry))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
				return;
			}
			// Stage 3 does nothing beyond the arrow reset, stage 4 passes the move to the reward
			// scene at 80, and any other value returns.
			case 3:
				break;
			case 4:
				RewardSceneOnMouseMove(*(int*)((byte*)minigame + 80), point);
				break;
			default:
				return;
			}
		}
	}

	/// <summary>
	/// Stores the model pointer in the first field and returns the controller.
	/// </summary>
	internal static unsafe CMinigame2_6Controller* Minigame2_6ControllerConstruct(CMinigame2_6Controller* controller, CModel* model)
	{
		*(int*)controller = (int)model;
		return controller;
	}

	/// <summary>
	/// Empty. Nothing is freed.
	/// </summary>
	internal static unsafe void Minigame2_6ControllerDestruct(CMinigame2_6Controller* controller)
	{
	}

	/// <summary>
	/// Frees 16 child objects: the image at 32, buttons at 36..48, the image at 60 and ten images
	/// at 112..148. Unlike Minigame2_3Teardown, there is no image at 68, and the stage at 24 is set
	/// to 1 rather than 0. Each slot is null-checked and keeps its old value.
	/// </summary>
	internal static unsafe void Minigame2_7Teardown(CMinigame2_7* minigame)
	{
		CClickableImage* background = (CClickableImage*)(*(int*)((byte*)minigame + 32));
		if (background != null)
		{
			DestroyClickableImage(background);
			delete(background);
		}
		CCustomButton* backButton = (CCustomButton*)(*(int*)((byte*)minigame + 36));
		if (backButton != null)
		{
			CustomButtonDestruct(backButton);
			delete(backButton);
		}
		CCustomButton* soundButton = (CCustomButton*)(*(int*)((byte*)minigame + 40));
		if (soundButton != null)
		{
			CustomButtonDestruct(soundButton);
			delete(soundButton);
		}
		CCustomButton* helpButton = (CCustomButton*)(*(int*)((byte*)minigame + 44));
		if (helpButton != null)
		{
			CustomButtonDestruct(helpButton);
			delete(helpButton);
		}
		CCustomButton* startButton = (CCustomButton*)(*(int*)((byte*)minigame + 48));
		if (startButton != null)
		{
			CustomButtonDestruct(startButton);
			delete(startButton);
		}
		CClickableImage* rulesCard = (CClickableImage*)(*(int*)((byte*)minigame + 60));
		if (rulesCard != null)
		{
			DestroyClickableImage(rulesCard);
			delete(rulesCard);
		}
		CClickableImage* tile1 = (CClickableImage*)(*(int*)((byte*)minigame + 112));
		if (tile1 != null)
		{
			DestroyClickableImage(tile1);
			delete(tile1);
		}
		CClickableImage* tile2 = (CClickableImage*)(*(int*)((byte*)minigame + 116));
		if (tile2 != null)
		{
			DestroyClickableImage(tile2);
			delete(tile2);
		}
		CClickableImage* tile3 = (CClickableImage*)(*(int*)((byte*)minigame + 120));
		if (tile3 != null)
		{
			DestroyClickableImage(tile3);
			delete(tile3);
		}
		CClickableImage* tile4 = (CClickableImage*)(*(int*)((byte*)minigame + 124));
		if (tile4 != null)
		{
			DestroyClickableImage(tile4);
			delete(tile4);
		}
		CClickableImage* tile5 = (CClickableImage*)(*(int*)((byte*)minigame + 128));
		if (tile5 != null)
		{
			DestroyClickableImage(tile5);
			delete(tile5);
		}
		CClickableImage* tile6 = (CClickableImage*)(*(int*)((byte*)minigame + 132));
		if (tile6 != null)
		{
			DestroyClickableImage(tile6);
			delete(tile6);
		}
		CClickableImage* tile7 = (CClickableImage*)(*(int*)((byte*)minigame + 136));
		if (tile7 != null)
		{
			DestroyClickableImage(tile7);
			delete(tile7);
		}
		CClickableImage* tile8 = (CClickableImage*)(*(int*)((byte*)minigame + 140));
		if (tile8 != null)
		{
			DestroyClickableImage(tile8);
			delete(tile8);
		}
		CClickableImage* tile9 = (CClickableImage*)(*(int*)((byte*)minigame + 144));
		if (tile9 != null)
		{
			DestroyClickableImage(tile9);
			delete(tile9);
		}
		CClickableImage* tile10 = (CClickableImage*)(*(int*)((byte*)minigame + 148));
		if (tile10 != null)
		{
			DestroyClickableImage(tile10);
			delete(tile10);
		}
		*(int*)((byte*)minigame + 24) = 1;
		*(sbyte*)((byte*)minigame + 12) = 1;
	}

	/// <summary>
	/// Empty. A press on a 2_7 scene changes nothing here.
	/// </summary>
	internal static unsafe void Minigame2_7OnMouseDown(CMinigame2_7* minigame, CPoint point)
	{
	}

	/// <summary>
	/// Uses the same button offsets and test order as Minigame2_3OnMouseMove (36, 52, 48, 44, 40),
	/// but sets the hand cursor before lighting the button.
	/// </summary>
	internal static unsafe void Minigame2_7OnMouseMove(CMinigame2_7* minigame, CPoint point)
	{
		if (*(byte*)((byte*)minigame + 12) == 0)
		{
			ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Arrow);
			CustomButtonSetLit(*(int*)((byte*)minigame + 36), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 48), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 44), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 40), false);
			CustomButtonSetLit(*(int*)((byte*)minigame + 52), false);
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 36), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 36), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 52), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 52), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 48), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 48), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 44), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 44), true);
				return;
			}
			if (CustomButtonHitTest(*(int*)((byte*)minigame + 40), point))
			{
				ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
				CustomButtonSetLit(*(int*)((byte*)minigame + 40), true);
				return;
			}
			int state = *(int*)((byte*)minigame + 24);
			if (state == 0 || state == 2)
			{
				// Ten 8-byte points, from 160 through 232, start 8 bytes earlier than the 2_3
				// table at 168. Minigame2_7HitTest takes the stored point first. Any hit leaves
				// the hand cursor, because misses never reset it.
				byte* entry = (byte*)minigame + 160;
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (Minigame2_7HitTest(minigame, *(CPoint*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (state == 1)
			{
				// The ten handles at 112..148 are the same images Minigame2_7Teardown releases.
				byte* entry = (byte*)minigame + 112;
				// Ten handles 4 bytes apart, from 112 to 148, tested with ClickableImageHitTest.
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (ClickableImageHitTest(*(int*)entry, point))
					{
						ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
					}
					entry += 4;
				}
			}
			else if (state == 4)
			{
				// In stage 4, the reward scene handle at 56 gets the move.
				RewardSceneOnMouseMove(*(int*)((byte*)minigame + 56), point);
			}
		}
	}

	/// <summary>
	/// Stores the model pointer in the first field and returns the controller.
	/// </summary>
	internal static unsafe CMinigame2_7Controller* Minigame2_7ControllerConstruct(CMinigame2_7Controller* controller, CModel* model)
	{
		*(int*)controller = (int)model;
		return controller;
	}

	/// <summary>
	/// Empty. Nothing is freed.
	/// </summary>
	internal static unsafe void Minigame2_7ControllerDestruct(CMinigame2_7Controller* controller)
	{
	}
}
