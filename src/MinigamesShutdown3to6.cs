// Must-shut-down minigames 2_3 to 2_6 (LED shutdown, update disk, restart countdown, file search).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame2_3::CMinigame2_3: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_3* Minigame2_3Construct(CMinigame2_3* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_3.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_3Draw(CMinigame2_3* minigame, int w, int h) => throw new NotImplementedException("Minigame2_3Draw: CMinigame2_3 draw");

    /// <summary>
    /// CMinigame2_4::CMinigame2_4: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_4* Minigame2_4Construct(CMinigame2_4* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_4.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }

    /// <summary>
    /// CMinigame2_5::CMinigame2_5: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_5* Minigame2_5Construct(CMinigame2_5* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_5.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }

    /// <summary>
    /// CMinigame2_6::CMinigame2_6: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_6* Minigame2_6Construct(CMinigame2_6* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_6.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_6Draw(CMinigame2_6* minigame, int w, int h) => throw new NotImplementedException("Minigame2_6Draw: CMinigame2_6 draw");
    internal static bool cvu(CMinigame2_3* minigame, CPoint target, CPoint point) => throw new NotImplementedException("cvu: CMinigame2_3: hit test of a point against a place");
    internal static void cwf(CMinigame2_3Controller* controller, CPoint point) => throw new NotImplementedException("cwf: the controller of CMinigame2_3: onMouseMove");
    internal static void cwg(CMinigame2_3Controller* controller, CPoint point) => throw new NotImplementedException("cwg: the controller of CMinigame2_3: onMouseUp");
    internal static void cwh(CMinigame2_3Controller* controller, CPoint point) => throw new NotImplementedException("cwh: the controller of CMinigame2_3: onMouseDown");
    internal static void cwj(CMinigame2_4* minigame) => throw new NotImplementedException("cwj: CMinigame2_4: build of its images, buttons and texts");
    internal static void cwl(CMinigame2_4* minigame, int w, int h) => throw new NotImplementedException("cwl: CMinigame2_4: layout of its parts for the screen size");
    internal static void cws(CMinigame2_4* minigame, int w, int h) => throw new NotImplementedException("cws: CMinigame2_4: layout of its parts for the screen size");
    internal static void cwt(CMinigame2_4* minigame, int value) => throw new NotImplementedException("cwt: CMinigame2_4: step on a value");
    internal static void cwx(CMinigame2_4Controller* controller, CPoint point) => throw new NotImplementedException("cwx: the controller of CMinigame2_4: onMouseMove");
    internal static void cwy(CMinigame2_4Controller* controller, CPoint point) => throw new NotImplementedException("cwy: the controller of CMinigame2_4: onMouseUp");
    internal static void cwz(CMinigame2_4Controller* controller, CPoint point) => throw new NotImplementedException("cwz: the controller of CMinigame2_4: onMouseDown");
    internal static void cxc(CMinigame2_5* minigame) => throw new NotImplementedException("cxc: CMinigame2_5: build of its images, buttons and texts");
    internal static void cxe(CMinigame2_5* minigame, int w, int h) => throw new NotImplementedException("cxe: CMinigame2_5: layout of its parts for the screen size");
    internal static bool cxf(CMinigame2_5* minigame, CPoint target, CPoint point) => throw new NotImplementedException("cxf: CMinigame2_5: hit test of a point against a place");
    internal static bool cxg(CMinigame2_5* minigame, CPoint target, CPoint point) => throw new NotImplementedException("cxg: CMinigame2_5: hit test of a point against a place");
    internal static void cxo(CMinigame2_5* minigame, CPoint point) => throw new NotImplementedException("cxo: CMinigame2_5: a click's effect");
    internal static void cxr(CMinigame2_5* minigame, int value) => throw new NotImplementedException("cxr: CMinigame2_5: step on a value");
    internal static void cxv(CMinigame2_5Controller* controller, CPoint point) => throw new NotImplementedException("cxv: the controller of CMinigame2_5: onMouseMove");
    internal static void cxw(CMinigame2_5Controller* controller, CPoint point) => throw new NotImplementedException("cxw: the controller of CMinigame2_5: onMouseUp");
    internal static void cxx(CMinigame2_5Controller* controller, CPoint point) => throw new NotImplementedException("cxx: the controller of CMinigame2_5: onMouseDown");
    internal static bool cyd(CMinigame2_6* minigame, CPoint point, CPoint target) => throw new NotImplementedException("cyd: CMinigame2_6: hit test of a point against a place");
    internal static void cyq(CMinigame2_6Controller* controller, CPoint point) => throw new NotImplementedException("cyq: the controller of CMinigame2_6: onMouseUp");
    internal static void cyr(CMinigame2_6Controller* controller, CPoint point) => throw new NotImplementedException("cyr: the controller of CMinigame2_6: onMouseDown");
}
