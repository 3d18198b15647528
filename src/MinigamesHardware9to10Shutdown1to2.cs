// Hardware 1_9 and 1_10 (horn, backdoor), must-shut-down 2_1 and 2_2 (start menu shutdown, after-effect on shutdown).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame1_9::CMinigame1_9: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_9* Minigame1_9Construct(CMinigame1_9* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_9.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_9Draw(CMinigame1_9* minigame, int w, int h) => throw new NotImplementedException("Minigame1_9Draw: CMinigame1_9 draw");

    /// <summary>
    /// CMinigame1_10::CMinigame1_10: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_10* Minigame1_10Construct(CMinigame1_10* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_10.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_10Draw(CMinigame1_10* minigame, int w, int h) => throw new NotImplementedException("Minigame1_10Draw: CMinigame1_10 draw");

    /// <summary>
    /// CMinigame2_1::CMinigame2_1: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_1* Minigame2_1Construct(CMinigame2_1* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_1.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_1Draw(CMinigame2_1* minigame, int w, int h) => throw new NotImplementedException("Minigame2_1Draw: CMinigame2_1 draw");

    /// <summary>
    /// CMinigame2_2::CMinigame2_2: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_2* Minigame2_2Construct(CMinigame2_2* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_2.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void ctx(CMinigame1_9Controller* controller, CPoint point) => throw new NotImplementedException("ctx: the controller of CMinigame1_9: onMouseMove");
    internal static void cty(CMinigame1_9Controller* controller, CPoint point) => throw new NotImplementedException("cty: the controller of CMinigame1_9: onMouseUp");
    internal static void ctz(CMinigame1_9Controller* controller, CPoint point) => throw new NotImplementedException("ctz: the controller of CMinigame1_9: onMouseDown");
    internal static void cnw(CMinigame1_10Controller* controller, CPoint point) => throw new NotImplementedException("cnw: the controller of CMinigame1_10: onMouseMove");
    internal static void cnx(CMinigame1_10Controller* controller, CPoint point) => throw new NotImplementedException("cnx: the controller of CMinigame1_10: onMouseUp");
    internal static void cny(CMinigame1_10Controller* controller, CPoint point) => throw new NotImplementedException("cny: the controller of CMinigame1_10: onMouseDown");
    internal static bool cuf(CMinigame2_1* minigame, CPoint point, CPoint target) => throw new NotImplementedException("cuf: CMinigame2_1: hit test of a point against a place");
    internal static void cus(CMinigame2_1Controller* controller, CPoint point) => throw new NotImplementedException("cus: the controller of CMinigame2_1: onMouseUp");
    internal static void cut(CMinigame2_1Controller* controller, CPoint point) => throw new NotImplementedException("cut: the controller of CMinigame2_1: onMouseDown");
    internal static void cuv(CMinigame2_2* minigame) => throw new NotImplementedException("cuv: CMinigame2_2: build of its images, buttons and texts");
    internal static void cux(CMinigame2_2* minigame, int w, int h) => throw new NotImplementedException("cux: CMinigame2_2: layout of its parts for the screen size");
    internal static bool cuy(CMinigame2_2* minigame, CPoint point, CPoint target) => throw new NotImplementedException("cuy: CMinigame2_2: hit test of a point against a place");
    internal static void cvn(CMinigame2_2Controller* controller, CPoint point) => throw new NotImplementedException("cvn: the controller of CMinigame2_2: onMouseMove");
    internal static void cvo(CMinigame2_2Controller* controller, CPoint point) => throw new NotImplementedException("cvo: the controller of CMinigame2_2: onMouseUp");
    internal static void cvp(CMinigame2_2Controller* controller, CPoint point) => throw new NotImplementedException("cvp: the controller of CMinigame2_2: onMouseDown");
}
