using ATL;

internal partial class Module1
{
	/// <summary>
	/// Frees each owned image and button that is non-null, then sets the stage at 24 to 0 and the
	/// flag at 12 to 1. Handles are read as 4-byte ints and offsets step by 4, so this layout
	/// assumes 32-bit pointers.
	/// </summary>
	internal static unsafe void cvs(CMinigame2_3* self)
	{
		CClickableImage* ptr = (CClickableImage*)(*(int*)((byte*)self + 32));
		if (ptr != null)
		{
			cek(ptr);
			delete((void*)ptr);
		}
		CCustomButton* ptr2 = (CCustomButton*)(*(int*)((byte*)self + 36));
		if (ptr2 != null)
		{
			cgm(ptr2);
			delete((void*)ptr2);
		}
		CCustomButton* ptr3 = (CCustomButton*)(*(int*)((byte*)self + 40));
		if (ptr3 != null)
		{
			cgm(ptr3);
			delete((void*)ptr3);
		}
		CCustomButton* ptr4 = (CCustomButton*)(*(int*)((byte*)self + 44));
		if (ptr4 != null)
		{
			cgm(ptr4);
			delete((void*)ptr4);
		}
		CCustomButton* ptr5 = (CCustomButton*)(*(int*)((byte*)self + 48));
		if (ptr5 != null)
		{
			cgm(ptr5);
			delete((void*)ptr5);
		}
		CClickableImage* ptr6 = (CClickableImage*)(*(int*)((byte*)self + 60));
		if (ptr6 != null)
		{
			cek(ptr6);
			delete((void*)ptr6);
		}
		CClickableImage* ptr7 = (CClickableImage*)(*(int*)((byte*)self + 68));
		if (ptr7 != null)
		{
			cek(ptr7);
			delete((void*)ptr7);
		}
		CClickableImage* ptr8 = (CClickableImage*)(*(int*)((byte*)self + 112));
		if (ptr8 != null)
		{
			cek(ptr8);
			delete((void*)ptr8);
		}
		CClickableImage* ptr9 = (CClickableImage*)(*(int*)((byte*)self + 116));
		if (ptr9 != null)
		{
			cek(ptr9);
			delete((void*)ptr9);
		}
		CClickableImage* ptr10 = (CClickableImage*)(*(int*)((byte*)self + 120));
		if (ptr10 != null)
		{
			cek(ptr10);
			delete((void*)ptr10);
		}
		CClickableImage* ptr11 = (CClickableImage*)(*(int*)((byte*)self + 124));
		if (ptr11 != null)
		{
			cek(ptr11);
			delete((void*)ptr11);
		}
		CClickableImage* ptr12 = (CClickableImage*)(*(int*)((byte*)self + 128));
		if (ptr12 != null)
		{
			cek(ptr12);
			delete((void*)ptr12);
		}
		CClickableImage* ptr13 = (CClickableImage*)(*(int*)((byte*)self + 132));
		if (ptr13 != null)
		{
			cek(ptr13);
			delete((void*)ptr13);
		}
		CClickableImage* ptr14 = (CClickableImage*)(*(int*)((byte*)self + 136));
		if (ptr14 != null)
		{
			cek(ptr14);
			delete((void*)ptr14);
		}
		CClickableImage* ptr15 = (CClickableImage*)(*(int*)((byte*)self + 140));
		if (ptr15 != null)
		{
			cek(ptr15);
			delete((void*)ptr15);
		}
		CClickableImage* ptr16 = (CClickableImage*)(*(int*)((byte*)self + 144));
		if (ptr16 != null)
		{
			cek(ptr16);
			delete((void*)ptr16);
		}
		CClickableImage* ptr17 = (CClickableImage*)(*(int*)((byte*)self + 148));
		if (ptr17 != null)
		{
			cek(ptr17);
			delete((void*)ptr17);
		}
		*(int*)((byte*)self + 24) = 0;
		*(sbyte*)((byte*)self + 12) = 1;
	}

	internal static unsafe void cvw(CMinigame2_3* self, CPoint point)
	{
	}

