using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    internal static unsafe int dgo(std.fz* self, int _Meta)
    {
        int i;

        // A character can be stepped back over in the current read area only if the byte just
        // before the read position equals _Meta (compared as unsigned) or _Meta is -1. For -1 the
        // result is 0, so a successful step back is never reported as -1.
        if (dpv((std.et*)self) != null && (uint)dpu((std.et*)self) < (uint)dpv((std.et*)self))
        {
            if (-1U == (uint)_Meta || (byte)*(sbyte*)(dpv((std.et*)self) - 1) == _Meta)
            {
                dpz((std.et*)self);

                if (_Meta == -1)
                    i = 0;
                else
                    i = _Meta;
                return i;
            }
        }

        // Offset 84 holds the open C runtime file; zero means no file is attached.
        uint num = *(uint*)((int)self + 84);

        // With no open file, or with -1 as the character, nothing below can hold a value, so -1
        // means failure.
        if ((num == 0u) || (-1U == (uint)_Meta))
        {
            return -1;
        }

        // Offset 68 is zero only when no conversion object is in use (see dgv). Only then can the
        // raw byte go back into the file through ungetc.
        if (*(int*)((int)self + 68) == 0)
        {
            if (ungetc((byte)_Meta, (_iobuf*)num) == -1)

                i = 0;
            
            else
                
                i = 1;
            
            if ((sbyte)i != 0)
            {
                return _Meta;
            }

        }

        // Last resort is the single byte at offset 72. Only one character fits, so a second
        // push-back while reading from that byte returns -1.
        int ptrF = (int)self + 72;

        if ((int)dpv((std.et*)self) != ptrF)
        {
            *(sbyte*)ptrF = (sbyte)_Meta;

            dhm(self);

            return _Meta;
        }
        else
        {
            return -1;
        }
    }

    internal static unsafe std.et* dgt(std.fz* self, sbyte* _Buffer, long _Count)
    {
        int num;
        uint num2 = *(uint*)((int)self + 84);

        if (num2 == 0u)
        {
            return null;
        }

        // A null buffer with a zero count asks for unbuffered mode (4, _IONBF in the C runtime).
        // Anything else asks for full buffering (0) with the given buffer and size.
        if ((_Buffer == null) && (_Count == 0L))
            num = 4;
        else
            num = 0;

        if (setvbuf((_iobuf*)num2, _Buffer, num, (uint)_Count) == 0)
        {
            // After setvbuf succeeds, the buffer pointers are re-read from the file, because the
            // FILE's internal buffer fields have changed.
            dhj(self, (_iobuf*)*(int*)((int)self + 84), std.fz._Initfl._Openfl);
            return (std.et*)self;
        }

        return null;
    }

    /// <summary>
    /// If the locale's conversion facet reports that it never converts, offset 68 is cleared so the
    /// direct ungetc path in dgo stays usable. Otherwise the facet is kept and the read and write
    /// areas are reset.
    /// </summary>
    internal static unsafe void dgv(std.fz* self, std.locale* _Loc)
    {
        std.es* loc = dib(_Loc);

        if (dpd((std.codecvt_base*)loc))
        {
            *(int*)((int)self + 68) = 0;
        }
        else
        {
            *(int*)((int)self + 68) = (int)loc;
            dqk((std.et*)self);
        }
    }

    /// <summary>
    /// Resets to the empty state: capacity field 15, length 0, and the first byte as the
    /// terminator.
    /// </summary>
    internal static unsafe std.av* dha(std.av* self)
    {
        *(int*)((int)self + 20) = 15;
        *(int*)((int)self + 16) = 0;
        *(sbyte*)self = 0;

        return self;
    }

    /// <summary>
    /// Closes the file. Returns self only if a file was open, dhk succeeded and fclose returned 0;
    /// any failure gives null. fclose still runs after a failed dhk, and every field is reset
    /// whatever the result.
    /// </summary>
    internal static unsafe std.fz* dhi(std.fz* self)
    {
        
        std.fz* ret = self;
    
        if (*(int*)((int)self + 84) == 0)
        {
          ret = null;
        }
        else
        {
          if (!dhk(self))
          {
            ret = null;
          }

          if (fclose((_iobuf*)*(int*)((int)self + 84)) != 0)
          {
            ret = null;
          }
        }

        *(sbyte*)((int)self + 80) = 0;
        *(sbyte*)((int)self + 73) = 0;
        dqk((std.et*)self);
        *(int*)((int)self + 84) = 0;
        *(int*)((int)self + 76) = buv;
        *(int*)((int)self + 68) = 0;

        return ret;
    }

    /// <summary>
    /// Points this stream buffer straight at the C runtime file's own buffer. Reads and writes then
    /// go through the FILE's pointer, count and base fields (offsets 0, 4 and 8) without a second
    /// copy.
    /// </summary>
    internal static unsafe void dhj(std.fz* self, _iobuf* _File, std.fz._Initfl _Which)
    {

      // Offset 80 is set only for the open-file case, and the close path (dhi) clears it again.
      int v2 = (_Which == std.fz._Initfl._Openfl) ? 1 : 0;
      *(sbyte*)((int)self + 80) = (sbyte)v2;
      *(sbyte*)((int)self + 73) = 0;
      dqk((std.et*)self);
      sbyte** ptrF8;
      int* ptrC4;
      if (_File != null)
      {
        ptrF8 = (sbyte**)((int)_File + 8);
        ptrC4 = (int*)((int)_File + 4);
        // The same triple is passed for both the read and the write area, so both share the FILE's
        // buffer position.
        dqk((std.et*)self, ptrF8, (sbyte**)_File, ptrC4, ptrF8, (sbyte**)_File, ptrC4);
      }

      *(int*)((int)self + 84) = (int)_File;
      *(int*)((int)self + 76) = buv;
      *(int*)((int)self + 68) = 0;
    }

    /// <summary>
    /// Undoes dhm. When reading from the push-back slot, the read area saved at offsets 60 and 64
    /// is restored. The end pointer is passed twice, so reading resumes at that saved end.
    /// </summary>
    internal static unsafe void dhl(std.fz* self)
    {
      if ((int)dpu((std.et*)self) == (int)self + 72)
      {
        int v2 = *(int*)((int)self + 64);
        dqj((std.et*)self, *(int*)((int)self + 60), v2, v2);
      }
    }

    /// <summary>
    /// Switches the read area to the one-byte push-back slot [72, 73). The real read area is saved
    /// at offsets 60 and 64 first, but only when it is not already the slot; otherwise the saved
    /// pointers would be overwritten with the slot itself.
    /// </summary>
    internal static unsafe void dhm(std.fz* self)
    {
        int ptrF72 = (int)self + 72;

        if ((int)dpu((std.et*)self) != ptrF72)
        {
            *(int*)((int)self + 60) = (int)dpu((std.et*)self);
            *(int*)((int)self + 64) = (int)dpx((std.et*)self);
        }

        dqj((std.et*)self, (sbyte*)ptrF72, (sbyte*)ptrF72, (sbyte*)((int)self + 73));
    }

    /// <summary>
    /// True when the two positions differ; only their first words are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dhs(std.fw* self, std.fw* _Right)
    {
        return ((*(int*)_Right == *(int*)self) ? 1 : 0) == 0;
    }

    internal static unsafe CCategory** dhx(std.ec* self, std.fw _First, std.fw _Last, CCategory** _Ptr)
    {

      return dig(_First, _Last, _Ptr, (std.ed*)((int)self + 12), default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies one pointer into the slot; a null slot is left untouched.
    /// </summary>
    internal static unsafe void dhy(std.ed* _Alval, CCategory** _Pdest, CCategory** _Src)
    {
      void* pvVoid = _Pdest;
      CCategory** result = _Pdest;
      bool flag = false;
      try
      {
        if (_Pdest == null)
        {
          flag = true;
        }
        else
        {
          *_Pdest = *_Src;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
        {
          delete((void*)result, pvVoid);
        }
      }
    }

    internal static unsafe void dhz(std.ed* _Alval, CCategory** _Pdest, CCategory** _Src)
    {
      void* pvVoid = _Pdest;
      CCategory** result = _Pdest;
      bool flag = false;
      try
      {
        if (_Pdest == null)
        {
          flag = true;
        }
        else
        {
          *_Pdest = *_Src;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
        {
          delete((void*)result, pvVoid);
        }
      }
    }

    internal static unsafe void dia(std.dj* _Alval, CAbstractMinigame** _Pdest, CAbstractMinigame** _Src)
    {
      void* pvVoid = _Pdest;
      CAbstractMinigame** result = _Pdest;
      bool flag = false;
      try
      {
        if (_Pdest == null)
        {
          flag = true;
        }
        else
        {
          *_Pdest = *_Src;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
        {
          delete((void*)result, pvVoid);
        }
      }
    }

    /// <summary>
    /// The byte count is rounded down to whole pointers. memmove allows the source and destination
    /// to overlap. Example: 3 pointers move 12 bytes and return _Ptr + 3.
    /// </summary>
    internal static unsafe CCategory** dic(std.ec* self, CCategory** _First, CCategory** _Last, CCategory** _Ptr)
    {
      int num = (int)((uint)(((uint)_Last - (uint)_First >> 2) * 4));
      return (CCategory**)((int)memmove(_Ptr, _First, (uint)num) + num);
    }

    internal static unsafe CAbstractMinigame** die(std.di* self, CAbstractMinigame** _First, CAbstractMinigame** _Last, CAbstractMinigame** _Ptr)
    {
      int num = (int)((uint)(((uint)_Last - (uint)_First >> 2) * 4));
      return (CAbstractMinigame**)((int)memmove(_Ptr, _First, (uint)num) + num);
    }

    /// <summary>
    /// Each widget goes through its own cleanup call before being freed: cgm for buttons, cek for
    /// images.
    /// </summary>
    internal static unsafe void dii(CRewardScene* self)
    {

      CCustomButton* num1 = (CCustomButton*)*(int*)((int)self + 32);

      if (num1 != null)
      {
        cgm(num1);
        delete(num1);
      }

      CCustomButton* num2 = (CCustomButton*)*(int*)((int)self + 36);
      if (num2 != null)
      {
        cgm(num2);
        delete(num2);
      }

      CClickableImage* num3 = (CClickableImage*)*(int*)((int)self + 40);
      if (num3 != null)
      {
        cek(num3);
        delete(num3);
      }

      CClickableImage* num4 = (CClickableImage*)*(int*)((int)self + 44);
      if (num4 != null)
      {
        cek(num4);
        delete(num4);
      }

      CClickableImage* num5 = (CClickableImage*)*(int*)((int)self + 48);
      if (num5 != null)
      {
        cek(num5);
        delete(num5);
      }

      CClickableImage* num6 = (CClickableImage*)*(int*)((int)self + 52);
      if (num6 != null)
      {
        cek(num6);
        delete(num6);
      }

      CClickableImage* num7 = (CClickableImage*)*(int*)((int)self + 56);
      if (num7 != null)
      {
        cek(num7);
        delete(num7);
      }
    }

    /// <summary>
    /// Only an increase is forwarded: going from 3 to 5 passes 2 to dfh. Lowering or repeating the
    /// value forwards nothing.
    /// </summary>
    internal static unsafe void dij(CRewardScene* self, int n)
    {

      int num = *(int*)((int)self + 12);
      if (n > num)
      {
        dfh(*(int*)self, n - num);
      }

      *(int*)((int)self + 12) = n;
    }

    internal static unsafe void dik(CRewardScene* self, int m)
    {
      *(int*)((int)self + 16) = m;
    }
    
    /// <summary>
    /// Draws a dark frame inset 60 by 110 pixels, then a lighter panel 5 pixels further in.
    /// Texturing is turned off for the flat colours and turned back on at the end.
    /// </summary>
    internal static unsafe void dil(CRewardScene* self, int w, int h)
    {

        glDisable(3553u);
        glDisable(2929u);
        glColor4f(0.2627451f, 0.011764706f, 0.003921569f, 1f);
        glBegin(7u);
        glVertex2i(60, 110);
        int num1 = w - 60;
        glVertex2i(num1, 110);
        int num2 = h - 110;
        glVertex2i(num1, num2);
        glVertex2i(60, num2);
        glEnd();
        glColor4f(1f, 0.6f, 0.16470589f, 1f);
        glBegin(7u);
        glVertex2i(65, 115);
        int num3 = w - 65;
        glVertex2i(num3, 115);
        int num4 = h - 115;
        glVertex2i(num3, num4);
        glVertex2i(65, num4);
        glEnd();
        glEnable(3553u);
    }
    
    /// <summary>
    /// dfa runs on every click. A hit on the button at offset 32 releases the scene's widgets
    /// before dfp is called.
    /// </summary>
    internal static unsafe void dim(CRewardScene* self, CPoint point)
        {

            dfa(*(int*)self);
            cgt(*(int*)((int)self + 36), point);
            if (cgt(*(int*)((int)self + 32), point))
            {
                dii(self);
                dfp(*(int*)self);
            }
        }
    
    /// <summary>
    /// Both highlights are cleared first, so only the button at offset 32 can end up highlighted,
    /// and only while under the point.
    /// </summary>
    internal static unsafe void din(CRewardScene* self, CPoint point)
        {
            
            cgq(*(int*)((int)self + 36), false);
            cgq(*(int*)((int)self + 32), false);
            cgt(*(int*)((int)self + 36), point);
            if (cgt(*(int*)((int)self + 32), point))
            {
                cgq(*(int*)((int)self + 32), true);
            }
        }
    
    internal static unsafe int dio(CRewardScene* self)
    {
            
            return *(int*)((int)self + 12);
        }
    
    internal static unsafe CSplash* diq(CSplash* self, CModel* model)
        {
            
            *(int*)((int)self + 4) = (int)model;
            *(sbyte*)((int)self + 24) = 1;
            *(sbyte*)((int)self + 8) = 0;
            *(int*)((int)self + 20) = 0;

            return self;
        }
    
    internal static unsafe void dis(CSplash* self)
        {
            CAnimation* num = (CAnimation*)*(int*)((int)self + 20);

            if (num != null)
            {
                ccp(num);
                delete(num);
            }

            *(sbyte*)((int)self + 8) = 0;
        }
    
    internal static unsafe void dit(CSplash* self)
        {
            
            dis(self);
        }
    
    /// <summary>
    /// Splash state at offset 0 works like this. In state 0, frames on which ccu is true are
    /// counted at offset 12, and after 91 of them the state becomes 1. In state 1 the value from
    /// cct drops by 0.04 each frame. Once it is below zero the state becomes 2, which moves the
    /// game to state 1.
    /// </summary>
    internal static unsafe void div(CSplash* self, int screenWidth, int screenHeight)
        {

            // The animation is created lazily on the first draw. dis clears offset 8, so the next
            // draw builds it again.
            if (*(sbyte*)((int)self + 8) == 0)
                dir(self);
            
            ccr(*(int*)((int)self + 20), screenWidth / 2, screenHeight / 2);
            ccv(*(int*)((int)self + 20));

            // Offset 24 is set by the constructor and cleared here, so diu runs exactly once after
            // construction.
            if ((sbyte)*(sbyte*)((int)self + 24) != 0)
            {
                diu(self);
                *(sbyte*)((int)self + 24) = 0;
            }

            float num1 = cct(*(int*)((int)self + 20));

            if ((*(int*)self == 0) && ccu(*(int*)((int)self + 20)))
            {
                *(int*)((int)self + 12) = (*(int*)((int)self + 12) + 1);
                if (*(int*)((int)self + 12) > 90)
                {
                    *(int*)self = 1;
                }

            }

            if ((num1 < 0.0) && (*(int*)self == 1))
            {
                *(int*)self = 2;
            }

            int num2 = *(int*)self;
            if ((uint)num2 != 1u)
            {
                if ((uint)num2 == 2u)
                {
                    dfw(*(int*)((int)self + 4), (GameState)1);
                }
            }
            else
            {
                ccs(*(int*)((int)self + 20), num1 - 0.04f);
            }

        }
    
    internal static unsafe CSubMenu* diw(CSubMenu* self, CModel* model)
        {
            
            *(int*)self = (int)model;
            *(int*)((int)self + 4) = 0;
            *(int*)((int)self + 8) = 0;
            *(int*)((int)self + 12) = 0;
            *(int*)((int)self + 16) = 0;
            *(int*)((int)self + 20) = 0;

            return self;
        }
    
    internal static unsafe void dix(CSubMenu* self)
        {
            
            diz(self);
        }
    
    internal static unsafe void diz(CSubMenu* self)
        {

            uint num1 = (uint)(*(int*)((int)self + 8));

            if (num1 != 0)
            {
                cek((CClickableImage*)num1);
                delete((void*)num1);
            }

            uint num2 = (uint)(*(int*)((int)self + 12));
            if (num2 != 0)
            {
                cek((CClickableImage*)num2);
                delete((void*)num2);
            }

            uint num3 = (uint)(*(int*)((int)self + 16));
            if (num3 != 0)
            {
                cek((CClickableImage*)num3);
                delete((void*)num3);
            }

            uint num4 = (uint)(*(int*)((int)self + 20));
            if (num4 != 0)
            {
                cek((CClickableImage*)num4);
                delete((void*)num4);
            }

            uint num5 = (uint)(*(int*)((int)self + 4));
            if (num5 != 0)
            {
                cek((CClickableImage*)num5);
                delete((void*)num5);
            }
        }
    
    internal static unsafe void djc(CSubMenu* self, SubMenuHit menu_item)
        {

            *(int*)((int)self + 28) = (int)menu_item;
        }
        
    /// <summary>
    /// Places each minigame's image at a fixed fraction of the screen for the first two categories,
    /// and only for as many entries as exist. Example: with w = 1000 and h = 800, the first entry
    /// of category 0 lands at (50, 548), because the casts truncate.
    /// </summary>
    internal static unsafe void djd(CSubMenu* self, int w, int h)
        {
            int num1;
            std.di* num2 = dfo(*(int*)self);
            // The entry count is the vector's byte span divided by 4, one pointer per entry.
            int num3 = *(int*)((int)num2 + 4) - *(int*)num2 >> 2;
            CategoryType num4 = cef(dfn(*(int*)self));
            
            if ((int)num4 == 0)
            {
                if (num3 >= 1)
                {
                    cer(ccl(*(int*)(cnz(num2, 0u))), (int)(w * 0.05066079295154185), (int)(h * 0.6859504132231405));
                }

                if (num3 >= 2)
                {

                    cer(ccl(*(int*)(cnz(num2, 1u))), (int)(w * 0.3502202643171806), (int)(h * 0.8223140495867769));
                }

                if (num3 >= 3)
                {

                    cer(ccl(*(int*)(cnz(num2, 2u))), (int)(w * 0.38252569750367105), (int)(h * 0.9256198347107438));
                }

                if (num3 >= 4)
                {

                    cer(ccl(*(int*)(cnz(num2, 3u))), (int)(w * 0.49265785609397944), (int)(h * 0.5));
                }

                if (num3 >= 5)
                {

                    cer(ccl(*(int*)(cnz(num2, 4u))), (int)(w * 0.4170337738619677), (int)(h * 0.6046831955922864));
                }

                if (num3 >= 6)
                {

                    cer(ccl(*(int*)(cnz(num2, 5u))), (int)(w * 0.16593245227606462), (int)(h * 0.5661157024793388));
                }

                if (num3 >= 7)
                {

                    cer(ccl(*(int*)(cnz(num2, 6u))), (int)(w * 0.6938325991189427), (int)(h * 0.5798898071625345));
                }

                if (num3 >= 8)
                {

                    cer(ccl(*(int*)(cnz(num2, 7u))), (int)(w * 0.06240822320117474), (int)(h * 0.7823691460055097));
                }

                if (num3 >= 9)
                {

                    cer(ccl(*(int*)(cnz(num2, 8u))), (int)(w * 0.1196769456681351), (int)(h * 0.4931129476584022));
                }

                if (num3 >= 10)
                {

                    cer(ccl(*(int*)(cnz(num2, 9u))), (int)(w * 0.7026431718061674), (int)(h * 0.6776859504132231));
                }

                if (num3 >= 11)
                {

                    cer(ccl(*(int*)(cnz(num2, 0xAu))), (int)(w * 0.45301027900146845), (int)(h * 0.5234159779614325));
                }

                if (num3 >= 12)
                {

                    cer(ccl(*(int*)(cnz(num2, 0xBu))), (int)(w * 0.5998531571218796), (int)(h * 0.5234159779614325));
                }
            }
            else if (num4 == (CategoryType)1)
            {

                if (num3 >= 1)
                {

                    cer(ccl(*(int*)(cnz(num2, 0u))), (int)(w * 0.19897209985315711), (int)(h * 0.8815426997245179));
                }

                if (num3 >= 2)
                {
                    cer(ccl(*(int*)(cnz(num2, 1u))), (int)(w * 0.577826725403818), (int)(h * 0.8071625344352618));
                }

                if (num3 >= 3)
                {

                    cer(ccl(*(int*)(cnz(num2, 2u))), (int)(w * 0.6541850220264317), (int)(h * 0.3526170798898072));
                }

                if (num3 >= 4)
                {

                    cer(ccl(*(int*)(cnz(num2, 3u))), (int)(w * 0.41923641703377384), (int)(h * 0.6528925619834711));
                }

                if (num3 >= 5)
                {

                    cer(ccl(*(int*)(cnz(num2, 4u))), (int)(w * 0.6365638766519823), (int)(h * 0.6942148760330579));
                }

                if (num3 >= 6)
                {

                    cer(ccl(*(int*)(cnz(num2, 5u))), (int)(w * 0.2936857562408223), (int)(h * 0.8856749311294766));
                }

                if (num3 >= 7)
                {

                    cer(ccl(*(int*)(cnz(num2, 6u))), (int)(w * 0.5873715124816447), (int)(h * 0.4462809917355372));
                }

                if (num3 >= 8)
                {

                    cer(ccl(*(int*)(cnz(num2, 7u))), (int)(w * 0.5044052863436124), (int)(h * 0.9201101928374655));
                }

                if (num3 >= 9)
                {

                    cer(ccl(*(int*)cnz(num2, 8u)), (int)(w * 0.35829662261380324), (int)(h * 0.7947658402203857));
                }
            }
            else
            {
                // Any other category spaces the entries evenly across the width at 84% of the
                // height. Example: w = 1000 with 4 entries gives x = 200, 400, 600 and 800.
                num1 = 0;

                if (0 < num3)
                {
                    int num5 = (int)(h * 0.8402203856749312);
                    int num6 = w / (num3 + 1);
                    int num7 = num6;
                    do
                    {
                        
                        cer(ccl(*(int*)cnz(num2, (uint)num1)), num7, num5);
                        ++num1;
                        num7 = num6 + num7;
                    } while (num1 < num3);
                }
            }
        }
    
    /// <summary>
    /// Each frame the slide offset at 24 grows by 20 until it reaches twice the width. Example: w =
    /// 800 takes 80 frames from 0 to 1600. Only then is the chosen item at offset 28 acted on.
    /// </summary>
    internal static unsafe void dje(CSubMenu* self, int w, int h)
        {

            glPushMatrix();
            glDisable(3553u);
            glDisable(2929u);
            // Shifting by (w - offset) moves the fade quads left as the offset grows, so the dark
            // band sweeps across the screen.
            glTranslatef((float)(w - *(int*)((int)self + 24)), 0.0f, 0.0f);
            int num1 = *(int*)((int)self + 24);
            
            if (num1 < w * 2)
            {
                *(int*)((int)self + 24) = (num1 + 20);
            }
            else
            {

                CCategory* num2 = dfn(*(int*)self);
                CategoryType num3 = cef(num2);
                if ((int)num3 == 0)
                {
                    // Items map to minigames by category: category 0 item i gives minigame i (0 to
                    // 10), category 1 gives 11 + i (0 to 8), and category 2 gives 20 + i (0 to 4).
                    // Item 11 returns to state 3 in every category, and any other value does
                    // nothing.
                    switch (*(int*)((int)self + 28))
                    {
                        case 0:
                            dgb(*(int*)self, (MinigameType)0);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 1:
                            dgb(*(int*)self, (MinigameType)1);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 2:
                            dgb(*(int*)self, (MinigameType)2);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 3:
                            dgb(*(int*)self, (MinigameType)3);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 4:
                            dgb(*(int*)self, (MinigameType)4);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 5:
                            dgb(*(int*)self, (MinigameType)5);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 6:
                            dgb(*(int*)self, (MinigameType)6);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 7:
                            dgb(*(int*)self, (MinigameType)7);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 8:
                            dgb(*(int*)self, (MinigameType)8);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 9:
                            dgb(*(int*)self, (MinigameType)9);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 10:
                            dgb(*(int*)self, (MinigameType)10);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 0xB:
                            dfw(*(int*)self, (GameState)3);
                            break;
                        default:
                            break;
                    }
                }
                else if (num3 == (CategoryType)1)
                {
                    switch (*(int*)((int)self + 28))
                    {
                        case 0:
                            dgb(*(int*)self, (MinigameType)11);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 1:
                            dgb(*(int*)self, (MinigameType)12);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 2:
                            dgb(*(int*)self, (MinigameType)13);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 3:
                            dgb(*(int*)self, (MinigameType)14);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 4:
                            dgb(*(int*)self, (MinigameType)15);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 5:
                            dgb(*(int*)self, (MinigameType)16);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 6:
                            dgb(*(int*)self, (MinigameType)17);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 7:
                            dgb(*(int*)self, (MinigameType)18);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 8:
                            dgb(*(int*)self, (MinigameType)19);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 0xB:
                            dfw(*(int*)self, (GameState)3);
                            break;
                        default:
                            break;
                    }
                }
                else if (num3 == (CategoryType)2)
                {
                    switch (*(int*)((int)self + 28))
                    {
                        case 0:
                            dgb(*(int*)self, (MinigameType)20);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 1:
                            dgb(*(int*)self, (MinigameType)21);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 2:
                            dgb(*(int*)self, (MinigameType)22);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 3:
                            dgb(*(int*)self, (MinigameType)23);
                            dfw(*(int*)self, (GameState)5);
                            break;
                        case 4:
                            dgb(*(int*)self, (MinigameType)24);
                            dfw(*(int*)self, (GameState)5);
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
                        
                            dfw(*(int*)self, (GameState)3);
                            break;
                        default:
                            break;
                    }
                }
            }
            // The first quad fades from transparent at x = 0 to opaque at x = w. The second is
            // solid black from w to 2.1w, so the covered area stays dark past the right edge.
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
            int num4 = (int)((double)w * 2.1);
            glVertex2i(num4, 0);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(num4, h);
            glColor4f(0.0f, 0.0f, 0.0f, 1f);
            glVertex2i(w, h);
            glEnd();
            glEnable(3553u);
            glPopMatrix();
            cer(*(int*)((int)self + 20), w - 90, h - 40);
            ceu(*(int*)((int)self + 20));
        }
    
    internal static unsafe CSubMenuController* djh(CSubMenuController* self, CModel* model)
        {
            
            *(int*)self = (int)model;
            return self;
        }
    
    internal static unsafe void dji(CSubMenuController* self)
        {
        }
    
    /// <summary>
    /// The unsigned compare treats negative results as misses, so only hits 0 to 11 show the active
    /// cursor.
    /// </summary>
    internal static unsafe void djj(CSubMenuController* self, CPoint point)
        {
            if ((uint)djb(dfk(*(int*)self), point) <= 0xBu)
                deu(*(int*)self, (CursorState)1);
            else
                deu(*(int*)self, (CursorState)0);
        }

    /// <summary>
    /// A hit of 11 from dja takes priority over the item hit test. The stored choice is acted on
    /// only after the slide in dje finishes.
    /// </summary>
    internal static unsafe void djk(CSubMenuController* self, CPoint point)
    {
      CSubMenu* subMenu = dfk(*(int*)self);
      SubMenuHit uintC = dja(subMenu, point);
      if ((int)uintC == 11)
      {
        djc(subMenu, (SubMenuHit)11);
      }
      else
      {
        uintC = djb(subMenu, point);
        djc(subMenu, uintC);
      }
    }
    
    internal static unsafe CTitle* djl(CTitle* self, CModel* model)
        {
            
            *(int*)self = (int)model;
            *(int*)((int)self + 16) = 0;
            *(int*)((int)self + 4) = 0;
            *(int*)((int)self + 8) = 0;
            *(int*)((int)self + 12) = 0;
            *(int*)((int)self + 20) = 0;
            return self;
        }
    
    internal static unsafe void djm(CTitle* self)
        {
            
            djo(self);
        }
    
    internal static unsafe void djo(CTitle* self)
        {

          int num1 = *(int*)((int)self + 16);
          if (num1 != 0)
          {
            cek((CClickableImage*)num1);
            delete((void*)num1);
          }
          int num2 = *(int*)((int)self + 4);
          if (num2 != 0)
          {
            cgm((CCustomButton*)num2);
            delete((void*)num2);
          }

          int num3 = *(int*)((int)self + 8);
          if (num3 != 0)
          {
            cgm((CCustomButton*)num3);
            delete((void*)num3);
          }

          int num4 = *(int*)((int)self + 12);
          if (num4 != 0)
          {
            cgm((CCustomButton*)num4);
            delete((void*)num4);
          }

          int num5 = *(int*)((int)self + 20);
          if (num5 != 0)
          {
            cek((CClickableImage*)num5);
            delete((void*)num5);
          }
        }
    
    /// <summary>
    /// Reports "none" (3) while any of the three buttons is missing, so callers never touch a null
    /// button. The button at offset 8 is tested first and wins if buttons overlap.
    /// </summary>
    internal static unsafe TitleHit djp(CTitle* self, CPoint point)
        {

          int num1 = *(int*)((int)self + 8);
          if (num1 == 0)
            return (TitleHit)3;
          if (*(int*)((int)self + 4) == 0)
            return (TitleHit)3;
          if (*(int*)((int)self + 12) == 0)
            return (TitleHit)3;
          if (cgt(num1, point))
            return (TitleHit)2;
          if (cgt(*(int*)((int)self + 4), point))
            return (TitleHit)0;
          return cgt(*(int*)((int)self + 12), point) ? (TitleHit)1 : (TitleHit)3;
        }
    
    /// <summary>
    /// Highlights at most one button and clears the rest. Nothing happens until all three buttons
    /// exist.
    /// </summary>
    internal static unsafe void djq(CTitle* self, TitleHit hit)
        {

          int num1 = *(int*)((int)self + 4);
          if (num1 == 0)
            return;
          
          int num2 = *(int*)((int)self + 8);
          
          if (num2 == 0)
            return;
          
          if (*(int*)((int)self + 12) == 0)
            return;
          
          switch (hit)
          {
            case (TitleHit)0:
              cgq(num1, true);
              cgq(*(int*)((int)self + 8), false);
              cgq(*(int*)((int)self + 12), false);
              break;
            case (TitleHit)1:
              cgq(num1, false);
              cgq(*(int*)((int)self + 8), false);
              cgq(*(int*)((int)self + 12), true);
              break;
            case (TitleHit)2:
              cgq(num2, true);
              cgq(*(int*)((int)self + 12), false);
              cgq(*(int*)((int)self + 4), false);
              break;
            default:
              cgq(*(int*)((int)self + 4), false);
              cgq(*(int*)((int)self + 8), false);
              cgq(*(int*)((int)self + 12), false);
              break;
          }
        }
    
    internal static unsafe CTitleController* djs(CTitleController* self, CModel* model)
        {
            
            *(int*)self = (int)model;
            return self;
        }
        
    internal static unsafe void djt(CTitleController* self)
        {
        }
    
    internal static unsafe void dju(CTitleController* self, CPoint point)
        {
        }
    
    /// <summary>
    /// Title clicks: hit 0 runs djv, hit 1 moves to game state 2, hit 2 closes the main window, and
    /// anything else is ignored.
    /// </summary>
    internal static unsafe void djw(CTitleController* self, CPoint point)
        {

            TitleHit num1 = djp(dfs(*(int*)self), point);
            if ((int)num1 != 0)
            {
                if (num1 != (TitleHit)1)
                {
                    if (num1 != (TitleHit)2)
                        return;

                    // Message 16 is WM_CLOSE. It is posted rather than sent, so the click handler
                    // returns before the window starts closing. The value at offset 32 of the main
                    // window object is used as the target window.
                    PostMessageA(*(int*)((int)AfxGetMainWnd() + 32), 16u, 0u, 0);
                }
                else
                    dfw(*(int*)self, (GameState)2);
            }
            else
                djv(self);
        }
    
    internal static unsafe void djx(CTitleController* self, CPoint point)
        {

            int num1 = *(int*)self;

            CTitle* num2 = dfs(num1);
            if (num2 == null)
                return;
            TitleHit num3 = djp(num2, point);
            if ((int)num3 != 0)
            {
                if (num3 != (TitleHit)1)
                {
                    if (num3 != (TitleHit)2)
                        djq(num2, (TitleHit)3);
                    else
                        djq(num2, (TitleHit)2);
                }
                else
                    djq(num2, (TitleHit)1);
            }
            else
                djq(num2, (TitleHit)0);
        }

    /// <summary>
    /// Returns true if the DllMain reason is still the unset value, or if the other reason has been
    /// set. Otherwise it is true only when the DllMain reason is neither process attach (1) nor
    /// process detach (0).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool djy()
    {
      bool flag1 = __native_dllmain_reason == uint.MaxValue;
      
      if (flag1)
        return true;
      
      bool flag2 = __native_vcclrit_reason == uint.MaxValue;
      
      if (!flag2)
        return true;
      
      int num;
      if (__native_dllmain_reason != 1U)
        num = __native_dllmain_reason == 0U ? 0 : 1;
      else
        num = 0;
      
      return num != 0;
    }
    
    /// <summary>
    /// Keeps both the original load failure and the later one in the thrown exception.
    /// </summary>
    internal static void djz(Exception innerException, Exception nestedException)
    {
      string message = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
      throw new d.ModuleLoadExceptionHandlerException(message, innerException, nestedException);
    }

    /// <summary>
    /// Reads a native GUID field by field: a 32-bit value at 0, 16-bit values at 4 and 6, and eight
    /// single bytes from 8 to 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid dka(_GUID* guid)
    {
      Guid guid1 = new Guid((uint) *(int*)guid, *(ushort*) ((int) guid + 4), *(ushort*) ((int) guid + 6), *(byte*) ((int) guid + 8), *(byte*) ((int) guid + 9), *(byte*) ((int) guid + 10), *(byte*) ((int) guid + 11), *(byte*) ((int) guid + 12), *(byte*) ((int) guid + 13), *(byte*) ((int) guid + 14), *(byte*) ((int) guid + 15));
      return guid1;
    }

    [SecuritySafeCritical]
    internal static unsafe int dkd(void* cookie)
    {
      GC.KeepAlive((object) int.MaxValue);
      return 0;
    }
    
    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is (dke and not caf) or (dkf and not cah and the
    /// startup state is 0).
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dkg() =>

      dke() && !caf || dkf() && !cah && ((int) __native_startup_state == 0);

    internal static void dki() => bzx = 0;

    internal static void dkj() => bzn = 0;

    internal static void dkk() => bzs = false;

    internal static void dkl() => caa = (d.Progress.State) 0;

    internal static void dkm() => bzv = (d.Progress.State) 0;

    internal static void dkn() => cad = (d.Progress.State) 0;

    internal static void dko() => bzq = (d.Progress.State) 0;

    /// <summary>
    /// The failure text for this step is handed over before the step itself runs.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void dkq(d.LanguageSupport* a)
    {
        dlg((gc*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        dkh();
    }


    /// <summary>
    /// After the failure text is set, dkz is registered to run when the module unloads.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void dku(d.LanguageSupport* a)
    {
      dlg((gc*) a, "The C++ module failed to load during registration for the unload events.\n");

      System.EventHandler handler = new System.EventHandler(dkz);
      d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecurityCritical]
    internal static void dkw() => _app_exit_callback();
}
