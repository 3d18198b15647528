// Lies minigames 3_1 to 3_5 (cursor offset, caps lock off, cursor movement, BSOD never date, Windows sound).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame3_1::CMinigame3_1: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame3_1* Minigame3_1Construct(CMinigame3_1* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame3_1.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }

    /// <summary>
    /// CMinigame3_2::CMinigame3_2: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame3_2* Minigame3_2Construct(CMinigame3_2* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame3_2.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }

    /// <summary>
    /// CMinigame3_3::CMinigame3_3: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame3_3* Minigame3_3Construct(CMinigame3_3* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame3_3.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame3_3Draw(CMinigame3_3* minigame, int w, int h) => throw new NotImplementedException("Minigame3_3Draw: CMinigame3_3 draw");

    /// <summary>
    /// CMinigame3_4::CMinigame3_4: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame3_4* Minigame3_4Construct(CMinigame3_4* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame3_4.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame3_4Draw(CMinigame3_4* minigame, int w, int h) => throw new NotImplementedException("Minigame3_4Draw: CMinigame3_4 draw");

    /// <summary>
    /// CMinigame3_5::CMinigame3_5: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame3_5* Minigame3_5Construct(CMinigame3_5* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame3_5.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void day(CMinigame3_1* minigame) => throw new NotImplementedException("day: CMinigame3_1: build of its images, buttons and texts");
    internal static void dba(CMinigame3_1* minigame, int w, int h) => throw new NotImplementedException("dba: CMinigame3_1: layout of its parts for the screen size");
    internal static void dbk(CMinigame3_1Controller* controller, CPoint point) => throw new NotImplementedException("dbk: the controller of CMinigame3_1: onMouseMove");
    internal static void dbl(CMinigame3_1Controller* controller, CPoint point) => throw new NotImplementedException("dbl: the controller of CMinigame3_1: onMouseUp");
    internal static void dbm(CMinigame3_1Controller* controller, CPoint point) => throw new NotImplementedException("dbm: the controller of CMinigame3_1: onMouseDown");
    internal static void dbp(CMinigame3_2* minigame) => throw new NotImplementedException("dbp: CMinigame3_2: build of its images, buttons and texts");
    internal static void dca(CMinigame3_2Controller* controller, CPoint point) => throw new NotImplementedException("dca: the controller of CMinigame3_2: onMouseMove");
    internal static void dcb(CMinigame3_2Controller* controller, CPoint point) => throw new NotImplementedException("dcb: the controller of CMinigame3_2: onMouseUp");
    internal static void dcc(CMinigame3_2Controller* controller, CPoint point) => throw new NotImplementedException("dcc: the controller of CMinigame3_2: onMouseDown");
    internal static void dco(CMinigame3_3Controller* controller, CPoint point) => throw new NotImplementedException("dco: the controller of CMinigame3_3: onMouseMove");
    internal static void dcp(CMinigame3_3Controller* controller, CPoint point) => throw new NotImplementedException("dcp: the controller of CMinigame3_3: onMouseUp");
    internal static void dcq(CMinigame3_3Controller* controller, CPoint point) => throw new NotImplementedException("dcq: the controller of CMinigame3_3: onMouseDown");
    internal static void dde(CMinigame3_4Controller* controller, CPoint point) => throw new NotImplementedException("dde: the controller of CMinigame3_4: onMouseMove");
    internal static void ddf(CMinigame3_4Controller* controller, CPoint point) => throw new NotImplementedException("ddf: the controller of CMinigame3_4: onMouseUp");
    internal static void ddg(CMinigame3_4Controller* controller, CPoint point) => throw new NotImplementedException("ddg: the controller of CMinigame3_4: onMouseDown");
    internal static void ddi(CMinigame3_5* minigame) => throw new NotImplementedException("ddi: CMinigame3_5: build of its images, buttons and texts");
    internal static void ddk(CMinigame3_5* minigame, int w, int h) => throw new NotImplementedException("ddk: CMinigame3_5: layout of its parts for the screen size");
    internal static void ddq(CMinigame3_5* minigame, int w, int h) => throw new NotImplementedException("ddq: CMinigame3_5: layout of its parts for the screen size");
    internal static void ddu(CMinigame3_5Controller* controller, CPoint point) => throw new NotImplementedException("ddu: the controller of CMinigame3_5: onMouseMove");
    internal static void ddv(CMinigame3_5Controller* controller, CPoint point) => throw new NotImplementedException("ddv: the controller of CMinigame3_5: onMouseUp");
    internal static void ddw(CMinigame3_5Controller* controller, CPoint point) => throw new NotImplementedException("ddw: the controller of CMinigame3_5: onMouseDown");
}