	internal static unsafe void cvz(CMinigame2_3* self, CPoint point)
	{
		// While the flag at 12 is nonzero, as after release, pointer moves do nothing.
		if (*(byte*)((byte*)self + 12) == 0)
		{
			// The cursor and every button get the neutral state first, so a move off all targets
			// leaves nothing marked. At most one button is then set to true.
			deu(*(int*)((byte*)self + 4), CursorState.Normal);
			cgq(*(int*)((byte*)self + 36), false);
			cgq(*(int*)((byte*)self + 48), false);
			cgq(*(int*)((byte*)self + 44), false);
			cgq(*(int*)((byte*)self + 40), false);
			cgq(*(int*)((byte*)self + 52), false);
			// The first button hit wins and returns at once. Later buttons and scene elements are
			// not tested, so this order sets which one takes the pointer when they overlap.
			if (cgt(*(int*)((byte*)self + 36), point))
			{
				cgq(*(int*)((byte*)self + 36), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 52), point))
			{
				cgq(*(int*)((byte*)self + 52), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 48), point))
			{
				cgq(*(int*)((byte*)self + 48), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 44), point))
			{
				cgq(*(int*)((byte*)self + 44), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 40), point))
			{
				cgq(*(int*)((byte*)self + 40), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			int num = *(int*)((byte*)self + 24);
			if (num == 0 || num == 2)
			{
				byte* entry = (byte*)self + 168;
				// The loop does not stop at a hit. Every entry is tested, and once one matches,
				// the cursor stays Hand for this move.
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (cvu(self, *(CPoint*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (num == 1)
			{
				// These ten 4-byte handles at 112..148 are the same images that cvs releases.
				// Changing one list means changing the other.
				byte* entry = (byte*)self + 112;
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (ces(*(int*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 4;
				}
			}
			else if (num == 4)
			{
				din(*(int*)((byte*)self + 56), point);
			}
		}
	}

	/// <summary>
	/// The model pointer is stored in the first 4 bytes as an int, which holds it whole only in a
	/// 32-bit build.
	/// </summary>
	internal static unsafe CMinigame2_3Controller* cwd(CMinigame2_3Controller* self, CModel* model)
	{
		*(int*)self = (int)model;
		return self;
	}

	internal static unsafe void cwe(CMinigame2_3Controller* self)
	{
	}

	/// <summary>
	/// Same release pattern as cvs, for the handles at 36..84. It sets the stage at 24 to 0 and the
	/// flag at 12 to 1.
	/// </summary>
	internal static unsafe void cwk(CMinigame2_4* self)
	{
		CClickableImage* ptr = (CClickableImage*)(*(int*)((byte*)self + 36));
		if (ptr != null)
		{
			cek(ptr);
			delete((void*)ptr);
		}
		CCustomButton* ptr2 = (CCustomButton*)(*(int*)((byte*)self + 40));
		if (ptr2 != null)
		{
			cgm(ptr2);
			delete((void*)ptr2);
		}
		CCustomButton* ptr3 = (CCustomButton*)(*(int*)((byte*)self + 44));
		if (ptr3 != null)
		{
			cgm(ptr3);
			delete((void*)ptr3);
		}
		CCustomButton* ptr4 = (CCustomButton*)(*(int*)((byte*)self + 48));
		if (ptr4 != null)
		{
			cgm(ptr4);
			delete((void*)ptr4);
		}
		CCustomButton* ptr5 = (CCustomButton*)(*(int*)((byte*)self + 52));
		if (ptr5 != null)
		{
			cgm(ptr5);
			delete((void*)ptr5);
		}
		CClickableImage* ptr6 = (CClickableImage*)(*(int*)((byte*)self + 64));
		if (ptr6 != null)
		{
			cek(ptr6);
			delete((void*)ptr6);
		}
		CClickableImage* ptr7 = (CClickableImage*)(*(int*)((byte*)self + 72));
		if (ptr7 != null)
		{
			cek(ptr7);
			delete((void*)ptr7);
		}
		CClickableImage* ptr8 = (CClickableImage*)(*(int*)((byte*)self + 76));
		if (ptr8 != null)
		{
			cek(ptr8);
			delete((void*)ptr8);
		}
		CClickableImage* ptr9 = (CClickableImage*)(*(int*)((byte*)self + 80));
		if (ptr9 != null)
		{
			cek(ptr9);
			delete((void*)ptr9);
		}
		CClickableImage* ptr10 = (CClickableImage*)(*(int*)((byte*)self + 84));
		if (ptr10 != null)
		{
			cek(ptr10);
			delete((void*)ptr10);
		}
		*(int*)((byte*)self + 24) = 0;
		*(sbyte*)((byte*)self + 12) = 1;
	}

	internal static unsafe void cwp(CMinigame2_4* self, CPoint point)
	{
	}

	internal static unsafe void cwu(CMinigame2_4* self, int width, int height)
	{
		*(int*)((byte*)self + 16) = width;
		*(int*)((byte*)self + 20) = height;
		// The flag at 12 is set to 1 by the release method, so the next resize runs cwj and cwl
		// first. Width and height are stored before that, so both calls can read the new size.
		if (*(byte*)((byte*)self + 12) != 0)
		{
			cwj(self);
			cwl(self, width, height);
		}
		cev(*(int*)((byte*)self + 36), width, height);
		// The buttons run in a row at y 52: one 80 px from the left, four counted from the right
		// edge and spaced 96 px apart. Width 1024 puts them at 678, 774, 870 and 966.
		cgu(*(int*)((byte*)self + 40), 80, 52);
		cgu(*(int*)((byte*)self + 44), width - 346, 52);
		cgu(*(int*)((byte*)self + 52), width - 250, 52);
		cgu(*(int*)((byte*)self + 48), width - 154, 52);
		cgu(*(int*)((byte*)self + 56), width - 58, 52);
		int num = *(int*)((byte*)self + 24);
		// Stages 0 and 2 lay out the same way. Stage 3 draws 80 and 52 and then calls cws. Stage 4
		// hands the whole size to the object at 60.
		if (num != 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num == 4)
						{
							dik(*(int*)((byte*)self + 60), 5);
							dip(*(int*)((byte*)self + 60), width, height);
						}
					}
					else
					{
						ceu(*(int*)((byte*)self + 80));
						cgw(*(int*)((byte*)self + 52));
						cws(self, width, height);
					}
				}
				else
				{
					dfr(*(int*)((byte*)self + 4), width, height);
					ceu(*(int*)((byte*)self + 92));
					cgw(*(int*)((byte*)self + 52));
				}
			}
			else
			{
				cev(*(int*)((byte*)self + 68), width, height);
				ceu(*(int*)((byte*)self + 72));
				ceu(*(int*)((byte*)self + 76));
				ceu(*(int*)((byte*)self + 32));
				// The image at 80 is drawn when the sub-state is 0 and the one at 84 when it is 1.
				// Any other value draws neither.
				int num2 = *(int*)((byte*)self + 28);
				if (num2 != 0)
				{
					if (num2 == 1)
					{
						ceu(*(int*)((byte*)self + 84));
					}
				}
				else
				{
					ceu(*(int*)((byte*)self + 80));
				}
				ceu(*(int*)((byte*)self + 88));
				cwt(self, *(int*)((byte*)self + 220));
				cgw(*(int*)((byte*)self + 40));
				cgw(*(int*)((byte*)self + 44));
				cgw(*(int*)((byte*)self + 48));
			}
		}
		else
		{
			dfr(*(int*)((byte*)self + 4), width, height);
			ceu(*(int*)((byte*)self + 92));
			cgw(*(int*)((byte*)self + 52));
		}
		cgw(*(int*)((byte*)self + 56));
		cgw(*(int*)((byte*)self + 40));
		cgw(*(int*)((byte*)self + 48));
	}

	internal static unsafe CMinigame2_4Controller* cwv(CMinigame2_4Controller* self, CModel* model)
	{
		*(int*)self = (int)model;
		return self;
	}

	internal static unsafe void cww(CMinigame2_4Controller* self)
	{
	}

	/// <summary>
	/// This scene keeps its stage at 40, not 24, and this method resets it to 0. The object at 92
	/// is released with cgh, not cek.
	/// </summary>
	internal static unsafe void cxd(CMinigame2_5* self)
	{
		CClickableImage* ptr = (CClickableImage*)(*(int*)((byte*)self + 52));
		if (ptr != null)
		{
			cek(ptr);
			delete((void*)ptr);
		}
		CClickableImage* ptr2 = (CClickableImage*)(*(int*)((byte*)self + 56));
		if (ptr2 != null)
		{
			cek(ptr2);
			delete((void*)ptr2);
		}
		CCustomButton* ptr3 = (CCustomButton*)(*(int*)((byte*)self + 72));
		if (ptr3 != null)
		{
			cgm(ptr3);
			delete((void*)ptr3);
		}
		CCustomButton* ptr4 = (CCustomButton*)(*(int*)((byte*)self + 76));
		if (ptr4 != null)
		{
			cgm(ptr4);
			delete((void*)ptr4);
		}
		CCustomButton* ptr5 = (CCustomButton*)(*(int*)((byte*)self + 80));
		if (ptr5 != null)
		{
			cgm(ptr5);
			delete((void*)ptr5);
		}
		CCustomButton* ptr6 = (CCustomButton*)(*(int*)((byte*)self + 84));
		if (ptr6 != null)
		{
			cgm(ptr6);
			delete((void*)ptr6);
		}
		CClickableImage* ptr7 = (CClickableImage*)(*(int*)((byte*)self + 60));
		if (ptr7 != null)
		{
			cek(ptr7);
			delete((void*)ptr7);
		}
		CClickableImage* ptr8 = (CClickableImage*)(*(int*)((byte*)self + 64));
		if (ptr8 != null)
		{
			cek(ptr8);
			delete((void*)ptr8);
		}
		CCrosshairsIcon* ptr9 = (CCrosshairsIcon*)(*(int*)((byte*)self + 92));
		if (ptr9 != null)
		{
			cgh(ptr9);
			delete((void*)ptr9);
		}
		CClickableImage* ptr10 = (CClickableImage*)(*(int*)((byte*)self + 68));
		if (ptr10 != null)
		{
			cek(ptr10);
			delete((void*)ptr10);
		}
		CClickableImage* ptr11 = (CClickableImage*)(*(int*)((byte*)self + 108));
		if (ptr11 != null)
		{
			cek(ptr11);
			delete((void*)ptr11);
		}
		*(int*)((byte*)self + 40) = 0;
		*(sbyte*)((byte*)self + 12) = 1;
	}

	internal static unsafe void cxm(CMinigame2_5* self, CPoint point)
	{
	}

	internal static unsafe void cxp(CMinigame2_5* self, CPoint point)
	{
		if (*(byte*)((byte*)self + 12) == 0)
		{
			deu(*(int*)((byte*)self + 4), CursorState.Normal);
			cgq(*(int*)((byte*)self + 72), false);
			cgq(*(int*)((byte*)self + 84), false);
			cgq(*(int*)((byte*)self + 80), false);
			cgq(*(int*)((byte*)self + 76), false);
			cgq(*(int*)((byte*)self + 88), false);
			if (cgt(*(int*)((byte*)self + 72), point))
			{
				cgq(*(int*)((byte*)self + 72), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 88), point))
			{
				cgq(*(int*)((byte*)self + 88), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 84), point))
			{
				cgq(*(int*)((byte*)self + 84), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 80), point))
			{
				cgq(*(int*)((byte*)self + 80), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			if (cgt(*(int*)((byte*)self + 76), point))
			{
				cgq(*(int*)((byte*)self + 76), true);
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				return;
			}
			int num = *(int*)((byte*)self + 40);
			if (num == 0 || num == 2)
			{
				// cxo is called before the hit loop on every move in stages 0 and 2, even when a
				// point hits.
				cxo(self, point);
				// The point tables are contiguous blocks of 8-byte CPoints: 184 (3 entries), 208
				// (4), 240 (4), 272 (13). Stage 1 uses the 184, 240 and 272 tables; stages 0 and 2
				// use only the 208 table.
				byte* entry = (byte*)self + 208;
				for (uint i = 4u; i > 0u; i -= 1u)
				{
					if (cxf(self, *(CPoint*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (num == 1)
			{
				byte* entry = (byte*)self + 184;
				for (uint i = 3u; i > 0u; i -= 1u)
				{
					if (cxf(self, *(CPoint*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
				entry = (byte*)self + 272;
				for (uint i = 13u; i > 0u; i -= 1u)
				{
					if (cxg(self, *(CPoint*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
				entry = (byte*)self + 240;
				for (uint i = 4u; i > 0u; i -= 1u)
				{
					if (cxf(self, *(CPoint*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (num == 4)
			{
				din(*(int*)((byte*)self + 96), point);
			}
		}
	}

	internal static unsafe void cxq(CMinigame2_5* self, int width, int height)
	{
		// The value read from 108 drops by 0.5 on each call while it is above 2. A start of 3.0
		// goes 2.5, 2.0, then stays. A start at or below 2 is never changed.
		float num = cem(*(int*)((byte*)self + 108));
		if (num > 2f)
		{
			num -= 0.5f;
		}
		ceq(*(int*)((byte*)self + 108), num);
		if (*(byte*)((byte*)self + 120) == 0)
		{
			// The one image at 108 is moved and drawn up to three times, once per zero flag at
			// 120, 121 and 122. The slots are 51 px apart around the centre; width 800 gives x =
			// 345, 396, 447.
			cer(*(int*)((byte*)self + 108), width / 2 - 55, 92);
			ceu(*(int*)((byte*)self + 108));
		}
		if (*(byte*)((byte*)self + 121) == 0)
		{
			cer(*(int*)((byte*)self + 108), width / 2 - 4, 92);
			ceu(*(int*)((byte*)self + 108));
		}
		if (*(byte*)((byte*)self + 122) == 0)
		{
			cer(*(int*)((byte*)self + 108), width / 2 + 47, 92);
			ceu(*(int*)((byte*)self + 108));
		}
	}

	internal static unsafe void cxs(CMinigame2_5* self, int width, int height)
	{
		*(int*)((byte*)self + 16) = width;
		*(int*)((byte*)self + 20) = height;
		// The release method sets the flag at 12 to 1, so the first layout call after it runs cxc
		// and cxe before anything is placed.
		if (*(byte*)((byte*)self + 12) != 0)
		{
			cxc(self);
			cxe(self, width, height);
		}
		cev(*(int*)((byte*)self + 52), width, height);
		// Integer halves: an odd size rounds down, so width 801 gives centre 400.
		int num = height / 2;
		int num2 = width / 2;
		cer(*(int*)((byte*)self + 60), num2, num);
		cgu(*(int*)((byte*)self + 72), 80, 52);
		cgu(*(int*)((byte*)self + 76), width - 346, 52);
		cgu(*(int*)((byte*)self + 84), width - 250, 52);
		cgu(*(int*)((byte*)self + 80), width - 154, 52);
		cgu(*(int*)((byte*)self + 88), width - 58, 52);
		cer(*(int*)((byte*)self + 64), num2, 56);
		ceq(*(int*)((byte*)self + 64), 2f);
		int num3 = *(int*)((byte*)self + 40);
		switch (num3)
		{
		case 0:
		{
			dfr(*(int*)((byte*)self + 4), width, height);
			cer(*(int*)((byte*)self + 56), num2 - 9, 300);
			ceu(*(int*)((byte*)self + 56));
			cgw(*(int*)((byte*)self + 84));
			// The image at 116 is optional; a zero handle means nothing is drawn.
			uint num4 = (uint)(*(int*)((byte*)self + 116));
			if (num4 != 0)
			{
				ceu(num4);
			}
			break;
		}
		case 1:
		{
			ceu(*(int*)((byte*)self + 60));
			ceu(*(int*)((byte*)self + 104));
			cxr(self, *(int*)((byte*)self + 624));
			ceu(*(int*)((byte*)self + 48));
			int num5 = *(int*)((byte*)self + 44);
			switch (num5)
			{
			case 0:
			{
				// 3553 is GL_TEXTURE_2D. Texturing is off only for the text rows and is turned
				// back on before the buttons are drawn. OpenGL state is global, so leaving it off
				// would reach every later draw.
				glDisable(3553u);
				glColor4f(0f, 0f, 0f, 1f);
				// Each string is fetched with dmt, and dmv is then called on the same field with
				// -1 before the next row is fetched. Keep each pair together.
				sbyte* ptr = dmt((au*)((byte*)self + 24), dmu((au*)((byte*)self + 24)));
				// The four text rows sit 17 px apart, from centre-35 to centre+16. With height 600
				// that is y = 265, 282, 299, 316.
				float num6 = (float)(num2 - 10);
				dfq(*(int*)((byte*)self + 4), num6, num - 35, 7, ptr);
				dmv((au*)((byte*)self + 24), -1);
				sbyte* ptr2 = dmt((au*)((byte*)self + 28), dmu((au*)((byte*)self + 28)));
				dfq(*(int*)((byte*)self + 4), num6, num - 18, 7, ptr2);
				dmv((au*)((byte*)self + 28), -1);
				sbyte* ptr3 = dmt((au*)((byte*)self + 32), dmu((au*)((byte*)self + 32)));
				dfq(*(int*)((byte*)self + 4), num6, num - 1, 7, ptr3);
				dmv((au*)((byte*)self + 32), -1);
				sbyte* ptr4 = dmt((au*)((byte*)self + 36), dmu((au*)((byte*)self + 36)));
				dfq(*(int*)((byte*)self + 4), num6, num + 16, 7, ptr4);
				dmv((au*)((byte*)self + 36), -1);
				glEnable(3553u);
				break;
			}
			case 1:
			{
				glDisable(3553u);
				glColor4f(0f, 0f, 0f, 1f);
				sbyte* ptr5 = dmt((au*)((byte*)self + 24), dmu((au*)((byte*)self + 24)));
				float num7 = (float)(num2 - 50);
				dfq(*(int*)((byte*)self + 4), num7, num - 35, 7, ptr5);
				dmv((au*)((byte*)self + 24), -1);
				sbyte* ptr6 = dmt((au*)((byte*)self + 28), dmu((au*)((byte*)self + 28)));
				dfq(*(int*)((byte*)self + 4), num7, num - 18, 7, ptr6);
				dmv((au*)((byte*)self + 28), -1);
				sbyte* ptr7 = dmt((au*)((byte*)self + 32), dmu((au*)((byte*)self + 32)));
				dfq(*(int*)((byte*)self + 4), num7, num - 1, 7, ptr7);
				dmv((au*)((byte*)self + 32), -1);
				sbyte* ptr8 = dmt((au*)((byte*)self + 36), dmu((au*)((byte*)self + 36)));
				dfq(*(int*)((byte*)self + 4), num7, num + 16, 7, ptr8);
				dmv((au*)((byte*)self + 36), -1);
				glEnable(3553u);
				break;
			}
			case 2:
				ceu(*(int*)((byte*)self + 112));
				break;
			}
			cgw(*(int*)((byte*)self + 72));
			cgw(*(int*)((byte*)self + 76));
			cgw(*(int*)((byte*)self + 80));
			break;
		}
		case 2:
		{
			dfr(*(int*)((byte*)self + 4), width, height);
			// Stage 2 centres this image vertically, while stage 0 fixes it at y 300. With height
			// 600 the stage 2 y is 287.
			cer(*(int*)((byte*)self + 56), num2 - 9, num - 13);
			ceu(*(int*)((byte*)self + 56));
			uint num9 = (uint)(*(int*)((byte*)self + 116));
			if (num9 != 0u)
			{
				ceu(num9);
			}
			cgw(*(int*)((byte*)self + 84));
			break;
		}
		case 3:
			ceu(*(int*)((byte*)self + 60));
			cgw(*(int*)((byte*)self + 84));
			cxq(self, width, height);
			break;
		case 4:
			dik(*(int*)((byte*)self + 96), 9);
			dip(*(int*)((byte*)self + 96), width, height);
			break;
		}
		int num8 = *(int*)((byte*)self + 40);
		// The image at 64 is drawn only in stages 1 and 3. Any other stage value skips it.
		if (num8 != 0 && num8 != 2 && num8 != 4)
		{
			ceu(*(int*)((byte*)self + 64));
		}
		cgw(*(int*)((byte*)self + 88));
		cgw(*(int*)((byte*)self + 72));
		cgw(*(int*)((byte*)self + 80));
	}

	internal static unsafe CMinigame2_5Controller* cxt(CMinigame2_5Controller* self, CModel* model)
	{
		*(int*)self = (int)model;
		return self;
	}

	internal static unsafe void cxu(CMinigame2_5Controller* self)
	{
	}

	/// <summary>
	/// Unlike cvs and cwk, this sets the stage at 24 to 1, not 0. The object at 84 is released with
	/// cgy.
	/// </summary>
	internal static unsafe void cya(CMinigame2_6* self)
	{
		CClickableImage* ptr = (CClickableImage*)(*(int*)((byte*)self + 32));
		if (ptr != null)
		{
			cek(ptr);
			delete((void*)ptr);
		}
		CClickableImage* ptr2 = (CClickableImage*)(*(int*)((byte*)self + 36));
		if (ptr2 != null)
		{
			cek(ptr2);
			delete((void*)ptr2);
		}
		CCustomButton* ptr3 = (CCustomButton*)(*(int*)((byte*)self + 56));
		if (ptr3 != null)
		{
			cgm(ptr3);
			delete((void*)ptr3);
		}
		CCustomButton* ptr4 = (CCustomButton*)(*(int*)((byte*)self + 60));
		if (ptr4 != null)
		{
			cgm(ptr4);
			delete((void*)ptr4);
		}
		CCustomButton* ptr5 = (CCustomButton*)(*(int*)((byte*)self + 64));
		if (ptr5 != null)
		{
			cgm(ptr5);
			delete((void*)ptr5);
		}
		CCustomButton* ptr6 = (CCustomButton*)(*(int*)((byte*)self + 68));
		if (ptr6 != null)
		{
			cgm(ptr6);
			delete((void*)ptr6);
		}
		CClickableImage* ptr7 = (CClickableImage*)(*(int*)((byte*)self + 44));
		if (ptr7 != null)
		{
			cek(ptr7);
			delete((void*)ptr7);
		}
		CCrosshairsIcon* ptr8 = (CCrosshairsIcon*)(*(int*)((byte*)self + 76));
		if (ptr8 != null)
		{
			cgh(ptr8);
			delete((void*)ptr8);
		}
		CClickableImage* ptr9 = (CClickableImage*)(*(int*)((byte*)self + 52));
		if (ptr9 != null)
		{
			cek(ptr9);
			delete((void*)ptr9);
		}
		CDropDownMenu* ptr10 = (CDropDownMenu*)(*(int*)((byte*)self + 84));
		if (ptr10 != null)
		{
			cgy(ptr10);
			delete((void*)ptr10);
		}
		*(int*)((byte*)self + 24) = 1;
		*(sbyte*)((byte*)self + 12) = 1;
	}

	/// <summary>
	/// Every path passes the current value at 624 to ceo before drawing the image, so ceu always
	/// sees the value that was just updated.
	/// </summary>
	internal static unsafe void cyf(CMinigame2_6* self, CClickableImage* image, int framesIn)
	{
		int num = *(int*)((byte*)self + 628);
		// The value at 624 steps up by 0.02 per call until it reaches 1 (about 50 calls). It then
		// holds while the counter at 628 counts calls. Once the counter passes framesIn, the value
		// steps down by 0.02 per call. The counter is never reset here.
		if (num > framesIn && *(float*)((byte*)self + 624) > 0f)
		{
			float num2 = *(float*)((byte*)self + 624) - 0.02f;
			*(float*)((byte*)self + 624) = num2;
			ceo(image, num2);
			ceu(image);
			return;
		}
		// The check is >= 1 rather than == 1 because repeated 0.02 steps in float may land
		// slightly above or below 1.
		if (*(float*)((byte*)self + 624) >= 1f)
		{
			*(int*)((byte*)self + 628) = num + 1;
			ceo(image, *(float*)((byte*)self + 624));
			ceu(image);
			return;
		}
		float num3 = *(float*)((byte*)self + 624) + 0.02f;
		*(float*)((byte*)self + 624) = num3;
		ceo(image, num3);
		ceu(image);
	}

	internal static unsafe void cyi(CMinigame2_6* self, CPoint point)
	{
		if (*(byte*)((byte*)self + 12) == 0)
		{
			deu(*(int*)((byte*)self + 4), CursorState.Normal);
			cgq(*(int*)((byte*)self + 56), false);
			cgq(*(int*)((byte*)self + 68), false);
			cgq(*(int*)((byte*)self + 64), false);
			cgq(*(int*)((byte*)self + 60), false);
			cgq(*(int*)((byte*)self + 72), false);
			if (cgt(*(int*)((byte*)self + 56), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 56), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 72), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 72), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 68), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 68), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 64), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 64), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 60), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 60), true);
				return;
			}
			int num = *(int*)((byte*)self + 24);
			switch (num)
			{
			case 1:
			{
				byte* entry = (byte*)self + 156;
				// 58 CPoint entries of 8 bytes each, starting at 156, so the table ends at 620
				// just below the float at 624.
				for (uint i = 58u; i > 0u; i -= 1u)
				{
					if (cyd(self, point, *(CPoint*)entry))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
				// The object at 84 receives the move only in stage 1 and only while the int at 92
				// is 2.
				if (*(int*)((byte*)self + 92) == 2)
				{
					chd(*(int*)((byte*)self + 84), point);
					return;
				}
				return;
			}
			case 2:
			{
				byte* entry = (byte*)self + 156;
				for (uint i = 58u; i > 0u; i -= 1u)
				{
					if (cyd(self, point, *(CPoint*)entry))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
				return;
			}
			// Stage 3 does no hit testing beyond the buttons.
			case 3:
				break;
			case 4:
				din(*(int*)((byte*)self + 80), point);
				break;
			default:
				return;
			}
		}
	}

	internal static unsafe CMinigame2_6Controller* cyo(CMinigame2_6Controller* self, CModel* model)
	{
		*(int*)self = (int)model;
		return self;
	}

	internal static unsafe void cyp(CMinigame2_6Controller* self)
	{
	}

	/// <summary>
	/// Sets the stage at 24 to 1, not 0, before setting the flag at 12.
	/// </summary>
	internal static unsafe void cyu(CMinigame2_7* self)
	{
		CClickableImage* ptr = (CClickableImage*)(*(int*)((byte*)self + 32));
		if (ptr != null)
		{
			cek(ptr);
			delete((void*)ptr);
		}
		CCustomButton* ptr2 = (CCustomButton*)(*(int*)((byte*)self + 36));
		if (ptr2 != null)
		{
			cgm(ptr2);
			delete((void*)ptr2);
		}
		CCustomButton* ptr3 = (CCustomButton*)(*(int*)((byte*)self + 40));
		if (ptr3 != null)
		{
			cgm(ptr3);
			delete((void*)ptr3);
		}
		CCustomButton* ptr4 = (CCustomButton*)(*(int*)((byte*)self + 44));
		if (ptr4 != null)
		{
			cgm(ptr4);
			delete((void*)ptr4);
		}
		CCustomButton* ptr5 = (CCustomButton*)(*(int*)((byte*)self + 48));
		if (ptr5 != null)
		{
			cgm(ptr5);
			delete((void*)ptr5);
		}
		CClickableImage* ptr6 = (CClickableImage*)(*(int*)((byte*)self + 60));
		if (ptr6 != null)
		{
			cek(ptr6);
			delete((void*)ptr6);
		}
		CClickableImage* ptr7 = (CClickableImage*)(*(int*)((byte*)self + 112));
		if (ptr7 != null)
		{
			cek(ptr7);
			delete((void*)ptr7);
		}
		CClickableImage* ptr8 = (CClickableImage*)(*(int*)((byte*)self + 116));
		if (ptr8 != null)
		{
			cek(ptr8);
			delete((void*)ptr8);
		}
		CClickableImage* ptr9 = (CClickableImage*)(*(int*)((byte*)self + 120));
		if (ptr9 != null)
		{
			cek(ptr9);
			delete((void*)ptr9);
		}
		CClickableImage* ptr10 = (CClickableImage*)(*(int*)((byte*)self + 124));
		if (ptr10 != null)
		{
			cek(ptr10);
			delete((void*)ptr10);
		}
		CClickableImage* ptr11 = (CClickableImage*)(*(int*)((byte*)self + 128));
		if (ptr11 != null)
		{
			cek(ptr11);
			delete((void*)ptr11);
		}
		CClickableImage* ptr12 = (CClickableImage*)(*(int*)((byte*)self + 132));
		if (ptr12 != null)
		{
			cek(ptr12);
			delete((void*)ptr12);
		}
		CClickableImage* ptr13 = (CClickableImage*)(*(int*)((byte*)self + 136));
		if (ptr13 != null)
		{
			cek(ptr13);
			delete((void*)ptr13);
		}
		CClickableImage* ptr14 = (CClickableImage*)(*(int*)((byte*)self + 140));
		if (ptr14 != null)
		{
			cek(ptr14);
			delete((void*)ptr14);
		}
		CClickableImage* ptr15 = (CClickableImage*)(*(int*)((byte*)self + 144));
		if (ptr15 != null)
		{
			cek(ptr15);
			delete((void*)ptr15);
		}
		CClickableImage* ptr16 = (CClickableImage*)(*(int*)((byte*)self + 148));
		if (ptr16 != null)
		{
			cek(ptr16);
			delete((void*)ptr16);
		}
		*(int*)((byte*)self + 24) = 1;
		*(sbyte*)((byte*)self + 12) = 1;
	}

	internal static unsafe void cyy(CMinigame2_7* self, CPoint point)
	{
	}

	internal static unsafe void czb(CMinigame2_7* self, CPoint point)
	{
		if (*(byte*)((byte*)self + 12) == 0)
		{
			deu(*(int*)((byte*)self + 4), CursorState.Normal);
			cgq(*(int*)((byte*)self + 36), false);
			cgq(*(int*)((byte*)self + 48), false);
			cgq(*(int*)((byte*)self + 44), false);
			cgq(*(int*)((byte*)self + 40), false);
			cgq(*(int*)((byte*)self + 52), false);
			if (cgt(*(int*)((byte*)self + 36), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 36), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 52), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 52), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 48), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 48), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 44), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 44), true);
				return;
			}
			if (cgt(*(int*)((byte*)self + 40), point))
			{
				deu(*(int*)((byte*)self + 4), CursorState.Hand);
				cgq(*(int*)((byte*)self + 40), true);
				return;
			}
			int num = *(int*)((byte*)self + 24);
			if (num == 0 || num == 2)
			{
				byte* entry = (byte*)self + 160;
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (cyw(self, *(CPoint*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 8;
				}
			}
			else if (num == 1)
			{
				// The ten handles at 112..148 are the same images cyu releases.
				byte* entry = (byte*)self + 112;
				for (uint i = 10u; i > 0u; i -= 1u)
				{
					if (ces(*(int*)entry, point))
					{
						deu(*(int*)((byte*)self + 4), CursorState.Hand);
					}
					entry += 4;
				}
			}
			else if (num == 4)
			{
				din(*(int*)((byte*)self + 56), point);
			}
		}
	}

	internal static unsafe CMinigame2_7Controller* czf(CMinigame2_7Controller* self, CModel* model)
	{
		*(int*)self = (int)model;
		return self;
	}

	internal static unsafe void czg(CMinigame2_7Controller* self)
	{
	}
}
